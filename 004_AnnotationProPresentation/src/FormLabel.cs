using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormLabel : Form
    {
        public FormLabel()
        {
        }

        public string Information { get; set; }
        public string Label { get; set; }
    }
}
