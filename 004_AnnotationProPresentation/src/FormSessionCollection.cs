using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormSessionCollection : Form
    {
        private readonly string sessionDirectory;

        public FormSessionCollection(string sessionDirectory)
        {
            this.sessionDirectory = sessionDirectory;
        }
    }
}
