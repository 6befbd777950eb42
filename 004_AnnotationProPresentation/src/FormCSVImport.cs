using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormCSVImport : Form
    {
        private readonly string fileName;

        public FormCSVImport(string fileName)
        {
            this.fileName = fileName;
        }
    }
}
