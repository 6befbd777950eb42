/*
 * Computes and draws a spectrogram of the audio visible in the shared Synchronizer view. Any
 * change that needs new spectra increments a version counter and invalidates the control. OnPaint
 * then calls StartComputation, which snapshots the view into a SpectrogramView and runs
 * ComputeSpectra on a BackgroundWorker; ComputeSpectra applies the window, runs a radix-2 FFT and
 * converts the result to dB levels. On completion the levels become data and the cached bitmap is
 * dropped, so the next paint rebuilds it with BuildImage and stretches it to where its snapshot
 * lies in the present view. Colour, brightness, contrast and high-cut changes only drop the bitmap
 * and keep the spectra, while mouse presses and drags set the Synchronizer's selection and cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Shows the spectrogram of the Synchronizer's visible range: one FFT of FFTWindowWidth samples,
    /// centred on the column's sample, every FFTWindowStep pixels. The spectra are computed by a
    /// BackgroundWorker and drawn when ready, 0 Hz at the bottom and half the samplerate (or
    /// SpectrogramHighCutFrequency) at the top, with the cursor, the selection and the boundaries of
    /// the layers marked ShowOnSpectrogram.
    /// </summary>
    public partial class Spectrogram : UserControl
    {
        /// <summary>
        /// Levels run from this many dB below full scale (0) up to full scale (1).
        /// </summary>
        private const double DecibelRange = 100;

        /// <summary>
        /// The background and spectrogram colours are the two ends of the gradient that BuildImage
        /// maps each level onto, so changing either rebuilds the bitmap.
        /// </summary>
        private Color backgroundColor = Color.FromArgb(64, 64, 64);
        private Color spectrogramColor = Color.FromArgb(224, 224, 224);
        private Color cursorColor = SystemColors.Highlight;
        private Color boundariesColor = SystemColors.Highlight;
        /// <summary>
        /// Fills the box behind each ruler label; the label text and the tick marks use
        /// rulerForeColor.
        /// </summary>
        private Color rullerBackColor = Color.FromArgb(67, 67, 67);
        private Color rulerForeColor = Color.FromArgb(167, 167, 167);
        /// <summary>
        /// The default 0.7 puts the visibility threshold at level 0.3, which is 70 dB below full
        /// scale with DecibelRange 100.
        /// </summary>
        private double brightness = 0.7;
        /// <summary>
        /// With the default 0.24 the span is 0.76, so a level of 1 reaches (1 - 0.3) / 0.76 ≈ 0.92
        /// of the way to the spectrogram colour.
        /// </summary>
        private double contrast = 0.24;
        private FFTFilterWindow fftFilterWindow = FFTFilterWindow.Hamming;
        /// <summary>
        /// Stored as set; StartComputation raises any value below 1 to 1 before using it.
        /// </summary>
        private int fftWindowStep = 1;
        /// <summary>
        /// With 512 samples each computed column holds 257 levels (n/2 + 1).
        /// </summary>
        private int fftWindowWidth = 512;
        /// <summary>
        /// -1, or any value at or above half the samplerate, makes TopFrequency return half the
        /// samplerate.
        /// </summary>
        private float spectrogramHighCutFrequency = -1;
        private bool highQuality;
        private Synchronizer synchronizer;

        // One array of levels (0..1) per computed column, for the bins 0..FFTWindowWidth/2.
        private List<double[]> data;
        /// <summary>
        /// Cached rendering of data; null makes the next paint with data call BuildImage.
        /// </summary>
        private Bitmap image;
        // Every change that needs new spectra counts up version; the data is current while
        // shown.Version equals it.
        private int version;
        /// <summary>
        /// Snapshot being computed; DoWork reads it on the worker thread, and it becomes shown on
        /// success.
        /// </summary>
        private SpectrogramView work;
        /// <summary>
        /// Version -1 differs from the initial version 0, so the first paint starts a computation.
        /// </summary>
        private SpectrogramView shown = new SpectrogramView { Version = -1 };
        /// <summary>
        /// Logic position of the current left press, or -1 while no drag is in progress.
        /// </summary>
        private float mouseDownPosition = -1;

        /// <summary>
        /// The view and FFT settings that a computation used.
        /// </summary>
        private class SpectrogramView
        {
            /// <summary>
            /// Start is in samples and Zoom in pixels per sample at snapshot time; OnPaint uses
            /// both to place an older picture in the present view.
            /// </summary>
            public float Start, Zoom;
            /// <summary>
            /// Columns is the client width in pixels, Step the clamped pixel step, Width the FFT
            /// length and Version the counter value the result belongs to.
            /// </summary>
            public int Columns, Step, Width, Samplerate, Version;
            public FFTFilterWindow Window;
        }

        public Spectrogram()
        {
            InitializeComponent();

            // Combined with DoubleBuffered from InitializeComponent, this draws OnPaint's
            // fill-then-overlay sequence off screen before showing it.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Selectable, so FormApp can tell from Focused that Space should play.
            SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Raised after the window type, step or width has changed and a recompute has been
        /// requested.
        /// </summary>
        public event EventHandler FFTParametersChanged;
        /// <summary>
        /// Raised only by the SpectrogramHighCutFrequency setter.
        /// </summary>
        public event EventHandler FrequencyFiltersChanged;

        #region Public properties

        [DefaultValue(null), Category("Audio"), Description("Reference to audio synchronization server.")]
        public Synchronizer Synchronizer
        {
            get { return synchronizer; }
            set
            {
                synchronizer = value;
                if (synchronizer != null)
                {
                    // View, zoom and audio events call Recompute because they need new spectra;
                    // annotation and state events only Invalidate, since they affect nothing but
                    // the overlays.
                    synchronizer.CursorPositionChanged += synchronizer_Repaint;
                    synchronizer.AudioSelectionChanged += synchronizer_Repaint;
                    synchronizer.StartViewPositionChanged += (sender, e) => Recompute();
                    synchronizer.ZoomFactorXChanged += (sender, e) => Recompute();
                    synchronizer.AudioChanged += (sender, e) => Recompute();
                    synchronizer.AudioModified += (sender, e) => Recompute();
                    synchronizer.AnnotationChanged += (sender, e) => Invalidate();
                    synchronizer.AnnotationModified += (sender, e) => Invalidate();
                    synchronizer.StateChanged += (sender, e) => Invalidate();
                }
            }
        }

        [Category("Audio")]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; ResetImage(); }
        }

        [Category("Audio")]
        public Color SpectrogramColor
        {
            get { return spectrogramColor; }
            set { spectrogramColor = value; ResetImage(); }
        }

        [Category("Audio")]
        public Color CursorColor
        {
            get { return cursorColor; }
            set { cursorColor = value; Invalidate(); }
        }

        [Category("Audio")]
        public Color BoundariesColor
        {
            get { return boundariesColor; }
            set { boundariesColor = value; Invalidate(); }
        }

        [Category("Audio")]
        public Color RullerBackColor
        {
            get { return rullerBackColor; }
            set { rullerBackColor = value; Invalidate(); }
        }

        [Category("Audio")]
        public Color RulerForeColor
        {
            get { return rulerForeColor; }
            set { rulerForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// 0..1; levels above 1 - Brightness show.
        /// </summary>
        [DefaultValue(0.7), Category("Audio")]
        public double Brightness
        {
            get { return brightness; }
            set { brightness = value; ResetImage(); }
        }

        /// <summary>
        /// 0..1; the shown levels span 1 - Contrast from background to full colour.
        /// </summary>
        [DefaultValue(0.24), Category("Audio")]
        public double Contrast
        {
            get { return contrast; }
            set { contrast = value; ResetImage(); }
        }

        [DefaultValue(0), Category("Audio")]
        public float CursorPosition
        {
            // Without a Synchronizer these getters return 0 (0.01 for zoom) and the setters do
            // nothing.
            get { return synchronizer == null ? 0f : synchronizer.CursorPosition; }
            set { synchronizer?.SetCursorPosition(this, value); }
        }

        [DefaultValue(0), Category("Audio")]
        public float SelectionStart
        {
            get { return synchronizer == null ? 0f : synchronizer.SelectionStart; }
            set { synchronizer?.SetSelection(this, value, -1f); }
        }

        [DefaultValue(0), Category("Audio")]
        public float SelectionEnd
        {
            get { return synchronizer == null ? 0f : synchronizer.SelectionEnd; }
            set { synchronizer?.SetSelection(this, -1f, value); }
        }

        [DefaultValue(0), Category("Audio")]
        public float StartViewPosition
        {
            get { return synchronizer == null ? 0f : synchronizer.StartViewPosition; }
            set { synchronizer?.SetStartViewPosition(this, value); }
        }

        /// <summary>
        /// Pixels per sample.
        /// </summary>
        [DefaultValue(0.01f), Category("Audio")]
        public float ZoomFactorX
        {
            get { return synchronizer == null ? 0.01f : synchronizer.ZoomFactorX; }
            set { synchronizer?.SetZoomFactorX(this, value); }
        }

        /// <summary>
        /// The computed spectra, one array of levels (0 = DecibelRange below full scale, 1 = full
        /// scale) per column. Setting null computes them again.
        /// </summary>
        [Browsable(false)]
        public List<double[]> Data
        {
            get { return data; }
            set
            {
                data = value;
                // Only null requests new spectra; a non-null list is drawn with the existing shown
                // view's start, zoom, step and samplerate.
                if (data == null)
                    version++;
                ResetImage();
            }
        }

        [DefaultValue(FFTFilterWindow.Hamming), Category("Audio")]
        public FFTFilterWindow FFTFilterWindow
        {
            get { return fftFilterWindow; }
            set
            {
                fftFilterWindow = value;
                Recompute();
                FFTParametersChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pixels between two computed columns.
        /// </summary>
        [DefaultValue(1), Category("Audio")]
        public int FFTWindowStep
        {
            get { return fftWindowStep; }
            set
            {
                // Its events fire even if the value is unchanged, because nothing compares it with
                // the old one.
                fftWindowStep = value;
                Recompute();
                FFTParametersChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Samples in one FFT, a power of two.
        /// </summary>
        [DefaultValue(512), Category("Audio")]
        public int FFTWindowWidth
        {
            get { return fftWindowWidth; }
            set
            {
                // FFT's bit reversal relies on this being a power of two, and the window and
                // twiddle tables are sized from it.
                fftWindowWidth = value;
                Recompute();
                FFTParametersChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// -1 shows the full frequency range.
        /// </summary>
        [DefaultValue(-1f), Category("Audio")]
        public float SpectrogramHighCutFrequency
        {
            get { return spectrogramHighCutFrequency; }
            set
            {
                // The spectra already hold every bin up to half the samplerate, so only the image
                // is rebuilt; BuildImage crops the rows.
                spectrogramHighCutFrequency = value;
                ResetImage();
                FrequencyFiltersChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [DefaultValue(false), Category("Audio")]
        public bool HighQuality
        {
            get { return highQuality; }
            // Only changes the interpolation used when the image is stretched, so no rebuild is
            // needed.
            set { highQuality = value; Invalidate(); }
        }

        #endregion

        public void ShowBrightnessContrastForm()
        {
            using (FormBrightnessContrast form = new FormBrightnessContrast(this))
            {
                form.ShowDialog(this);
            }
        }

        #region Computation

        private void Recompute()
        {
            // Once version is incremented, shown is stale; the Invalidate leads to OnPaint, which
            // starts the work, and the old picture stays visible meanwhile.
            version++;
            Invalidate();
        }

        private void ResetImage()
        {
            // Keeps data; the next paint rebuilds the bitmap with the current colours, brightness,
            // contrast and high cut.
            image?.Dispose();
            image = null;
            Invalidate();
        }

        private Audio Audio
        {
            // Null when there is no Synchronizer, DataServer or Audio.
            get { return synchronizer?.DataServer?.Audio; }
        }

        /// <summary>
        /// Starts computing the spectra of the present view, unless they are current or a
        /// computation runs; its end repaints, and the next paint starts again if the view changed
        /// meanwhile.
        /// </summary>
        private void StartComputation()
        {
            // A busy worker is left to finish; its completion calls ResetImage, whose paint comes
            // back here and starts again if version moved on meanwhile. A zero width has no
            // columns to compute.
            if (Audio == null || shown.Version == version || backgroundWorker.IsBusy || ClientSize.Width <= 0)
                return;

            // Taken on the UI thread, so the worker reads only work and its argument, never the
            // control's live properties.
            work = new SpectrogramView
            {
                Start = StartViewPosition,
                Zoom = ZoomFactorX,
                Columns = ClientSize.Width,
                Step = Math.Max(1, fftWindowStep),
                Width = fftWindowWidth,
                Window = fftFilterWindow,
                Samplerate = Audio.Samplerate,
                Version = version
            };
            backgroundWorker.RunWorkerAsync(new SpectrogramBackgroundArgument
            {
                Annotation = synchronizer.DataServer.Annotation,
                Audio = Audio,
                CultureInfo = CultureInfo.CurrentCulture
            });
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SpectrogramBackgroundArgument argument = (SpectrogramBackgroundArgument)e.Argument;
            // Gives the worker thread the UI thread's culture.
            Thread.CurrentThread.CurrentCulture = argument.CultureInfo;
            // It is safe to read work here because StartComputation never replaces it while the
            // worker is busy.
            e.Result = ComputeSpectra(argument.Audio, work);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed computation keeps the old picture until the view changes again.
            if (e.Error != null)
            {
                // Marking the failed version as shown stops the next paint from retrying it at
                // once; a later Recompute increments version and tries again.
                shown.Version = work.Version;
                return;
            }
            // data and shown change together, so OnPaint places the new levels with the view they
            // were computed for.
            data = (List<double[]>)e.Result;
            shown = work;
            ResetImage();
        }

        private static List<double[]> ComputeSpectra(Audio audio, SpectrogramView view)
        {
            int n = view.Width;
            double[] window = WindowFunction(view.Window, n);
            double windowSum = 0;
            foreach (double w in window)
                windowSum += w;
            // A full-scale sine then has the level 1 in its bin.
            double scale = 2 / windowSum / (audio.Maximum / 2.0);
            int samplesCount = audio.SamplesCount;
            // The FFT's twiddle factors e^(-2πik/n), computed once for all columns.
            double[] cos = new double[n / 2], sin = new double[n / 2];
            for (int k = 0; k < n / 2; k++)
            {
                cos[k] = Math.Cos(2 * Math.PI * k / n);
                sin[k] = -Math.Sin(2 * Math.PI * k / n);
            }

            List<double[]> spectra = new List<double[]>();
            // Reused for every column; each pass overwrites all n entries of both arrays before
            // the FFT.
            double[] re = new double[n], im = new double[n];
            // Columns are screen pixels taken view.Step apart; a width of 661 gives 661 spectra at
            // step 1 and 166 at step 4 (x = 0, 4, …, 660).
            for (int x = 0; x < view.Columns; x += view.Step)
            {
                // Takes the sample under column x and moves back half a window so the window is
                // centred on it; for example Start 1000, zoom 0.01 and x 10 give sample 2000, and
                // first is 1744 for n 512.
                int first = (int)(view.Start + x / view.Zoom) - n / 2;
                for (int i = 0; i < n; i++)
                {
                    int index = first + i;
                    // Positions before the first or after the last sample count as silence, and
                    // only channel 0 is read.
                    re[i] = index < 0 || index >= samplesCount ? 0 : audio.GetValue(index, 0) * window[i];
                    im[i] = 0;
                }
                FFT(re, im, cos, sin);

                // Bins 0..n/2 run from 0 Hz to half the samplerate; for real input the upper half
                // of the FFT mirrors them.
                double[] levels = new double[n / 2 + 1];
                for (int k = 0; k < levels.Length; k++)
                {
                    double magnitude = Math.Sqrt(re[k] * re[k] + im[k] * im[k]) * scale;
                    // Converts to dB and maps to 0..1: a magnitude of 1 gives 1, 0.01 (-40 dB)
                    // gives 0.6, and anything at or below -100 dB clamps to 0. This includes a
                    // magnitude of 0, whose log is negative infinity.
                    levels[k] = Math.Min(1, Math.Max(0, 1 + 20 * Math.Log10(magnitude) / DecibelRange));
                }
                spectra.Add(levels);
            }
            return spectra;
        }

        /// <summary>
        /// The weights of the window function over n samples.
        /// </summary>
        private static double[] WindowFunction(FFTFilterWindow type, int n)
        {
            double[] w = new double[n];
            // Dividing by n - 1 makes the window symmetric, with equal first and last weights.
            double m = n - 1;
            for (int i = 0; i < n; i++)
            {
                double c = Math.Cos(2 * Math.PI * i / m);
                switch (type)
                {
                    case FFTFilterWindow.Blackman:
                        w[i] = 0.42 - 0.5 * c + 0.08 * Math.Cos(4 * Math.PI * i / m);
                        break;
                    case FFTFilterWindow.Gauss:
                        // A Gaussian whose standard deviation is 0.4 of the half-width, with
                        // weight 1 at the centre.
                        double g = (i - m / 2) / (0.4 * m / 2);
                        w[i] = Math.Exp(-0.5 * g * g);
                        break;
                    case FFTFilterWindow.Hann:
                        w[i] = 0.5 - 0.5 * c;
                        break;
                    case FFTFilterWindow.Bartlett:
                        w[i] = 1 - Math.Abs(2 * i / m - 1);
                        break;
                    case FFTFilterWindow.BartlettHann:
                        w[i] = 0.62 - 0.48 * Math.Abs(i / m - 0.5) - 0.38 * c;
                        break;
                    case FFTFilterWindow.Triangle:
                        // Divides by n/2 rather than m/2, so the ends come out small but not zero;
                        // for n 512 the end weight is 1 - 255.5/256 ≈ 0.002.
                        w[i] = 1 - Math.Abs((i - m / 2) / (n / 2.0));
                        break;
                    default:
                        // Hamming weights, also used for any window value not listed above.
                        w[i] = 0.54 - 0.46 * c;
                        break;
                }
            }
            return w;
        }

        /// <summary>
        /// In-place radix-2 FFT; the length is a power of two.
        /// </summary>
        private static void FFT(double[] re, double[] im, double[] cos, double[] sin)
        {
            int n = re.Length;
            // Bit-reversal reordering: j is i with its bits reversed, so for n 8 index 1 (001)
            // pairs with 4 (100). Swapping only when i < j exchanges each pair once.
            for (int i = 1, j = 0; i < n; i++)
            {
                // Adds 1 to j counting from the top bit down: carried bits are cleared, then the
                // first zero bit is set.
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            // Butterfly stages of doubling length; a stage of length L uses every (n/L)th twiddle
            // factor, so the last stage, with stride 1, uses all n/2 of them.
            for (int length = 2; length <= n; length <<= 1)
            {
                int stride = n / length;
                for (int i = 0; i < n; i += length)
                {
                    for (int k = 0; k < length / 2; k++)
                    {
                        double wr = cos[k * stride], wi = sin[k * stride];
                        int a = i + k, b = i + k + length / 2;
                        // x is the second element rotated by the twiddle factor; the first slot
                        // gets the sum and the second the difference.
                        double xr = re[b] * wr - im[b] * wi, xi = re[b] * wi + im[b] * wr;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
                }
            }
        }

        /// <summary>
        /// The highest frequency shown: half the samplerate, or the high cut below it.
        /// </summary>
        private float TopFrequency(int samplerate)
        {
            // With samplerate 44100, a cut of 4000 returns 4000, while a cut of 30000 or -1
            // returns 22050.
            if (spectrogramHighCutFrequency > 0 && spectrogramHighCutFrequency < samplerate / 2f)
                return spectrogramHighCutFrequency;
            return samplerate / 2f;
        }

        /// <summary>
        /// One pixel per column and bin up to the top frequency, the highest bin in the first row;
        /// a level maps to (level - (1 - Brightness)) / (1 - Contrast) of the way from the
        /// background colour to the spectrogram colour.
        /// </summary>
        private Bitmap BuildImage()
        {
            // Every column has the same length as the first, n/2 + 1.
            int bins = data[0].Length;
            // Bin k lies at k·samplerate/(2·(bins - 1)) Hz, so with 257 bins, samplerate 16000 and
            // a 4000 Hz top there are 4000·256·2/16000 + 1 = 129 rows. The snapshot's samplerate
            // is used, not the present audio's.
            int rows = Math.Min(bins, (int)(TopFrequency(shown.Samplerate) * (bins - 1) * 2 / shown.Samplerate) + 1);
            int columns = data.Count;
            // Contrast at or above 0.99 is held at a span of 0.01, which keeps the divisor
            // positive.
            double span = Math.Max(1 - contrast, 0.01);

            int[] pixels = new int[columns * rows];
            for (int x = 0; x < columns; x++)
            {
                for (int row = 0; row < rows; row++)
                {
                    // rows - 1 - row puts the highest shown bin in row 0 and 0 Hz in the bottom
                    // row.
                    double intensity = Math.Min(1, Math.Max(0, (data[x][rows - 1 - row] - (1 - brightness)) / span));
                    // Stored row by row, in the same row order as the bitmap.
                    pixels[row * columns + x] = Color.FromArgb(
                        (int)(backgroundColor.R + (spectrogramColor.R - backgroundColor.R) * intensity),
                        (int)(backgroundColor.G + (spectrogramColor.G - backgroundColor.G) * intensity),
                        (int)(backgroundColor.B + (spectrogramColor.B - backgroundColor.B) * intensity)).ToArgb();
                }
            }

            Bitmap bitmap = new Bitmap(columns, rows, PixelFormat.Format32bppArgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, columns, rows), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            // Copies one row at a time, using the bitmap's Stride as the byte offset between rows.
            for (int row = 0; row < rows; row++)
                Marshal.Copy(pixels, row * columns, bits.Scan0 + row * bits.Stride, columns);
            bitmap.UnlockBits(bits);
            return bitmap;
        }

        #endregion

        #region Painting

        private float ScreenXToLogic(int screenX)
        {
            // Logic positions are samples; with StartViewPosition 1000 and zoom 0.01, pixel 20 is
            // sample 3000 and back again.
            return StartViewPosition + screenX / ZoomFactorX;
        }

        private int LogicXToScreen(float logicX)
        {
            return (int)((logicX - StartViewPosition) * ZoomFactorX);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Every Recompute, Resize and Data invalidation leads here; the call returns at once
            // when nothing is due.
            StartComputation();

            using (Brush brush = new SolidBrush(BackgroundColor))
                graphics.FillRectangle(brush, ClientRectangle);

            if (data != null && data.Count > 0)
            {
                if (image == null)
                    image = BuildImage();

                // The picture is placed where its view lies in the present one, so it follows a
                // scroll or zoom until the new one is ready.
                float width = data.Count * shown.Step * ZoomFactorX / shown.Zoom;
                // The width is the snapshot's columns times its step, rescaled by the zoom ratio,
                // so the picture is drawn twice as wide after zooming from 0.01 to 0.02. left is
                // the snapshot's start in present pixels and turns negative after scrolling
                // forward.
                float left = (shown.Start - StartViewPosition) * ZoomFactorX;
                // Nearest neighbour keeps stretched pixels as sharp blocks, while bilinear blends
                // neighbouring pixels.
                graphics.InterpolationMode = HighQuality ? InterpolationMode.Bilinear : InterpolationMode.NearestNeighbor;
                graphics.DrawImage(image, new RectangleF(left, 0, width, ClientSize.Height));
            }

            // The overlays are drawn after the image in this order, so the ruler ends up on top of
            // the cursor and the boundaries.
            DrawSelection(graphics);
            DrawBoundaries(graphics);
            using (Pen pen = new Pen(CursorColor))
            {
                int cursor = LogicXToScreen(CursorPosition);
                graphics.DrawLine(pen, cursor, 0, cursor, ClientSize.Height);
            }
            DrawRuler(graphics);

            base.OnPaint(e);
        }

        private void DrawSelection(Graphics graphics)
        {
            // Draws nothing when either end is -1 or the selection has zero length.
            if (synchronizer == null || SelectionStart == -1f || SelectionEnd == -1f || SelectionStart == SelectionEnd)
                return;

            int start = LogicXToScreen(Math.Min(SelectionStart, SelectionEnd));
            int end = LogicXToScreen(Math.Max(SelectionStart, SelectionEnd));
            // The cursor colour at alpha 64 leaves the spectrogram visible under the selection.
            using (Brush brush = new SolidBrush(Color.FromArgb(64, CursorColor)))
                graphics.FillRectangle(brush, start, 0, end - start, ClientSize.Height);
        }

        private void DrawBoundaries(Graphics graphics)
        {
            Annotation annotation = synchronizer?.DataServer?.Annotation;
            if (annotation == null)
                return;

            using (Pen pen = new Pen(BoundariesColor))
            {
                foreach (LayerObject layer in annotation.Layers)
                {
                    // Skips layers that are closed or not marked for the spectrogram.
                    if (!layer.ShowOnSpectrogram || layer.IsClosed)
                        continue;
                    foreach (SegmentObject segment in layer.Segments)
                    {
                        foreach (float boundary in new[] { segment.Start, segment.End })
                        {
                            int x = LogicXToScreen(boundary);
                            // Boundaries outside the client width are not drawn.
                            if (x >= 0 && x < ClientSize.Width)
                                graphics.DrawLine(pen, x, 0, x, ClientSize.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The frequency scale at the left edge, a mark at least every 20 pixels.
        /// </summary>
        private void DrawRuler(Graphics graphics)
        {
            if (Audio == null)
                return;

            float top = TopFrequency(Audio.Samplerate);
            int height = ClientSize.Height;
            // Starts at 1 kHz and doubles until the marks are at least 20 pixels apart; with
            // height 124 and a top of 22050 Hz, steps of 1000 and 2000 give 5.6 and 11.2 pixels,
            // so 4000 is chosen and marks appear at 4, 8, 12, 16 and 20 kHz.
            float step = 1000;
            while (step * height / top < 20)
                step *= 2;

            using (Brush back = new SolidBrush(RullerBackColor))
            using (Brush fore = new SolidBrush(RulerForeColor))
            using (Pen pen = new Pen(RulerForeColor))
            {
                for (float frequency = step; frequency < top; frequency += step)
                {
                    // Measured from the bottom edge, so 0 Hz is at the bottom and the top
                    // frequency at y 0, as in the image.
                    float y = height - frequency * height / top;
                    // 4000 is labelled "4 kHz" and 1500 "1.5 kHz", using the current culture's
                    // decimal separator.
                    string text = (frequency / 1000).ToString("0.#") + " kHz";
                    SizeF size = graphics.MeasureString(text, SystemFonts.DefaultFont);
                    graphics.DrawLine(pen, 0, y, 4, y);
                    graphics.FillRectangle(back, 5, y - size.Height / 2, size.Width, size.Height);
                    graphics.DrawString(text, SystemFonts.DefaultFont, fore, 5, y - size.Height / 2);
                }
            }
        }

        #endregion

        #region Events

        private void synchronizer_Repaint(object sender, AudioEventArgs e)
        {
            // Skips events whose sender is this control; the mouse handlers invalidate after their
            // own changes.
            if (sender != this)
                Invalidate();
        }

        private void Spectrogram_Resize(object sender, EventArgs e)
        {
            // A new width changes the column count, so the spectra are computed again.
            Recompute();
        }

        /// <summary>
        /// Pressing starts a selection at the pointer, dragging extends it and releasing puts the
        /// cursor there, as in the waveform.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (synchronizer == null || e.Button != MouseButtons.Left)
                return;

            // The press point becomes both ends, a zero-length selection that DrawSelection skips
            // until a drag widens it.
            mouseDownPosition = ScreenXToLogic(e.X);
            synchronizer.SetSelection(this, mouseDownPosition, mouseDownPosition);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // -1 means no left press is active, so moving the mouse without one changes nothing.
            if (synchronizer == null || mouseDownPosition == -1)
                return;

            float position = ScreenXToLogic(e.X);
            // Min and max keep the start before the end when dragging to the left of the press
            // point.
            synchronizer.SetSelection(this, Math.Min(mouseDownPosition, position), Math.Max(mouseDownPosition, position));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (synchronizer == null || mouseDownPosition == -1)
                return;

            // Cleared first, so later moves stop extending the selection; the selection made by
            // the drag stays.
            mouseDownPosition = -1;
            synchronizer.SetCursorPosition(this, ScreenXToLogic(e.X));
            Invalidate();
        }

        #endregion
    }
}
