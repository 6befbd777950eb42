/*
 * Dialog that collects a window size and a step, both in milliseconds. OK and Cancel close it
 * through their DialogResult values.
 */
using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormFundamentalFrequency : Form
    {
        public FormFundamentalFrequency()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Window and step in milliseconds.
        /// </summary>
        public int WindowSize
        {
            get { return (int)numericWindowSize.Value; }
            // A value outside 1 to 1000 makes NumericUpDown throw ArgumentOutOfRangeException.
            set { numericWindowSize.Value = value; }
        }

        public int Step
        {
            get { return (int)numericStep.Value; }
        }
    }
}
