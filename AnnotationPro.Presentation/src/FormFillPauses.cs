/*
 * Collects the settings for filling pauses. The constructor loads the layer list, and every
 * property reads or writes its control directly. Values a caller sets before showing the dialog
 * appear in the fields, and values read afterwards reflect the user's edits. A single handler is
 * shared by all three checkboxes.
 */
using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Asks for the parameters of Annotation.FillPauses: the range, the pause lengths, the layers
    /// and the label. Each "whole file", "all pauses" and "all layers" box greys out the fields it
    /// overrides.
    /// </summary>
    public partial class FormFillPauses : Form
    {
        private float rangeMaximum;

        public FormFillPauses(LayerCollection layers)
        {
            InitializeComponent();

            // The layers selected in the editor start checked.
            foreach (LayerObject layer in layers)
                checkedListBoxLayers.Items.Add(layer, layer.IsSelected);

            // Running the handler once matches the enabled states to the designer defaults, where
            // whole file and all pauses start checked. Later changes to a checkbox raise the
            // handler themselves.
            checkBox_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Range in seconds.
        /// </summary>
        public float RangeMaximum
        {
            get => rangeMaximum;
            set
            {
                rangeMaximum = value;
                // Set this before RangeStart or RangeEnd. NumericUpDown throws on a Value above
                // its Maximum, which defaults to 100, so RangeStart = 120 throws unless
                // RangeMaximum was raised first.
                numericRangeStart.Maximum = (decimal)value;
                numericRangeEnd.Maximum = (decimal)value;
            }
        }

        public float RangeStart
        {
            get => (float)numericRangeStart.Value;
            set => numericRangeStart.Value = (decimal)value;
        }

        public float RangeEnd
        {
            get => (float)numericRangeEnd.Value;
            set => numericRangeEnd.Value = (decimal)value;
        }

        /// <summary>
        /// Pause lengths in milliseconds.
        /// </summary>
        public int PauseMinimum
        {
            get => (int)numericPauseMinimum.Value;
            // A negative value throws, since the control's minimum stays at its default of 0.
            set => numericPauseMinimum.Value = value;
        }

        public int PauseMaximum
        {
            get => (int)numericPauseMaximum.Value;
            set => numericPauseMaximum.Value = value;
        }

        public bool WholeFile
        {
            get => checkBoxWholeFile.Checked;
            set => checkBoxWholeFile.Checked = value;
        }

        public bool AllPauses
        {
            get => checkBoxAllPauses.Checked;
            set => checkBoxAllPauses.Checked = value;
        }

        public bool AllLayers
        {
            get => checkBoxAllLayers.Checked;
            set => checkBoxAllLayers.Checked = value;
        }

        public string Label
        {
            get => textBoxLabel.Text;
            set => textBoxLabel.Text = value;
        }

        /// <summary>
        /// The checked layers.
        /// </summary>
        public LayerCollection SelectedLayers
        {
            get
            {
                LayerCollection selectedLayers = new LayerCollection();
                // A new collection is built on each read, holding the constructor's layer objects.
                // AllLayers is not consulted, so the result can hold layers even when that box is
                // ticked.
                foreach (LayerObject layer in checkedListBoxLayers.CheckedItems)
                    selectedLayers.Add(layer);
                return selectedLayers;
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Disabled controls keep their values, and the properties still return them. Callers
            // decide from the flags whether to use those values.
            numericRangeStart.Enabled = numericRangeEnd.Enabled = !checkBoxWholeFile.Checked;
            numericPauseMinimum.Enabled = numericPauseMaximum.Enabled = !checkBoxAllPauses.Checked;
            checkedListBoxLayers.Enabled = !checkBoxAllLayers.Checked;
        }
    }
}
