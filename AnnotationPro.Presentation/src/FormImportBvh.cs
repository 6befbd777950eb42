/*
 * Collects BVH import settings. The constructor parses the file to list its joints and fills the
 * type list from BvhImportType. Pressing OK copies every control into a new BvhImportOptions, and
 * then the dialog closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using AnnotationPro.Logic.ImportExport.BVH;

namespace AnnotationPro.Presentation
{
    public partial class FormImportBvh : Form
    {
        public FormImportBvh(string fileName)
        {
            InitializeComponent();

            // The joints are read from the file's hierarchy, so only joints it has can be chosen.
            BvhParser parser = new BvhParser();
            parser.LoadBVH(fileName, false);
            foreach (string jointName in parser.GetAllJointNames())
                checkedListJoints.Items.Add(jointName);

            foreach (BvhImportType importType in Enum.GetValues(typeof(BvhImportType)))
                comboImportType.Items.Add(importType);
            // Selects the first declared enum value, so the cast in buttonOK_Click receives a
            // BvhImportType even if the user never opens the list.
            comboImportType.SelectedIndex = 0;

            Text = "Import BVH: " + System.IO.Path.GetFileName(fileName);
        }

        /// <summary>
        /// Filled from the dialog when OK is pressed.
        /// </summary>
        public BvhImportOptions ImportOptions { get; set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            BvhImportOptions options = new BvhImportOptions();
            // The joints keep their list order, and an empty selection gives an empty
            // CheckedJoints.
            foreach (string jointName in checkedListJoints.CheckedItems)
                options.CheckedJoints.Add(jointName);
            options.ImportType = (BvhImportType)comboImportType.SelectedItem;
            options.LayerPrefix = textBoxPrefix.Text;
            options.LayerAsChart = checkLayerAsChart.Checked;
            options.Normalize = checkNormalize.Checked;
            options.PositionX = checkPositionX.Checked;
            options.PositionY = checkPositionY.Checked;
            options.PositionZ = checkPositionZ.Checked;
            // Stays null after Cancel unless a caller set it, because only this handler assigns
            // it.
            ImportOptions = options;
        }
    }
}
