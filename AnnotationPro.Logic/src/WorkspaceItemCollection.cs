/*
 * Keeps the list of workspace items and groups, and reads and writes them as a WorkspaceDataSet
 * XML file. filePath is shared state: when it is set, each WorkspaceItemObject stores its Name
 * relative to the workspace folder and resolves it back through FilePath. Because of this, the
 * order in which filePath and item names change matters. New and both Open overloads first offer
 * to save unsaved changes, and Save falls back to SaveAs when no file has been chosen yet.
 */
using System;
using System.Collections.Generic;
using AnnotationPro.Data;
using System.Windows.Forms;
using System.IO;
using AnnotationPro.Shared;

namespace AnnotationPro.Logic {
	public class WorkspaceItemCollection : List<WorkspaceItemObject>
	{
		/// <summary>
		/// Set to true by both AddFile overloads and set to false by Save, SaveAs and New.
		/// </summary>
		private bool isModified = false;

		private WorkspaceGroupCollection groups = new WorkspaceGroupCollection();

		public WorkspaceItemCollection()
		{
		}

		public WorkspaceGroupCollection Groups
		{
			get
			{
				return groups;
			}
			set
			{
				groups = value;
			}
		}

		public bool IsModified {
			get {
				return isModified;
			}
			set {
				isModified = value;
			}
		}

		/// <summary>
		/// Returns false and changes nothing when the user cancels the prompt or the save dialog.
		/// Choosing No discards the changes.
		/// </summary>
		public bool New() {
			if (isModified) {
				DialogResult result = MessageBox.Show("Workspace has been modified. Save changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					if (Save() == false) {
						return false;
					}
				} else if (result == DialogResult.Cancel) {
					return false;
				}
			}
			
			this.Clear();
			this.Groups.Clear();
			filePath = string.Empty;
			isModified = false;
			
			return true;
		}

		public bool Open() {
			if (isModified) {
				DialogResult result = MessageBox.Show("Workspace has been modified. Save changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					if (Save() == false) {
						return false;
					}
				} else if (result == DialogResult.Cancel) {
					return false;
				}
			}

			// The dialog only picks the file, and Open(fileName) does the loading.
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Annotation Workspace Files (*.antw)|*.antw|All Files (*.*)|*.*||";
			if (dialog.ShowDialog() != DialogResult.OK) {
				return false;
			}

			
			return Open(dialog.FileName);
		}

		public bool Open(string fileName) {
			if (isModified) {
				DialogResult result = MessageBox.Show("Workspace has been modified. Save changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					if (Save() == false) {
						return false;
					}
				} else if (result == DialogResult.Cancel) {
					return false;
				}
			}

			WorkspaceDataSet dataSet = new WorkspaceDataSet();
			// The file is read before anything is cleared, so a file that fails to read leaves the
			// current workspace in place.
			dataSet.ReadXml(fileName);
			this.Clear();
			this.Groups.Clear();
			// filePath is emptied while items load so the Name setter stores names exactly as
			// read. FilePath is set afterwards so those names resolve against the opened file's
			// folder.
			filePath = string.Empty;
			LoadData(dataSet);

			filePath = fileName;

			return true;
		}

		private void LoadData(WorkspaceDataSet dataSet)
		{
			if (dataSet == null) {
				return;
			}

			// Groups load before items, and an item refers to its group only through IdGroup.
			foreach (WorkspaceDataSet.WorkspaceGroupRow row in dataSet.WorkspaceGroup) {
				WorkspaceGroupObject group = new WorkspaceGroupObject();
				group.Id = row.Id;
				group.Text = row.Name;
				this.Groups.Add(group);
			}

			foreach (WorkspaceDataSet.WorkspaceItemRow row in dataSet.WorkspaceItem) {
				// Each item gets this collection as its parent, which its Name and FilePath need.
				WorkspaceItemObject item = new WorkspaceItemObject(this);
				item.Id = row.Id;
				item.IdGroup = row.IdGroup;
				item.Name = row.Name;
				item.OpenCount = row.OpenCount;
				item.EditCount = row.EditCount;
				item.ListenCount = row.ListenCount;
				item.Accepted = row.Accepted;
				this.Add(item);
			}
		}

		private string filePath = string.Empty;
		public string FilePath
		{
			get
			{
				return filePath;
			}
			set
			{
				filePath = value;
			}
		}

		public bool SaveAs() {
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Annotation Workspace Files (*.antw)|*.antw|All Files (*.*)|*.*";
			dialog.FileName = "New Workspace";

			if (dialog.ShowDialog() != DialogResult.OK) {
				return false;
			}

			// Store previous file path, so we know whether we need to change Items' paths to relative or not.
			string previousFilePath = filePath;
			// Resolved paths are collected while filePath still points at the old location,
			// because FilePath combines Name with the workspace folder.
			List<string> itemPaths = new List<string>();
			foreach (WorkspaceItemObject item in this)
			{
				itemPaths.Add(item.FilePath);
			}
			// Change FilePath.
			filePath = dialog.FileName;

			// A workspace that had no file gets its names made relative; an existing workspace has
			// its resolved paths made relative to the new folder.
			if (previousFilePath == string.Empty)
			{
				ChangePathsToRelatives();
			}
			else
			{
				for (int i = 0; i < itemPaths.Count; i++)
				{
					// Now that filePath is the new one, assigning through the Name setter rewrites
					// each resolved path relative to the new folder. Index i matches because the
					// list is not reordered in between.
					this[i].Name = itemPaths[i];
				}
			}

			WorkspaceDataSet dataSet = new WorkspaceDataSet();
			SaveData(dataSet);
			dataSet.WriteXml(filePath);
			isModified = false;

			return true;
		}

		/// <summary>
		/// Reassigning each Name to itself runs the setter, which, once filePath is set, calls
		/// Utils.GetRelativePath with the workspace folder.
		/// </summary>
		private void ChangePathsToRelatives()
		{
			foreach (WorkspaceItemObject item in this)
			{
				// Just set Name property.
				item.Name = item.Name;
			}
		}

		public bool Save() {
			// With no file path the user is asked for one, so Save returns false if that dialog is
			// cancelled.
			if (this.filePath == string.Empty) {
				return SaveAs();
			}

			WorkspaceDataSet dataSet = new WorkspaceDataSet();
			SaveData(dataSet);
			dataSet.WriteXml(filePath);
			isModified = false;

			return true;

		}

		/// <summary>
		/// Rows are appended, so callers pass a new, empty dataset, as Save and SaveAs do.
		/// </summary>
		public void SaveData(WorkspaceDataSet dataSet)
		{
			if (dataSet == null) {
				return;
			}

			foreach (WorkspaceGroupObject group in this.Groups)
			{
				dataSet.WorkspaceGroup.AddWorkspaceGroupRow(group.Id, group.Text);
			}

			foreach (WorkspaceItemObject item in this) {
				dataSet.WorkspaceItem.AddWorkspaceItemRow(item.Id, item.IdGroup, item.Name, item.OpenCount, item.EditCount, item.ListenCount, item.Accepted);
			}
		}

		public WorkspaceItemObject AddFile() {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "All Supported Files (*.ant;*.antx)|*.ant;*.antx|Annotation Files (*.ant)|*.ant|Annotation XML Files (*.antx)|*.antx|All Files (*.*)|*.*||";
			dialog.Multiselect = true;
			if (dialog.ShowDialog() != DialogResult.OK) {
				return null;
			}

			WorkspaceItemObject item = null;
			// Files already in the workspace are skipped. The method returns the last new item, or
			// null when every chosen file was already present, and IsModified is set in both
			// cases.
			foreach (string fileName in dialog.FileNames) {
				if (this.GetByFilePath(fileName) == null) {
					if (this.FilePath == string.Empty) {
						item = AddFile(fileName);
					} else {
						// In a saved workspace, the chosen path is made relative to its folder
						// before it is added.
						string relativePath = Utils.GetRelativePath(fileName, Path.GetDirectoryName(this.FilePath), false);
						item = AddFile(relativePath);
					}
				}
			}

			IsModified = true;
			
			return item;
		}

		public WorkspaceItemObject AddFile(string fileName) {
			// Duplicates are found by an exact, case-sensitive comparison of resolved FilePath
			// strings.
			if (this.GetByFilePath(fileName) != null) {
				return null;
			}

			WorkspaceItemObject item = new WorkspaceItemObject(this);
			item.Name = fileName;
			Add(item);

			IsModified = true;

			return item;
		}

		/// <summary>
		/// Linear search that returns null when no item has the id.
		/// </summary>
		public WorkspaceItemObject GetById(Guid id) {
			foreach (WorkspaceItemObject item in this) {
				if (item.Id == id) {
					return item;
				}
			}
			return null;
		}

		public WorkspaceItemObject GetByFilePath(string filePath) {
			foreach (WorkspaceItemObject item in this) {
				if (item.FilePath == filePath) {
					return item;
				}
			}
			return null;
		}

		public bool ItemExists(WorkspaceItemObject item) {
			// Checks the resolved path, so a relative name depends on the workspace file path.
			return File.Exists(item.FilePath);
		}

		public bool SearchItem(WorkspaceItemObject item) {
			// Searches the workspace folder and all its subfolders for a file with the item's file
			// name, so a workspace FilePath is needed to give the folder.
			string[] files = Directory.GetFiles(Path.GetDirectoryName(this.FilePath), Path.GetFileName(item.FilePath), SearchOption.AllDirectories);

			if (files.Length == 0) {
				Utils.Info("File '" + item.FilePath + "' not found.");
				return false;
			}

			if(files.Length >= 1) {
				// When several files match, the first is used, and the Name setter makes its path
				// relative to the workspace folder.
				item.Name = files[0];
			}

			return true;
		}
	}
}
