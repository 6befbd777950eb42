using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Edits Options.Instance.
    /// </summary>
    public partial class FormOptions : Form
    {
        public FormOptions()
        {
        }
    }
}
