/*
 * Describes one file in a workspace, with its group id, usage counters and accepted flag. Name
 * holds the path relative to the parent collection's workspace file once that file is set, and
 * FilePath turns it back into a full path.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace AnnotationPro.Logic {
	public class WorkspaceItemObject {
		private WorkspaceItemCollection parentCollection;

		private Guid id = Guid.NewGuid();
		/// <summary>
		/// Guid.Empty until it is set, as LoadData does from the stored row.
		/// </summary>
		private Guid idGroup = Guid.Empty;

		private string name = string.Empty;

		private int openCount;
		private int editCount;
		private int listenCount;
		private bool accepted;

		/// <summary>
		/// Name assignments and FilePath reads both read the parent's FilePath, so a null parent
		/// makes them throw.
		/// </summary>
		public WorkspaceItemObject(WorkspaceItemCollection parentCollection) {
			this.parentCollection = parentCollection;
		}

		public Guid Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}

		public Guid IdGroup {
			get {
				return idGroup;
			}
			set {
				idGroup = value;
			}
		}

		public string Name {
			get {
				return name;
			}
			set {
				if (this.parentCollection.FilePath == string.Empty) {
					name = value;
				} else {
					name = Shared.Utils.GetRelativePath(value, Path.GetDirectoryName(this.parentCollection.FilePath), false);
				}
			}
		}

		public string FilePath {
			get {
				string wsFilePath = parentCollection.FilePath;

				// Rooted names, and names in workspaces without a file, are returned unchanged.
				// Otherwise the name is joined to the workspace folder, so workspace ws\w.antw
				// with name a\b.ant gives ws\a\b.ant.
				if (Path.IsPathRooted(name) || wsFilePath == string.Empty)
				{
					return name;
				} else {
					string workspaceDirectory = Path.GetDirectoryName(wsFilePath);
					return Path.Combine(workspaceDirectory, name);
				}
			}
		}

		public int OpenCount {
			get {
				return this.openCount;
			}
			set {
				this.openCount = value;
			}
		}

		public int EditCount {
			get {
				return this.editCount;
			}
			set {
				this.editCount = value;
			}
		}

		public int ListenCount {
			get {
				return listenCount;
			}
			set {
				listenCount = value;
			}
		}

		public bool Accepted {
			get {
				return accepted;
			}
			set {
				accepted = value;
			}
		}
	}
}
