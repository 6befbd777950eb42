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
            this.password = password;
        }
    }
}
