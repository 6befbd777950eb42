using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Asks for a samplerate in Hz: one of the usual rates or any whole number typed in.
    /// </summary>
    public partial class FormSamplerate : Form
    {
        public FormSamplerate()
        {
            InitializeComponent();
        }

        public string Info
        {
            get => labelInfo.Text;
            set => labelInfo.Text = value;
        }

        public int Samplerate
        {
            get => int.Parse(comboBoxSamplerate.Text);
            set => comboBoxSamplerate.Text = value.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!validatorComboBoxSamplerate.ValidateWithWarning())
                return;

            DialogResult = DialogResult.OK;
        }
    }
}
