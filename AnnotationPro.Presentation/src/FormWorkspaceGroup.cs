/*
 * Dialog that either picks an existing workspace group from a drop-down list or takes a new group
 * name in a text box placed in the same spot. The caller sets Groups and SelectMode and shows the
 * dialog. On OK it reads SelectedGroup or GroupName, depending on the mode.
 */
using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormWorkspaceGroup : Form
    {
        private WorkspaceGroupCollection groups;
        private bool selectMode;

        public FormWorkspaceGroup()
        {
            InitializeComponent();
        }

        public WorkspaceGroupCollection Groups
        {
            get => groups;
            set
            {
                groups = value;
                comboBoxGroups.Items.Clear();
                // Replaces the list's items on each assignment, so the drop-down mirrors the last
                // collection set.
                comboBoxGroups.Items.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// True: pick one of Groups (SelectedGroup). False: enter a name (GroupName).
        /// </summary>
        public bool SelectMode
        {
            get => selectMode;
            set
            {
                selectMode = value;
                // Exactly one of the two inputs is visible at a time; the designer gives both the
                // same location.
                comboBoxGroups.Visible = value;
                textBoxGroupName.Visible = !value;
                labelGroup.Text = value ? "Group:" : "Group name:";
            }
        }

        public string GroupName
        {
            get => textBoxGroupName.Text;
            set => textBoxGroupName.Text = value;
        }

        /// <summary>
        /// Null while no item is picked in the list.
        /// </summary>
        public WorkspaceGroupObject SelectedGroup => comboBoxGroups.SelectedItem as WorkspaceGroupObject;

        /// <summary>
        /// OK needs a picked group in select mode, a non-empty name otherwise.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the visible input is checked, so an empty name does not block OK in select
            // mode.
            bool valid = selectMode ? validatorComboBoxGroups.ValidateWithWarning() : validatorTextBoxGroupName.ValidateWithWarning();
            if (!valid)
                return;

            DialogResult = DialogResult.OK;
        }
    }
}
