using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormFindReplace : Form
    {
        public FormFindReplace()
        {
        }

        public AnnotationEditor AnnotationEditor { get; set; }
    }
}
