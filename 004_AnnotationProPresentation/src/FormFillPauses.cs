using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormFillPauses : Form
    {
        private readonly LayerCollection layers;

        public FormFillPauses(LayerCollection layers)
        {
            this.layers = layers;
        }

        /// <summary>
        /// Range in seconds.
        /// </summary>
        public float RangeMaximum { get; set; }
        public float RangeStart { get; set; }
        public float RangeEnd { get; set; }

        /// <summary>
        /// Pause lengths in milliseconds.
        /// </summary>
        public int PauseMinimum { get; set; }
        public int PauseMaximum { get; set; }

        public bool WholeFile { get; set; }
        public bool AllPauses { get; set; }
        public bool AllLayers { get; set; }
        public string Label { get; set; }
        public LayerCollection SelectedLayers { get; set; }
    }
}
