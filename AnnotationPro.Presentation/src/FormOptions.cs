using System;
using System.Windows.Forms;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Edits Options.Instance. Changes take effect at once; FormApp saves them to its settings on
    /// exit.
    /// </summary>
    public partial class FormOptions : Form
    {
        public FormOptions()
        {
            InitializeComponent();
            propertyGridOptions.SelectedObject = Options.Instance;
        }
    }
}
