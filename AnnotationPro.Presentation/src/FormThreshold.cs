/*
 * Dialog that shows a message and a unit beside a box holding a whole number. The caller fills
 * these three properties and reads Threshold back once the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Asks for a whole-number threshold; the caller sets the text, the unit and the starting value.
    /// </summary>
    public partial class FormThreshold : Form
    {
        public FormThreshold()
        {
            InitializeComponent();
        }

        public string ThresholdUnit
        {
            get => labelUnit.Text;
            set => labelUnit.Text = value;
        }

        public int Threshold
        {
            // Parses the box's text on every read, so read it after OK, once the validator has
            // passed it.
            get => int.Parse(textBoxThreshold.Text);
            set => textBoxThreshold.Text = value.ToString();
        }

        public string Information
        {
            get => labelInformation.Text;
            set => labelInformation.Text = value;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A failed check returns without setting DialogResult, so the dialog stays open.
            if (!validatorTextBoxThreshold.ValidateWithWarning())
                return;

            DialogResult = DialogResult.OK;
        }
    }
}
