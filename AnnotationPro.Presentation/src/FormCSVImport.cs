/*
 * Lists each raw line of a CSV file in a dialog titled with the file's path. The whole file is
 * read in the constructor, so any read error surfaces there.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Shows the rows of a CSV file.
    /// </summary>
    public partial class FormCSVImport : Form
    {
        private readonly string fileName;

        public FormCSVImport(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;

            Text = this.fileName;
            listBoxRows.Items.AddRange(File.ReadAllLines(fileName));
        }
    }
}
