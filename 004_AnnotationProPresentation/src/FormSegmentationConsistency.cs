using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormSegmentationConsistency : Form
    {
        public FormSegmentationConsistency()
        {
        }

        public Synchronizer Synchronizer { get; set; }
    }
}
