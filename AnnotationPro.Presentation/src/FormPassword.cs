using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormPassword : Form
    {
        /// <summary>
        /// The dialog returns OK only when this password is entered.
        /// </summary>
        private readonly string password;

        public FormPassword(string password)
        {
            InitializeComponent();
            this.password = password;
        }

        /// <summary>
        /// A wrong password is refused with a warning and the dialog stays open, so it can only
        /// end with OK for the right one.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxPassword.Text != password)
            {
                validatorTextBoxPassword.ShowToolTip("Wrong password.");
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
