/*
 * A dialog that shows an information line and takes a label in a text box; callers set Information
 * and Label before showing it and read Label back after OK.
 */
using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormLabel : Form
    {
        public FormLabel()
        {
            InitializeComponent();
        }

        public string Information
        {
            get { return labelInformation.Text; }
            set { labelInformation.Text = value; }
        }

        public string Label
        {
            get { return textBoxLabel.Text; }
            set { textBoxLabel.Text = value; }
        }

        /// <summary>
        /// Unless DialogResult is set here, the form stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when a label was entered.
            if (validatorLabel.ValidateWithWarning())
                DialogResult = DialogResult.OK;
        }
    }
}
