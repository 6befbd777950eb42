/*
 * Shows the files of an annotation workspace in a grouped list and keeps that list in step with a
 * WorkspaceItemCollection. It also counts, per file, how often the file was opened, edited and
 * played in the editor. Workspace and group operations change the collection first and then call
 * LoadData, which rebuilds every group and row. Single-item changes go through UpdateItem,
 * FindListItem and LoadItem, which redraw one row in place. Three pieces of state are shared: the
 * collection, the list rows (each tagged with its item's Guid) and the editor set through
 * AnnotationEditor, whose events drive the counters. StartSession and EndSession switch session
 * mode on the editor and its DataServer, and DeniedInSession blocks changes to the file set while
 * a session runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Reflection;

using AnnotationPro.Logic;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
    public partial class WorkspaceControl : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because the reflection call and New below both use
        /// listView1.
        /// </summary>
        public WorkspaceControl()
        {
            InitializeComponent();

            // DoubleBuffered is protected on ListView, so it is set through reflection. This cuts
            // flicker when LoadData clears and refills the list.
            typeof(ListView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, listView1, new object[] { true });

            // At this point annotationEditor is still null, so DeniedInSession returns true and
            // this call returns without touching workspaceItems or the list.
            New();

            // Enabling drops on the control lets the OnDragEnter and OnDragDrop overrides further
            // down receive files.
            this.AllowDrop = true;
        }

        /// <summary>
        /// This handler is wired to Load in InitializeComponent but has no body, so loading adds no
        /// setup beyond the constructor.
        /// </summary>
        private void WorkspaceControl_Load(object sender, EventArgs e)
        {
        }

        #region Fields
        /// <summary>
        /// The field stays null until the AnnotationEditor property is set. Most methods return
        /// early while it is null, and DeniedInSession treats null as denied.
        /// </summary>
        private AnnotationEditor annotationEditor;
        /// <summary>
        /// Holds the files and groups of the workspace. The rows in listView1 reflect it only after
        /// LoadData or UpdateItem has run.
        /// </summary>
        private WorkspaceItemCollection workspaceItems = new WorkspaceItemCollection();
        /// <summary>
        /// Flipped on each timer tick so that the next tick shows the other session image.
        /// </summary>
        private bool sessionIconRed = false;
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the collection does not refresh listView1, which keeps the old rows until
        /// LoadData runs.
        /// </summary>
        public WorkspaceItemCollection WorkspaceItems
        {
            get { return workspaceItems; }
            set { workspaceItems = value; }
        }

        /// <summary>
        /// The collection's FilePath is string.Empty for a workspace that has not been saved.
        /// StartSession and SessionManagement test for that value to decide whether to ask for a
        /// folder.
        /// </summary>
        public string WorkspaceFilePath
        {
            get { return workspaceItems.FilePath; }
        }

        /// <summary>
        /// RemoveFiles and ResetStatistics set the flag to true. Group changes made in this control
        /// do not set it.
        /// </summary>
        public bool IsModified
        {
            get { return workspaceItems.IsModified; }
            set { workspaceItems.IsModified = value; }
        }

        /// <summary>
        /// Handlers are attached only when both the editor and its Synchronizer exist. Each handler
        /// re-checks annotationEditor for null before use.
        /// </summary>
        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set
            {
                annotationEditor = value;

                if (annotationEditor != null && 
                    annotationEditor.Synchronizer != null)
                {
                    // These five handlers link editor activity to this control. Playback raises
                    // ListenCount, annotation modification raises EditCount, an annotation change
                    // raises OpenCount, segment edits go to the session log, and mode changes
                    // switch the buttons.
                    annotationEditor.Synchronizer.PlaybackStarted  += new PlaybackStartedHandler(Synchronizer_PlaybackStarted);
                    annotationEditor.SessionModeChanged += new AnnotationPro.Shared.EventHandlers.SessionModeChangedHandler(annotationEditor_SessionModeChanged);
                    annotationEditor.AnnotationLayers.SegmentModified += new SegmentModifiedHandler(Layers_SegmentModified);
                    annotationEditor.AnnotationModified += new AnnotationPro.Shared.EventHandlers.ModifiedHandler(dataServer_Modified);
                    annotationEditor.AnnotationChanged += new AnnotationPro.Shared.EventHandlers.AnnotationChangedHandler(dataServer_Changed);
                }
            }
        }
        /// <summary>
        /// Logs the segment id, "file|layer", "start:duration" and the label. A segment starting at
        /// 1.2 with duration 0.3 gives "1.2:0.3".
        /// </summary>
        private void Layers_SegmentModified(object sender, SegmentEventArgs e)
        {
            // SessionEvents can be null even when an editor is set, and a null segment leaves
            // nothing to log, so both cases return without logging.
            if( annotationEditor == null 
                    || annotationEditor.SessionEvents == null
                    || e.Segment == null)
            {
                return;
            }
            annotationEditor.SessionEvents.AddSessionEvent("Segment Modified", e.Segment.Id.ToString(), e.FileName + "|" +e.Layer.Name, e.Segment.Start.ToString() + ":" + e.Segment.Duration.ToString(), e.Segment.Label);
        }
        #endregion
        
        #region Annotation OM events
        /// <summary>
        /// During a session, every button that changes workspace membership or grouping is
        /// disabled. Open and Accept stay available.
        /// </summary>
        private void annotationEditor_SessionModeChanged(object sender, EventArgs e)
        {
             // The null check stops the handler from failing if it runs when annotationEditor is
             // null.
             if (annotationEditor == null)
                return;

            // All seven buttons follow the same flag, so ending a session enables every one of
            // them again.
            buttonAddToGroup.Enabled = !annotationEditor.InSessionMode;
            buttonRemoveFromGroup.Enabled = !annotationEditor.InSessionMode;
            buttonEditGroup.Enabled = !annotationEditor.InSessionMode;
            buttonAddGroup.Enabled = !annotationEditor.InSessionMode;
            buttonDeleteGroup.Enabled = !annotationEditor.InSessionMode;
            buttonAdd.Enabled = !annotationEditor.InSessionMode;
            buttonRemove.Enabled = !annotationEditor.InSessionMode;
        }
        /// <summary>
        /// Each playback start adds one to ListenCount of the workspace item whose FilePath matches
        /// the loaded annotation.
        /// </summary>
        private void Synchronizer_PlaybackStarted(object sender, EventArgs e)
        {
            // An unsaved annotation has an empty FilePath and cannot match a workspace item, so
            // the handler stops before the lookup.
            if (annotationEditor == null
                || AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath == string.Empty)
                return;


            // GetByFilePath yields null for a loaded file that is not in the workspace, and such
            // playback is not counted.
            WorkspaceItemObject workspaceItem = workspaceItems.GetByFilePath(AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath);
            if (workspaceItem == null)
                return;

            workspaceItem.ListenCount++;
            // UpdateItem redraws only this row, so the selection and grouping of the other rows
            // stay as they are.
            UpdateItem(workspaceItem);
        }

        /// <summary>
        /// Each modification of the loaded annotation adds one to its EditCount.
        /// </summary>
        private void dataServer_Modified(object sender, EventArgs e)
        {
            // The same guard and lookup as in the playback handler. Only the counter that changes
            // is different.
            if (annotationEditor == null
                || AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath == string.Empty)
                return;


            WorkspaceItemObject workspaceItem = workspaceItems.GetByFilePath(AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath);
            if (workspaceItem == null)
                return;

            workspaceItem.EditCount++;
            // One EditCount step is added for each AnnotationModified event raised, not once per
            // saved file.
            UpdateItem(workspaceItem);
        }
        /// <summary>
        /// A newly loaded annotation counts as one open. Like the handlers above, it is keyed by
        /// the loaded annotation's FilePath, so unsaved annotations (empty path) and files outside
        /// the workspace are ignored.
        /// </summary>
        private void dataServer_Changed(object sender, AnnotationPro.Shared.EventHandlers.AnnotationChangedEventArgs e)
        {
            if (annotationEditor == null
                || AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath == string.Empty)
                return;


            // The item is found by the path of the annotation the editor has just loaded, not by
            // the selected row.
            WorkspaceItemObject workspaceItem = workspaceItems.GetByFilePath(AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath);
            if (workspaceItem == null)
                return;

            workspaceItem.OpenCount++;
            // OpenCount is what OpenSelectedAnnotation checks when AllowOneEditInSession is on, so
            // this increment limits later opens.
            UpdateItem(workspaceItem);
        }
        #endregion

        #region Workspace and items
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddFiles();
        }

        /// <summary>
        /// If the item has no row, the current selection is left unchanged. AddFiles and AddFile
        /// call this right after LoadData, so the new row exists by then.
        /// </summary>
        public void SelectItem(WorkspaceItemObject workspaceItem)
        {
            ListViewItem item = FindListItem(workspaceItem.Id);
            if (item == null)
                return;

            listView1.SelectedItems.Clear();
            item.Selected = true;
        }

        /// <summary>
        /// A linear scan over all rows that compares each Tag with the Guid. It returns null when
        /// no row carries that id.
        /// </summary>
        private ListViewItem FindListItem(Guid id)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                // Every row's Tag is the item Guid set in LoadItem, so the cast holds for rows
                // built there.
                if ((Guid)item.Tag == id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Groups must exist before items are added, because LoadItem looks each item's group up by
        /// the name IdGroup.ToString().
        /// </summary>
        private void LoadData()
        {
            // Rows and groups are rebuilt from the model, so the current selection is lost.
            // Callers that need a selection restore it afterwards, as AddFiles does with
            // SelectItem.
            this.listView1.Items.Clear();

            //create groups
            this.listView1.Groups.Clear();
            foreach (WorkspaceGroupObject groupItem in workspaceItems.Groups)
            {
                ListViewGroup group = new ListViewGroup();
                // The group's Name is its Guid string. LoadItem, AddToGroup, RemoveFromGroup,
                // EditGroup and DeleteGroup all look groups up by this key.
                group.Name = groupItem.Id.ToString();
                group.Header = groupItem.Text;
                group.HeaderAlignment = HorizontalAlignment.Center;

                this.listView1.Groups.Add(group);
            }
            // The group named Guid.Empty.ToString() is the ungrouped bucket. Items whose IdGroup
            // is Guid.Empty land here, and EditGroup and DeleteGroup refuse to act on it.
            ListViewGroup emptyGroup = new ListViewGroup();
            emptyGroup.Name = Guid.Empty.ToString();
            emptyGroup.Header = "Ungruped";
            emptyGroup.HeaderAlignment = HorizontalAlignment.Center;
            this.listView1.Groups.Add(emptyGroup);

            //create items
            foreach (WorkspaceItemObject workspaceItem in workspaceItems)
            {
                // Each row is added empty and then filled by LoadItem, the same method UpdateItem
                // uses, so a full reload and a one-row refresh build identical rows.
                ListViewItem listItem = new ListViewItem();
                this.listView1.Items.Add(listItem);
                LoadItem(listItem, workspaceItem);
            }
        }

        /// <summary>
        /// Used both for the first fill and for refreshes. Text is set after SubItems.Clear, so the
        /// name becomes subitem 0 and the four added subitems fill the Open, Edit, Listen and Acc
        /// columns in that order. Any new column needs a subitem added here in the matching
        /// position.
        /// </summary>
        private void LoadItem(ListViewItem listItem, WorkspaceItemObject workspaceItem)
        {
            // Clearing first lets a refresh replace the old cells instead of appending a second
            // set.
            listItem.SubItems.Clear();

            // The Tag holds the item's Guid, which is the only link from a row back to its model
            // item. Every (Guid)listItem.Tag cast in this control depends on it.
            listItem.Tag = workspaceItem.Id;
            // The colour is reset before the check, so a refreshed row whose file exists again
            // loses its gray.
            listItem.ForeColor = Color.Empty;
            // Items whose file is missing stay in the list but are drawn light gray.
            if (!File.Exists(workspaceItem.FilePath))
                listItem.ForeColor = Color.LightGray;

            // The group is looked up by the Guid string key. Items whose IdGroup is Guid.Empty
            // fall into the ungrouped bucket made in LoadData.
            listItem.Group = this.listView1.Groups[workspaceItem.IdGroup.ToString()];

            //if in session mode
            if (annotationEditor != null
                 && annotationEditor.InSessionMode && Options.Instance.HideFileNameInSession)
                listItem.Text = Utils.Md5(Path.GetFileName(workspaceItem.Name));
            else
                listItem.Text = Path.GetFileName(workspaceItem.FilePath);

            // Index 0 is the annotation file icon in imageList1.
            listItem.ImageIndex = 0;

            //open
            listItem.SubItems.Add(workspaceItem.OpenCount.ToString());

            //edit
            listItem.SubItems.Add(workspaceItem.EditCount.ToString());

            //listen
            listItem.SubItems.Add(workspaceItem.ListenCount.ToString());

            //accept
            ListViewItem.ListViewSubItem acceptSubItem = new ListViewItem.ListViewSubItem();
            // The Acc column shows "YES" for an accepted item and "---" for any other.
            if (workspaceItem.Accepted)
                acceptSubItem.Text = "YES";
            else
                acceptSubItem.Text = "---";
            // This subitem is added last, so it lands in the fifth column, Acc.
            listItem.SubItems.Add(acceptSubItem);

        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            RemoveFiles();
        }

        /// <summary>
        /// Returns false only when an editor is set and no session is running. Every caller aborts
        /// on true, so with no editor, or during a session, adding, removing, creating and opening
        /// workspaces are all blocked.
        /// </summary>
        private bool DeniedInSession()
        {
            // With no editor there is nothing to check the session against, so every gated action
            // is refused.
            if (annotationEditor == null)
                return true;

            if (annotationEditor.InSessionMode)
            {
                // Both branches return true. The password dialog is only shown, and its result is
                // not read, so a running session blocks the action either way.
                if (Options.Instance.OptionsPassword != string.Empty)
                {
                    Presentation.FormPassword passwordForm = new Presentation.FormPassword(Options.Instance.OptionsPassword);
                    passwordForm.ShowDialog();
                    return true;
                }
                else
                    return true;
            }
            // The only path that allows the action: an editor is present and it is not in session
            // mode.
            return false;
        }
        #endregion

        #region Group operations
        private void buttonAddToGroup_Click(object sender, EventArgs e)
        {
            AddToGroup();
        }
        /// <summary>
        /// Moves both the row and the model's IdGroup. The ListViewGroup lookup relies on LoadData
        /// having made one group per model group.
        /// </summary>
        public void AddToGroup()
        {
            //form
            FormWorkspaceGroup form = new FormWorkspaceGroup();
            // The dialog receives the live Groups collection of the model to choose from.
            form.Groups = workspaceItems.Groups;
            // SelectMode is true only here. AddGroup and EditGroup set it to false and read
            // GroupName back instead of SelectedGroup.
            form.SelectMode = true;

            //show
            if (form.ShowDialog() != DialogResult.OK)
                return;
            // A null SelectedGroup after OK leaves every item where it was.
            WorkspaceGroupObject group = form.SelectedGroup;
            if (group == null)
                return;

            //items
            foreach (ListViewItem listItem in listView1.SelectedItems)
            {
                // Rows whose id is no longer in the collection are skipped, and their group stays
                // unchanged.
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                if (workspaceItem != null)
                {
                    listItem.Group = this.listView1.Groups[group.Id.ToString()];
                    workspaceItem.IdGroup = group.Id;
                }
            }
        }
        private void buttonAddGroup_Click(object sender, EventArgs e)
        {
            AddGroup();
        }
        /// <summary>
        /// Creates a group in the model and then rebuilds the view. The new group starts with no
        /// members.
        /// </summary>
        public void AddGroup()
        {
            //form
            FormWorkspaceGroup form = new FormWorkspaceGroup();
            form.SelectMode = false;
            // The text field of the dialog opens filled with this default name.
            form.GroupName = "New group";

            //show
            if (form.ShowDialog() != DialogResult.OK)
                return;

            WorkspaceGroupObject group = new WorkspaceGroupObject();
            group.Text = form.GroupName;
            // The group is added to the model only. Its ListViewGroup does not exist until
            // LoadData runs below.
            this.workspaceItems.Groups.Add(group);
            // A full reload creates the ListViewGroup for the new group.
            LoadData();
        }
        private void buttonRemoveFromGroup_Click(object sender, EventArgs e)
        {
            RemoveFromGroup();
        }
        /// <summary>
        /// Runs without a dialog or a confirmation, moving each selected row and its model item to
        /// the ungrouped bucket.
        /// </summary>
        public void RemoveFromGroup()
        {
            //items
            foreach (ListViewItem listItem in listView1.SelectedItems)
            {
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                if (workspaceItem != null)
                {
                    // The bucket is found by the Guid.Empty key that LoadData always creates.
                    listItem.Group = this.listView1.Groups[Guid.Empty.ToString()];
                    workspaceItem.IdGroup = Guid.Empty;
                }
            }
        }


        /// <summary>
        /// Only the first selected row is used. Returns null when nothing is selected.
        /// </summary>
        public WorkspaceItemObject SelectedWorkspaceItem
        {
            get
            {
                if (listView1.SelectedItems.Count == 0)
                    return null;

                // GetById can still return null if the row's id has been removed from the
                // collection.
                return workspaceItems.GetById((Guid)listView1.SelectedItems[0].Tag);
            }
        }
        
        private void buttonEditGroup_Click(object sender, EventArgs e)
        {
            EditGroup();
        }
        /// <summary>
        /// Acts on the group of the first selected item. Guid.Parse succeeds because every group
        /// name is a Guid string set in LoadData. The model text and the visible header are both
        /// updated here, so no reload is needed.
        /// </summary>
        public void EditGroup()
        {
            // A group can only be reached through one of its members, so a file in the group must
            // be selected.
            if (listView1.SelectedItems.Count == 0)
            {
                Utils.Info("Select file in group you want to edit.");
                return;
            }
            //Not editable groups
            if (listView1.SelectedItems[0].Group.Name == Guid.Empty.ToString())
            {
                Utils.Info("You can not edit this group.");
                return;
            }

            //item
            WorkspaceGroupObject group = this.workspaceItems.Groups.GetById(Guid.Parse(listView1.SelectedItems[0].Group.Name));
            if (group == null)
                return;

            //form
            FormWorkspaceGroup form = new FormWorkspaceGroup();
            form.SelectMode = false;
            form.GroupName = group.Text;

            //show
            if (form.ShowDialog() != DialogResult.OK)
                return;

            group.Text = form.GroupName;
            // The header is found by the same Guid key used for the model group, so the view and
            // the model stay in step without a reload.
            listView1.Groups[group.Id.ToString()].Header = form.GroupName;
        }

        private void buttonDeleteGroup_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }
        /// <summary>
        /// Acts on the group of the first selected item. Its members are moved to the ungrouped
        /// bucket, in both the view and the model, before the ListViewGroup is removed, so no item
        /// is left pointing at a deleted group. The model group is removed last.
        /// </summary>
        public void DeleteGroup()
        {
            if (listView1.SelectedItems.Count == 0)
            {
                // The same message as EditGroup. Deletion also needs a selected member to identify
                // the group.
                Utils.Info("Select file in group you want to edit.");
                return;
            }
            //Not editable groups
            if (listView1.SelectedItems[0].Group.Name == Guid.Empty.ToString())
            {
                Utils.Info("You can not delete this group.");
                return;
            }

            //group items
            ListViewGroup selectedGroup = listView1.SelectedItems[0].Group;
            // Every row is scanned, not only the selected ones, so all members of the group move,
            // including unselected ones.
            foreach (ListViewItem listItem in listView1.Items)
            {
                // Groups are compared by reference to the ListViewGroup of the first selected row.
                if (listItem.Group == selectedGroup)
                {
                    listItem.Group = this.listView1.Groups[Guid.Empty.ToString()];

                    //set empty group
                    WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                    if (workspaceItem != null)
                        workspaceItem.IdGroup = Guid.Empty;
                }
            }
            // The ListViewGroup is removed only after all of its rows have moved out of it.
            listView1.Groups.Remove(selectedGroup);


            //item
            WorkspaceGroupObject group = workspaceItems.Groups.GetById(Guid.Parse(selectedGroup.Name));
            // If the model has no group with this id, the view group is already gone and the
            // method stops.
            if (group == null)
                return;

            workspaceItems.Groups.Remove(group);
        }


        
        #endregion
        
        #region Selected items operations
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedAnnotation();
        }

        /// <summary>
        /// A missing file can be located by searching before it opens. With AllowOneEditInSession
        /// during a session, a file may be opened only while its OpenCount is 0, and the workspace
        /// file currently loaded must be accepted before another one is opened. A loaded file that
        /// is not in the workspace is not checked.
        /// </summary>
        public void OpenSelectedAnnotation()
        {
            // Opening needs the editor, so without one a double-click does nothing.
            if(annotationEditor == null)
                return;

            WorkspaceItemObject  item = SelectedWorkspaceItem;
            if( ! workspaceItems.ItemExists(item))
            {
                if (!Utils.Question("This file doesn't exists. Execute searching?"))
                    return;

                if( ! workspaceItems.SearchItem(item))
                {
                    Utils.Info("Can't find workspace item.");
                    return;
                }
            }

            // The one-edit rules apply only when a session is running and the option is on.
            // Otherwise any selected file opens.
            if (annotationEditor.InSessionMode && Options.Instance.AllowOneEditInSession)
            {
                // OpenCount also counts opens from before the session. An item opened twice
                // earlier has OpenCount 2 and stays blocked until ResetStatistics sets it to zero.
                if (item.OpenCount > 0)
                {
                    Utils.Info("You can edit every file one time.");
                    return;
                }

                // Only a loaded file that belongs to the workspace is checked for acceptance. A
                // loaded file outside it lets the open go ahead.
                if (this.AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath != null)
                {
                    WorkspaceItemObject loadedItem = workspaceItems.GetByFilePath(this.AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath);
                    if (loadedItem != null)
                    {
                        if (!loadedItem.Accepted)
                        {
                            Utils.Info("Accept current file before open new one.");
                            return;
                        }
                    }
                }
                
            }

            //open
            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is set before this call and reset after it, around the time the
            // editor spends loading the file.
            annotationEditor.OpenAnnotation(item.FilePath);
            this.Cursor = Cursors.Default;
        }
        private void buttonStartSession_Click(object sender, EventArgs e)
        {
            StartSession();
        }
        /// <summary>
        /// The session folder is the workspace file's folder, or a folder the user picks when the
        /// workspace is unsaved. For a workspace C:\data\proj.antw, the folder is C:\data and the
        /// name passed is "proj". LoadData runs last so that name hiding applies to the rows.
        /// </summary>
        public void StartSession()
        {
            if (annotationEditor == null)
                return;

            // Both values stay string.Empty unless set below. An unsaved workspace therefore
            // passes an empty name to SessionEvents.Start.
            string sessionDirectory = string.Empty;
            string currentFileNameWithOutExt = string.Empty;

            //detect session dir
            if (workspaceItems.FilePath == string.Empty)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = "Choose folder for session.";
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    return;

                // A cancelled folder dialog returns before anything is started, so no session
                // state changes.
                sessionDirectory = folderBrowserDialog.SelectedPath;
            }
            else sessionDirectory = Path.GetDirectoryName(workspaceItems.FilePath);

            //detect session file
            if (workspaceItems.FilePath != string.Empty)
                currentFileNameWithOutExt = Path.GetFileNameWithoutExtension(workspaceItems.FilePath);


            //start with detected dirs
            annotationEditor.SessionEvents.Start(Options.Instance.UserMustAuthorizeSession, sessionDirectory, currentFileNameWithOutExt);

            // DeniedInSession, the name hiding in LoadItem, OpenSelectedAnnotation and Accept all
            // read this flag.
            annotationEditor.InSessionMode = true;

            //lock existing layers in session
            AnnotationEditor.Synchronizer.DataServer.InSessionMode = true;
            // Existing layers are locked unless the options allow editing them in a session.
            AnnotationEditor.Synchronizer.DataServer.LockExistingLayersInSession = ! Options.Instance.AllowEditExistingInSession;

            // Interval is 1000 ms, so the icon alternates every second, one full blink every 2 s.
            timerSessionIndicator.Enabled = true;

            // Each row is rebuilt with InSessionMode now true, so HideFileNameInSession takes
            // effect at once.
            LoadData();
        }
        private void buttonEndSession_Click(object sender, EventArgs e)
        {
            EndSession();
        }
        /// <summary>
        /// When an options password is set, cancelling the dialog keeps the session running. The
        /// session log is stopped. The icon is reset here because the timer may have stopped on
        /// the red image. LoadData shows the real file names again.
        /// </summary>
        public void EndSession()
        {
            //check pswd if needed
            if (annotationEditor.InSessionMode)
            {
                // The password is required only while a session is actually running. Without one,
                // or with no password set, the session ends at once.
                if (Options.Instance.OptionsPassword != string.Empty)
                {
                    Presentation.FormPassword passwordForm = new Presentation.FormPassword(Options.Instance.OptionsPassword);
                    if (passwordForm.ShowDialog() != DialogResult.OK)
                        return;
                }
            }

            // Session mode is turned off before the log is stopped, and the DataServer lock is
            // released next.
            annotationEditor.InSessionMode = false;
            annotationEditor.SessionEvents.Stop();

            //no more locking
            AnnotationEditor.Synchronizer.DataServer.InSessionMode = false;

            // The timer stops first, so no tick can set the red image after the reset on the next
            // line.
            timerSessionIndicator.Enabled = false;
            buttonSession.Image = Properties.Resources.user_suit;

            // Rows are rebuilt with session mode off, so real file names replace the hashed ones.
            LoadData();
        }
        private void buttonUserInfo_Click(object sender, EventArgs e)
        {
            PromptUserInfo();
        }
        public void PromptUserInfo()
        {
            this.annotationEditor.SessionEvents.PromptUserInfo();
        }
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            Accept();
        }
        /// <summary>
        /// During a session, acceptance only ever turns on and also saves the annotation in the
        /// editor. Outside a session, it toggles.
        /// </summary>
        public void Accept()
        {
            // With no selected row, or a selected id missing from the collection, nothing is
            // accepted.
            WorkspaceItemObject item = SelectedWorkspaceItem;
            if (item == null)
                return;

            if (this.annotationEditor.InSessionMode)
            {
                // During a session, acceptance is set to true rather than toggled, and the
                // editor's current annotation is saved.
                item.Accepted = true; 
                this.annotationEditor.SaveAnnotation(); //save
            }
            else item.Accepted = !item.Accepted;

            // The row is redrawn so that the Acc column shows the new value.
            UpdateItem(item);
        }

        /// <summary>
        /// Refreshes one row in place. A null item, or an item with no row, leaves the list
        /// unchanged.
        /// </summary>
        public void UpdateItem(WorkspaceItemObject workspaceItem)
        {
            if (workspaceItem == null)
                return;

            ListViewItem item = FindListItem(workspaceItem.Id);
            if (item == null)
                return;

            LoadItem(item, workspaceItem);
        }
        private void buttonResetSession_Click(object sender, EventArgs e)
        {
            ResetSession();
        }
        /// <summary>
        /// Only SessionEvents is stopped. InSessionMode, layer locking and the blinking timer stay
        /// as they are.
        /// </summary>
        public void ResetSession()
        {
            // The log is stopped with no password check, unlike EndSession and ResetStatistics.
            annotationEditor.SessionEvents.Stop();
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Statistics and session management
        private void clearStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetStatistics();
        }

        /// <summary>
        /// Ticks arrive only while timerSessionIndicator is enabled, from StartSession until
        /// EndSession.
        /// </summary>
        private void timerSessionIndicator_Tick(object sender, EventArgs e)
        {
            // sessionIconRed records which image is shown, so each tick swaps to the other.
            if (sessionIconRed)
            {
                buttonSession.Image = Properties.Resources.user_suit;
                sessionIconRed = false;
            }
            else
            {
                buttonSession.Image = Properties.Resources.user_red;
                sessionIconRed = true;
            }
        }
        #endregion

        #region Workspace file operations
        /// <summary>
        /// Returns false when the action is denied or when the collection's New returns false. The
        /// view is rebuilt only when it returns true.
        /// </summary>
        public bool New()
        {
            if (DeniedInSession())
                return false;

            if (!workspaceItems.New())
                return false;

            LoadData();
            return true;
        }
        /// <summary>
        /// Used by OnDragDrop for a dropped workspace file. It returns true whenever it is not
        /// denied, because the collection's Open result is not checked.
        /// </summary>
        public bool Open(string fileName)
        {
            if (DeniedInSession())
                return false;

            workspaceItems.Open(fileName);
            LoadData();
            return true;
        }
        /// <summary>
        /// The parameterless Open of the collection is used here. The view is reloaded afterwards
        /// whatever that call did.
        /// </summary>
        public void Open()
        {
            if (DeniedInSession())
                return;

            workspaceItems.Open();
            LoadData();
        }
        /// <summary>
        /// An empty workspace is never written. After saving, the loaded annotation is saved as
        /// well, but only when it belongs to the workspace and has unsaved changes.
        /// </summary>
        public void Save()
        {
            if(workspaceItems.Count == 0)
                return;

            // The workspace is saved before the annotation, and the annotation is saved only when
            // an editor is set.
            workspaceItems.Save();

            if(AnnotationEditor == null)
                return;

            //current annotation from workspace
            WorkspaceItemObject currentItem = workspaceItems.GetByFilePath(this.AnnotationEditor.Synchronizer.DataServer.Annotation.FilePath);
            // An annotation that is not part of the workspace is not saved by this method.
            if (currentItem != null)
            {
                if (annotationEditor.IsAnnotationModified)
                    annotationEditor.SaveAnnotation();
            }
        }
        /// <summary>
        /// Unlike Save, this has no empty-workspace check and saves no annotation.
        /// </summary>
        public void SaveAs()
        {
            workspaceItems.SaveAs();
        }


        
        
        
        #endregion

        #region Files operations
        /// <summary>
        /// A null result from the collection's AddFile leaves the view untouched and the selection
        /// unchanged.
        /// </summary>
        public void AddFiles()
        {
            if (DeniedInSession())
                return;

            WorkspaceItemObject item = workspaceItems.AddFile();
            if (item == null)
                return;

            LoadData();

            //select added file
            SelectItem(item);
        }


        /// <summary>
        /// Each call runs a full LoadData, so dropping five .ant files rebuilds the list five
        /// times.
        /// </summary>
        public void AddFile(string fileName)
        {
            if (DeniedInSession())
                return;

            WorkspaceItemObject item = workspaceItems.AddFile(fileName);
            if (item == null)
                return;

            LoadData();

            //select added file
            SelectItem(item);
        }

        /// <summary>
        /// Removals are gated by session mode and need a confirmation. IsModified is set even when
        /// no row was selected.
        /// </summary>
        public void RemoveFiles()
        {
            if (DeniedInSession())
                return;

            if (!Utils.Question("Are you sure you want to remove items from workspace?"))
                return;

            //items
            foreach (ListViewItem listItem in listView1.SelectedItems)
            {
                // Items are removed from the model only. The rows disappear through the LoadData
                // call after the loop.
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                if (workspaceItem != null)
                    workspaceItems.Remove(workspaceItem);
            }
            IsModified = true;

            LoadData();
        }

        /// <summary>
        /// The user confirms first, then gives the password when a session runs and a password is
        /// set. Every item's counters and acceptance are cleared, along with the editor's
        /// SessionListenCount.
        /// </summary>
        public void ResetStatistics()
        {
            if (annotationEditor == null)
                return;

            if (!Utils.Question("Are you sure you want to reset workspace statistics?"))
                return;

            //check pswd if needed
            if (annotationEditor.InSessionMode)
            {
                if (Options.Instance.OptionsPassword != string.Empty)
                {
                    Presentation.FormPassword passwordForm = new Presentation.FormPassword(Options.Instance.OptionsPassword);
                    if (passwordForm.ShowDialog() != DialogResult.OK)
                        return;
                }
            }

            // The editor's session counter is cleared together with the per-item counters below.
            annotationEditor.SessionListenCount = 0;


            // Every item is reset, not only the selected ones, including accepted flags.
            foreach (WorkspaceItemObject workspaceItem in workspaceItems)
            {
                workspaceItem.OpenCount = 0;
                workspaceItem.EditCount = 0;
                workspaceItem.ListenCount = 0;
                workspaceItem.Accepted = false;
            }
            LoadData();
            IsModified = true;
        }

        private void buttonSessionManagement_Click(object sender, EventArgs e)
        {
            SessionManagement();
        }
        /// <summary>
        /// Uses the same folder rule as StartSession. It does not check the editor or start a
        /// session, and it only shows the session list for that folder.
        /// </summary>
        public void SessionManagement()
        {
            string sessionDirectory = string.Empty;

            //detect session dir
            if (workspaceItems.FilePath == string.Empty)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = "Choose folder for session.";
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    return;

                sessionDirectory = folderBrowserDialog.SelectedPath;
            }
            else sessionDirectory = Path.GetDirectoryName(workspaceItems.FilePath);


            // The dialog is modal, so this method returns only after the user closes it.
            FormSessionCollection formSessionCollection = new FormSessionCollection(sessionDirectory);
            formSessionCollection.ShowDialog();
        }

        private void buttonExportToSeparateCSV_Click(object sender, EventArgs e)
        {
            ExportToSeparateCSV();
        }
        /// <summary>
        /// Each selected file is opened in the editor and exported next to its own file. The editor
        /// is left showing the last one.
        /// </summary>
        public void ExportToSeparateCSV()
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (ListViewItem listItem in listView1.SelectedItems)
            {
                //open
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                // Each open replaces the annotation in the editor, so the export below always
                // works on the file just opened.
                annotationEditor.OpenAnnotation(workspaceItem.FilePath);

                //export
                annotationEditor.Synchronizer.DataServer.ExportToCSV(false);
            }
            this.Cursor = Cursors.Default;
            // The message is shown after the loop, even when no row was selected.
            Utils.Info("All CSV files have been written to the same locations as ANT files.");
        }

        private void buttonExportToOneBigCSV_Click(object sender, EventArgs e)
        {
            ExportToOneBigCSV();
        }
        
        /// <summary>
        /// The default name is built from DateTime.Now with '-' and ':' removed, so a time 14:05:09
        /// becomes 140509. Returns string.Empty on cancel, and callers test for that.
        /// </summary>
        public string GetCsvFilePath()
	    {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter offers CSV files first and then all files.
            saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*||";
            saveFileDialog.FileName = "Workspace-Export-" + DateTime.Now.ToString().Replace("-", "").Replace(":", "").Trim();
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return string.Empty;
			
	        return saveFileDialog.FileName;
	    }
        
        /// <summary>
        /// The header is written once, then the content rows of each selected file are appended.
        /// Each file is opened in the editor in turn, so the editor ends on the last selected file.
        /// </summary>
        public void ExportToOneBigCSV()
        {
            string fileName = GetCsvFilePath();
            // An empty path means the dialog was cancelled, so no file is written and nothing is
            // opened.
            if (fileName == string.Empty)
                return;

            //long string first record - header
            this.Cursor = Cursors.WaitCursor;
            // The header is taken from the DataServer before any selected file is opened, so it is
            // written once, at the top.
            string outBuffer = this.annotationEditor.Synchronizer.DataServer.GetContentHeaderCSVString();

            //for every selected file
            foreach (ListViewItem listItem in listView1.SelectedItems)
            {
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                this.annotationEditor.OpenAnnotation(workspaceItem.FilePath);
                
                // Rows are appended in the order of the selected items, each file's rows after the
                // previous file's.
                outBuffer += this.annotationEditor.Synchronizer.DataServer.GetContentCSVString();
            }
            // File.WriteAllText with Encoding.UTF8 writes a byte order mark at the start of the
            // file.
            File.WriteAllText(fileName, outBuffer, Encoding.UTF8);
            this.Cursor = Cursors.Default;

            //show
            System.Diagnostics.Process.Start(fileName);    
        }

        private void buttonFrequencyListTotal_Click(object sender, EventArgs e)
        {
            ExportFrequencyList();
        }
        /// <summary>
        /// Counts from all selected files build up in one dictionary, so a label found in several
        /// files gets one summed line "label\tcount". Lines follow dictionary order, not sorted
        /// order.
        /// </summary>
        public void ExportFrequencyList()
        {
            //file name
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*||";
            // The timestamp format comes from Utils.TimestampFormat and is joined to the prefix
            // with a hyphen.
            saveFileDialog.FileName = "Frequency-List-Total-" + DateTime.Now.ToString(Utils.TimestampFormat);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return ;
            string fileName = saveFileDialog.FileName;

            this.Cursor = Cursors.WaitCursor;

            //(label, count)
            Dictionary<string, int> labelCounts = new Dictionary<string, int>();

            foreach (ListViewItem listItem in this.listView1.SelectedItems)
            {
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                this.annotationEditor.OpenAnnotation(workspaceItem.FilePath);
                // The shared dictionary is passed in, so counts from each file add to those of the
                // files before it. False selects the plain label keys.
                this.annotationEditor.Synchronizer.DataServer.GetFrequencyList(labelCounts, false);
            }


            string outBuffer = string.Empty;
            foreach (KeyValuePair<string, int> pair in labelCounts)
            {
                outBuffer += pair.Key + "\t" + pair.Value.ToString() + Environment.NewLine;
            }
            // The file is overwritten if it exists, and an empty selection writes an empty file.
            File.WriteAllText(fileName, outBuffer, Encoding.UTF8);

            this.Cursor = Cursors.Default;

            //show
            System.Diagnostics.Process.Start(fileName);     
        }

        private void buttonFrequencyListGroupByFiles_Click(object sender, EventArgs e)
        {
            ExportFrequencyListGroupByFiles();
        }
        /// <summary>
        /// Each key is split on '!', and only keys with exactly two parts are written. For key
        /// "x!y" with count 3, the line is "x\ty\t3".
        /// </summary>
        public void ExportFrequencyListGroupByFiles()
        {
            //file name
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*||";
            // Unlike the total export, no hyphen separates this prefix from the timestamp.
            saveFileDialog.FileName = "Frequency-List-GroupByFiles" + DateTime.Now.ToString(Utils.TimestampFormat);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string fileName = saveFileDialog.FileName;

            this.Cursor = Cursors.WaitCursor;

            //(label, count)
            Dictionary<string, int> labelCounts = new Dictionary<string, int>();

            foreach (ListViewItem listItem in this.listView1.SelectedItems)
            {
                WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                this.annotationEditor.OpenAnnotation(workspaceItem.FilePath);
                // True selects keys made of two parts joined by '!', which the writer below splits
                // back apart.
                this.annotationEditor.Synchronizer.DataServer.GetFrequencyList(labelCounts, true);
            }


            string outBuffer = string.Empty;
            foreach (KeyValuePair<string, int> pair in labelCounts)
            {
                string[] keyParts = pair.Key.Split('!');
                // Keys with one part, or with three or more such as "a!b!c", are dropped from the
                // output.
                if (keyParts.Length == 2)
                    outBuffer += keyParts[0] + "\t" + keyParts[1] + "\t" + pair.Value.ToString() + Environment.NewLine;
            }
            File.WriteAllText(fileName, outBuffer, Encoding.UTF8);

            this.Cursor = Cursors.Default;

            //show
            System.Diagnostics.Process.Start(fileName);
        }
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the Actions menu. Left clicks are left to the list's own
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking the list opens the Actions drop-down as a context menu.
                buttonAddItem.ShowDropDown();
            }
        }



        
       
        #endregion

        #region StateFul
        public IEnumerable<string> SelectedFileNames
        {
            get
            {
                // The paths are copied into a list when the property is read, so later selection
                // changes do not affect the result.
                List<string> filePaths = new List<string>();
                foreach (ListViewItem listItem in this.listView1.SelectedItems)
                {
                    WorkspaceItemObject workspaceItem = workspaceItems.GetById((Guid)listItem.Tag);
                    // Paths are collected in the order of the selected rows.
                    filePaths.Add(workspaceItem.FilePath);
                }
                return filePaths;
            }
        }
        #endregion

        /// <summary>
        /// This handler is the one wired to SelectedIndexChanged in InitializeComponent, and it has
        /// no body.
        /// </summary>
        private void listView1_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The four workspace menu items call the public methods directly, so they follow the same
        /// session gating as New, Open, Save and SaveAs.
        /// </summary>
        private void buttonNewWorkspace_Click(object sender, EventArgs e)
        {
            New();
        }

        private void buttonOpenWorkspace_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void buttonSaveWorkspace_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void buttonSaveAsWorkspace_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        /// <summary>
        /// The Name column takes whatever width the four fixed columns leave. With a client width
        /// of 338 and columns of 39, 41, 41 and 60, Name gets 157.
        /// </summary>
        private void listView1_SizeChanged(object sender, EventArgs e)
        {
            // Columns 1 to 4 keep their set widths. Only column 0, Name, is resized to fill the
            // rest.
            int otherColsWidth = listView1.Columns[1].Width + listView1.Columns[2].Width + listView1.Columns[3].Width + listView1.Columns[4].Width;
            listView1.Columns[0].Width = listView1.ClientSize.Width - otherColsWidth;
        }

        private void listView1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only file drops get an effect. Other data keeps None, so OnDragDrop is never reached for
        /// it.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // The base handler runs first, and then the effect is set for file drops only.
            base.OnDragEnter(drgevent);
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                drgevent.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// A single dropped .ant file is added, and a single .antw file opens as the workspace.
        /// With several files, only .ant files are added, one AddFile each, and .antw files are
        /// skipped.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            // The check is repeated here because drops can arrive without a file list.
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop) == false)
                return;

            // get sources
            string[] sources = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
            // A single dropped path is matched to an action by its extension.
            if (sources.Length == 1)
            {
                string source = sources[0];
                // The comparison is exact and case-sensitive, so a file ending in ".ANT" is
                // neither added nor opened.
                if (Path.GetExtension(source) == ".ant")
                    this.AddFile(source);
                else if (Path.GetExtension(source) == ".antw")
                    this.Open(source);
            }
            // multiple files
            else if (sources.Length > 1)
            {
                foreach (string source in sources)
                {
                    // Workspace files and any other extensions are skipped when several files are
                    // dropped at once.
                    if (Path.GetExtension(source) != ".ant")
                        continue;
                    this.AddFile(source);
                }
            }
        }

        #region Generated code
        /// <summary>
        /// The components container owns imageList1 and timerSessionIndicator, which were created
        /// with it, so disposing it disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonNewWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonOpenWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSaveWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSaveAsWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonRemoveFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.clearStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonFrequencyListTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonFrequencyListGroupByFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportToSeparateCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportToOneBigCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAccept = new System.Windows.Forms.ToolStripButton();
            this.buttonSession = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonStartSession = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonEndSession = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUserInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSessionManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnOpen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnEdited = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnListen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnAccept = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerSessionIndicator = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.buttonAdd,
            this.toolStripSeparator2,
            this.buttonAddItem,
            this.toolStripSeparator1,
            this.buttonAccept,
            this.buttonSession});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(338, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel1.Text = "Workspace";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::AnnotationPro.Presentation.Properties.Resources.add;
            this.buttonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(49, 22);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonAddItem
            // 
            this.buttonAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonAddItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNewWorkspace,
            this.toolStripSeparator11,
            this.buttonOpenWorkspace,
            this.toolStripSeparator12,
            this.buttonSaveWorkspace,
            this.buttonSaveAsWorkspace,
            this.toolStripSeparator8,
            this.buttonAddToGroup,
            this.buttonRemoveFromGroup,
            this.toolStripSeparator3,
            this.buttonRemove,
            this.toolStripSeparator4,
            this.buttonAddGroup,
            this.buttonEditGroup,
            this.buttonDeleteGroup,
            this.toolStripSeparator10,
            this.clearStatisticsToolStripMenuItem,
            this.toolStripSeparator9,
            this.statisticsToolStripMenuItem,
            this.toolStripSeparator7,
            this.exportToolStripMenuItem});
            this.buttonAddItem.Image = global::AnnotationPro.Presentation.Properties.Resources.lightning;
            this.buttonAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddItem.Name = "buttonAddItem";
            this.buttonAddItem.Size = new System.Drawing.Size(60, 22);
            this.buttonAddItem.Text = "Actions";
            // 
            // buttonNewWorkspace
            // 
            this.buttonNewWorkspace.Image = global::AnnotationPro.Presentation.Properties.Resources.page_white;
            this.buttonNewWorkspace.Name = "buttonNewWorkspace";
            this.buttonNewWorkspace.Size = new System.Drawing.Size(290, 22);
            this.buttonNewWorkspace.Text = "New Workspace";
            this.buttonNewWorkspace.Click += new System.EventHandler(this.buttonNewWorkspace_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(287, 6);
            // 
            // buttonOpenWorkspace
            // 
            this.buttonOpenWorkspace.Image = global::AnnotationPro.Presentation.Properties.Resources.folder;
            this.buttonOpenWorkspace.Name = "buttonOpenWorkspace";
            this.buttonOpenWorkspace.Size = new System.Drawing.Size(290, 22);
            this.buttonOpenWorkspace.Text = "Open Workspace";
            this.buttonOpenWorkspace.Click += new System.EventHandler(this.buttonOpenWorkspace_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(287, 6);
            // 
            // buttonSaveWorkspace
            // 
            this.buttonSaveWorkspace.Image = global::AnnotationPro.Presentation.Properties.Resources.disk;
            this.buttonSaveWorkspace.Name = "buttonSaveWorkspace";
            this.buttonSaveWorkspace.Size = new System.Drawing.Size(290, 22);
            this.buttonSaveWorkspace.Text = "Save";
            this.buttonSaveWorkspace.Click += new System.EventHandler(this.buttonSaveWorkspace_Click);
            // 
            // buttonSaveAsWorkspace
            // 
            this.buttonSaveAsWorkspace.Name = "buttonSaveAsWorkspace";
            this.buttonSaveAsWorkspace.Size = new System.Drawing.Size(290, 22);
            this.buttonSaveAsWorkspace.Text = "Save As...";
            this.buttonSaveAsWorkspace.Click += new System.EventHandler(this.buttonSaveAsWorkspace_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(287, 6);
            // 
            // buttonAddToGroup
            // 
            this.buttonAddToGroup.Image = global::AnnotationPro.Presentation.Properties.Resources.chart_organisation;
            this.buttonAddToGroup.Name = "buttonAddToGroup";
            this.buttonAddToGroup.Size = new System.Drawing.Size(290, 22);
            this.buttonAddToGroup.Text = "Add To Group...";
            this.buttonAddToGroup.Click += new System.EventHandler(this.buttonAddToGroup_Click);
            // 
            // buttonRemoveFromGroup
            // 
            this.buttonRemoveFromGroup.Name = "buttonRemoveFromGroup";
            this.buttonRemoveFromGroup.Size = new System.Drawing.Size(290, 22);
            this.buttonRemoveFromGroup.Text = "Remove From Group...";
            this.buttonRemoveFromGroup.Click += new System.EventHandler(this.buttonRemoveFromGroup_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(287, 6);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Image = global::AnnotationPro.Presentation.Properties.Resources.delete;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(290, 22);
            this.buttonRemove.Text = "Remove...";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(287, 6);
            // 
            // buttonAddGroup
            // 
            this.buttonAddGroup.Image = global::AnnotationPro.Presentation.Properties.Resources.chart_organisation_add;
            this.buttonAddGroup.Name = "buttonAddGroup";
            this.buttonAddGroup.Size = new System.Drawing.Size(290, 22);
            this.buttonAddGroup.Text = "Add Group...";
            this.buttonAddGroup.Click += new System.EventHandler(this.buttonAddGroup_Click);
            // 
            // buttonEditGroup
            // 
            this.buttonEditGroup.Name = "buttonEditGroup";
            this.buttonEditGroup.Size = new System.Drawing.Size(290, 22);
            this.buttonEditGroup.Text = "Edit Group...";
            this.buttonEditGroup.Click += new System.EventHandler(this.buttonEditGroup_Click);
            // 
            // buttonDeleteGroup
            // 
            this.buttonDeleteGroup.Image = global::AnnotationPro.Presentation.Properties.Resources.chart_organisation_delete;
            this.buttonDeleteGroup.Name = "buttonDeleteGroup";
            this.buttonDeleteGroup.Size = new System.Drawing.Size(290, 22);
            this.buttonDeleteGroup.Text = "Delete Group...";
            this.buttonDeleteGroup.Click += new System.EventHandler(this.buttonDeleteGroup_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(287, 6);
            // 
            // clearStatisticsToolStripMenuItem
            // 
            this.clearStatisticsToolStripMenuItem.Image = global::AnnotationPro.Presentation.Properties.Resources.pill;
            this.clearStatisticsToolStripMenuItem.Name = "clearStatisticsToolStripMenuItem";
            this.clearStatisticsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.clearStatisticsToolStripMenuItem.Text = "Clear Workspace Open, Edit, Listen Info...";
            this.clearStatisticsToolStripMenuItem.Click += new System.EventHandler(this.clearStatisticsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(287, 6);
            // 
            // statisticsToolStripMenuItem
            // 
            this.statisticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonFrequencyListTotal,
            this.buttonFrequencyListGroupByFiles});
            this.statisticsToolStripMenuItem.Image = global::AnnotationPro.Presentation.Properties.Resources.page_white_excel;
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.statisticsToolStripMenuItem.Text = "Statistics";
            // 
            // buttonFrequencyListTotal
            // 
            this.buttonFrequencyListTotal.Name = "buttonFrequencyListTotal";
            this.buttonFrequencyListTotal.Size = new System.Drawing.Size(245, 22);
            this.buttonFrequencyListTotal.Text = "Frequency List - Total...";
            this.buttonFrequencyListTotal.Click += new System.EventHandler(this.buttonFrequencyListTotal_Click);
            // 
            // buttonFrequencyListGroupByFiles
            // 
            this.buttonFrequencyListGroupByFiles.Name = "buttonFrequencyListGroupByFiles";
            this.buttonFrequencyListGroupByFiles.Size = new System.Drawing.Size(245, 22);
            this.buttonFrequencyListGroupByFiles.Text = "Frequency List - Group by Files...";
            this.buttonFrequencyListGroupByFiles.Click += new System.EventHandler(this.buttonFrequencyListGroupByFiles_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(287, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonExportToSeparateCSV,
            this.buttonExportToOneBigCSV});
            this.exportToolStripMenuItem.Image = global::AnnotationPro.Presentation.Properties.Resources.database_save;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // buttonExportToSeparateCSV
            // 
            this.buttonExportToSeparateCSV.Name = "buttonExportToSeparateCSV";
            this.buttonExportToSeparateCSV.Size = new System.Drawing.Size(239, 22);
            this.buttonExportToSeparateCSV.Text = "Selected Files To Separate CSVs";
            this.buttonExportToSeparateCSV.Click += new System.EventHandler(this.buttonExportToSeparateCSV_Click);
            // 
            // buttonExportToOneBigCSV
            // 
            this.buttonExportToOneBigCSV.Name = "buttonExportToOneBigCSV";
            this.buttonExportToOneBigCSV.Size = new System.Drawing.Size(239, 22);
            this.buttonExportToOneBigCSV.Text = "Selected Files To One Big CSV...";
            this.buttonExportToOneBigCSV.Click += new System.EventHandler(this.buttonExportToOneBigCSV_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Image = global::AnnotationPro.Presentation.Properties.Resources.accept;
            this.buttonAccept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(64, 22);
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonSession
            // 
            this.buttonSession.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSession.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonStartSession,
            this.buttonEndSession,
            this.toolStripSeparator5,
            this.buttonUserInfo,
            this.toolStripSeparator6,
            this.buttonSessionManagement});
            this.buttonSession.Image = global::AnnotationPro.Presentation.Properties.Resources.user_suit;
            this.buttonSession.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSession.Name = "buttonSession";
            this.buttonSession.Size = new System.Drawing.Size(29, 22);
            this.buttonSession.Text = "Session";
            // 
            // buttonStartSession
            // 
            this.buttonStartSession.Name = "buttonStartSession";
            this.buttonStartSession.Size = new System.Drawing.Size(196, 22);
            this.buttonStartSession.Text = "Start Session";
            this.buttonStartSession.Click += new System.EventHandler(this.buttonStartSession_Click);
            // 
            // buttonEndSession
            // 
            this.buttonEndSession.Name = "buttonEndSession";
            this.buttonEndSession.Size = new System.Drawing.Size(196, 22);
            this.buttonEndSession.Text = "End Session";
            this.buttonEndSession.Click += new System.EventHandler(this.buttonEndSession_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // buttonUserInfo
            // 
            this.buttonUserInfo.Image = global::AnnotationPro.Presentation.Properties.Resources.PropertiesHS;
            this.buttonUserInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUserInfo.Name = "buttonUserInfo";
            this.buttonUserInfo.Size = new System.Drawing.Size(196, 22);
            this.buttonUserInfo.Text = "User Info...";
            this.buttonUserInfo.Click += new System.EventHandler(this.buttonUserInfo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // buttonSessionManagement
            // 
            this.buttonSessionManagement.Image = global::AnnotationPro.Presentation.Properties.Resources.book_open;
            this.buttonSessionManagement.Name = "buttonSessionManagement";
            this.buttonSessionManagement.Size = new System.Drawing.Size(196, 22);
            this.buttonSessionManagement.Text = "Session Management...";
            this.buttonSessionManagement.Click += new System.EventHandler(this.buttonSessionManagement_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnOpen,
            this.columnEdited,
            this.columnListen,
            this.columnAccept});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 25);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(338, 487);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged_1);
            this.listView1.SizeChanged += new System.EventHandler(this.listView1_SizeChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 101;
            // 
            // columnOpen
            // 
            this.columnOpen.Text = "Open";
            this.columnOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnOpen.Width = 39;
            // 
            // columnEdited
            // 
            this.columnEdited.Text = "Edit";
            this.columnEdited.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnEdited.Width = 41;
            // 
            // columnListen
            // 
            this.columnListen.Text = "Listen";
            this.columnListen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnListen.Width = 41;
            // 
            // columnAccept
            // 
            this.columnAccept.Text = "Acc";
            this.columnAccept.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Annotation System File.ico");
            this.imageList1.Images.SetKeyName(1, "bullet_black.png");
            this.imageList1.Images.SetKeyName(2, "bullet_green.png");
            this.imageList1.Images.SetKeyName(3, "bullet_red.png");
            this.imageList1.Images.SetKeyName(4, "bullet_star.png");
            this.imageList1.Images.SetKeyName(5, "accept.png");
            // 
            // timerSessionIndicator
            // 
            this.timerSessionIndicator.Interval = 1000;
            this.timerSessionIndicator.Tick += new System.EventHandler(this.timerSessionIndicator_Tick);
            // 
            // WorkspaceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WorkspaceControl";
            this.Size = new System.Drawing.Size(338, 512);
            this.Load += new System.EventHandler(this.WorkspaceControl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls
        private ToolStrip toolStrip1;
        /// <summary>
        /// The designer sets Sorting to Ascending, so rows are ordered by their Name text. During a
        /// session with hidden names, the order follows the hashed text.
        /// </summary>
        private ListView listView1;
        private ColumnHeader columnName;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The blink timer and EndSession swap this button's image.
        /// </summary>
        private ToolStripDropDownButton buttonSession;
        private ToolStripMenuItem buttonStartSession;
        private ToolStripMenuItem buttonEndSession;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem buttonUserInfo;
        private ToolStripButton buttonAccept;
        private ColumnHeader columnListen;
        private ColumnHeader columnOpen;
        private ColumnHeader columnEdited;
        private ColumnHeader columnAccept;
        /// <summary>
        /// LoadItem uses image index 0 for every row.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Its interval is 1000 ms. StartSession enables it and EndSession disables it.
        /// </summary>
        private Timer timerSessionIndicator;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem buttonSessionManagement;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// This drop-down labelled Actions also opens on a right-click in the list.
        /// </summary>
        private ToolStripDropDownButton buttonAddItem;
        private ToolStripMenuItem buttonAddToGroup;
        private ToolStripMenuItem buttonRemoveFromGroup;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem buttonAddGroup;
        private ToolStripMenuItem buttonEditGroup;
        private ToolStripMenuItem buttonDeleteGroup;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem clearStatisticsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabel1;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem buttonExportToSeparateCSV;
        private ToolStripMenuItem buttonExportToOneBigCSV;
        private ToolStripMenuItem statisticsToolStripMenuItem;
        private ToolStripMenuItem buttonFrequencyListTotal;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem buttonFrequencyListGroupByFiles;
        private ToolStripButton buttonAdd;
        private ToolStripMenuItem buttonRemove;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem buttonNewWorkspace;
        private ToolStripMenuItem buttonOpenWorkspace;
        private ToolStripMenuItem buttonSaveWorkspace;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem buttonSaveAsWorkspace;
        /// <summary>
        /// Created first in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #endregion
         
    }
}
