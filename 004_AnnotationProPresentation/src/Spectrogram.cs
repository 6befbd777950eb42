using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class Spectrogram : UserControl
    {
        public Spectrogram()
        {
        }

        public event EventHandler FFTParametersChanged;
        public event EventHandler FrequencyFiltersChanged;

        public Synchronizer Synchronizer { get; set; }

        public Color BackgroundColor { get; set; }
        public Color BoundariesColor { get; set; }
        public Color CursorColor { get; set; }
        public Color RulerForeColor { get; set; }
        public Color RullerBackColor { get; set; }
        public Color SpectrogramColor { get; set; }

        public double Brightness { get; set; }
        public double Contrast { get; set; }

        public float CursorPosition { get; set; }
        public float SelectionStart { get; set; }
        public float SelectionEnd { get; set; }
        public float StartViewPosition { get; set; }
        public float ZoomFactorX { get; set; }

        public List<double[]> Data { get; set; }

        public FFTFilterWindow FFTFilterWindow { get; set; }
        public int FFTWindowStep { get; set; }
        public int FFTWindowWidth { get; set; }

        /// <summary>
        /// -1 shows the full frequency range.
        /// </summary>
        public float SpectrogramHighCutFrequency { get; set; }

        public bool HighQuality { get; set; }

        public void ShowBrightnessContrastForm()
        {
            throw new NotImplementedException();
        }
    }
}
