using System;
using System.Windows.Forms;

namespace AnnotationPro.App
{
    /// <summary>
    /// Help ▸ About: the program's name and version.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            this.Text = "About " + Application.ProductName;
            this.labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
        }
    }
}
