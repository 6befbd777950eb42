/*
 * Lets a user tune a spectrogram's brightness and contrast with two sliders. The constructor
 * copies the current values onto the sliders, and each slider change writes straight back to the
 * shared spectrogram.
 */
using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Sets the brightness and contrast of a spectrogram; each move of a slider shows at once.
    /// </summary>
    public partial class FormBrightnessContrast : Form
    {
        private readonly Spectrogram spectrogram;

        public FormBrightnessContrast(Spectrogram spectrogram)
        {
            InitializeComponent();

            this.spectrogram = spectrogram;
            // Brightness is clamped to 0..1 and contrast to 0..0.95 before being scaled by 100.
            // For example, 0.456 becomes slider position 46 and 1.3 becomes 100.
            trackBarBrightness.Value = (int)Math.Round(Math.Min(1, Math.Max(0, spectrogram.Brightness)) * 100);
            trackBarContrast.Value = (int)Math.Round(Math.Min(0.95, Math.Max(0, spectrogram.Contrast)) * 100);
        }

        private void trackBarBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Slider positions map back as hundredths, so position 37 becomes 0.37.
            spectrogram.Brightness = trackBarBrightness.Value / 100.0;
        }

        private void trackBarContrast_ValueChanged(object sender, EventArgs e)
        {
            spectrogram.Contrast = trackBarContrast.Value / 100.0;
        }
    }
}
