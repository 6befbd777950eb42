using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormFundamentalFrequency : Form
    {
        public FormFundamentalFrequency()
        {
        }

        /// <summary>
        /// Window and step in milliseconds.
        /// </summary>
        public int WindowSize { get; set; }
        public int Step { get; set; }
    }
}
