/*
 * Collects one decimal number in a dialog, with each property passing straight to a NumericUpDown
 * and the OK and Cancel buttons setting the result, so callers read Value after OK.
 */
using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormNumber : Form
    {
        public FormNumber()
        {
            InitializeComponent();
        }

        public decimal Minimum
        {
            get { return numericValue.Minimum; }
            set { numericValue.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return numericValue.Maximum; }
            set { numericValue.Maximum = value; }
        }

        public decimal Increment
        {
            get { return numericValue.Increment; }
            set { numericValue.Increment = value; }
        }

        public decimal Value
        {
            get { return numericValue.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum and
            // Maximum, so set the range first.
            set { numericValue.Value = value; }
        }

        public string Information
        {
            get { return labelInformation.Text; }
            set { labelInformation.Text = value; }
        }
    }
}
