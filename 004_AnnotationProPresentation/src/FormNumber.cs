using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormNumber : Form
    {
        public FormNumber()
        {
        }

        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public decimal Increment { get; set; }
        public decimal Value { get; set; }
        public string Information { get; set; }
    }
}
