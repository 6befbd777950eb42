using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormAutoSegmentation : Form
    {
        public FormAutoSegmentation()
        {
        }

        public Synchronizer Synchronizer { get; set; }
    }
}
