using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormSamplerate : Form
    {
        public FormSamplerate()
        {
        }

        public string Info { get; set; }
        public int Samplerate { get; set; }
    }
}
