using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormThreshold : Form
    {
        public FormThreshold()
        {
        }

        public string ThresholdUnit { get; set; }
        public int Threshold { get; set; }
        public string Information { get; set; }
    }
}
