using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormSegmentList : Form
    {
        public FormSegmentList()
        {
        }

        public AnnotationEditor AnnotationEditor { get; set; }
    }
}
