using System;
using System.Windows.Forms;
using AnnotationPro.Logic.ImportExport.BVH;

namespace AnnotationPro.Presentation
{
    public partial class FormImportBvh : Form
    {
        private readonly string fileName;

        public FormImportBvh(string fileName)
        {
            this.fileName = fileName;
        }

        public BvhImportOptions ImportOptions { get; set; }
    }
}
