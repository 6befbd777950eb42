using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormWorkspaceGroup : Form
    {
        public FormWorkspaceGroup()
        {
        }

        public WorkspaceGroupCollection Groups { get; set; }

        /// <summary>
        /// True: pick one of Groups (SelectedGroup). False: enter a name (GroupName).
        /// </summary>
        public bool SelectMode { get; set; }
        public string GroupName { get; set; }
        public WorkspaceGroupObject SelectedGroup { get; set; }
    }
}
