/*
 * Draws an audio waveform as a Windows Forms control in one of two modes: Editor, with a time
 * ruler, a selection, boundary lines and a mouse readout, or Navigator, with a draggable
 * view-window overlay that shows the synchronizer's own start and zoom. Cursor, view start, zoom
 * and selection live in a shared Synchronizer. The public properties read from it and write
 * through its Set methods with this control as sender. The synchronizer_* handlers ignore events
 * from that sender and otherwise repaint. OnPaint stacks the layers in a fixed order, mapping
 * between screen pixels and sample indexes through ScreenXToLogic and LogicXToScreen. Mouse drags
 * are boolean flags that OnMouseDown sets, OnMouseMove acts on and OnMouseUp clears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    public class Waveform : UserControl
    {
        /// <summary>
        /// Appearance colors are plain fields. Their property setters below do not call Invalidate,
        /// so a changed color only shows on the next repaint.
        /// </summary>
        private Color backgroundColor = Color.White;
        private Color waveformColor = Color.Gray;
        private Color waveformColorInViewWindow = Color.LightGray;
        private Color cursorColor = SystemColors.Highlight;
        private Color viewWindowColorLight = Color.White;
        private Color viewWindowColorDark = Color.DarkGray;
        private Color rullerBackColor = Color.FromArgb(67, 67, 67);
        private Color rulerForeColor = Color.FromArgb(167, 167, 167);
        private Color rullerBackColorInactive = Color.White;
        private Color boundariesColor = SystemColors.Highlight;
        /// <summary>
        /// Read only by Waveform_MouseWheel. When false, wheel events neither zoom nor repaint.
        /// </summary>
        private bool mouseWheelEnabled = true;
        private WaveformMode waveformMode;
        /// <summary>
        /// Upper bound on how many samples DrawWaveform reads per screen column when zoomed out.
        /// The read step is samples-per-pixel divided by this value. A larger value means more
        /// reads per column and a finer envelope.
        /// </summary>
        private int samplesPerPixel = 50;
        /// <summary>
        /// When true, ZoomFactorX fits the whole audio into the control's width and
        /// StartViewPosition reads as 0, whatever the synchronizer holds.
        /// </summary>
        private bool zoomToFullWave;
        /// <summary>
        /// Last pointer location in client pixels, stored by OnMouseMove. Used by the ruler hit
        /// test and by the red mouse line and readout.
        /// </summary>
        private Point screenMousePosition = new Point(0, 0);
        private Synchronizer synchronizer;
        private bool highQuality;
        private bool isMouseOverControl;
        /// <summary>
        /// Pixel offset added in LogicXToScreen and subtracted in ScreenXToLogic, and excluded at
        /// both edges of the ruler hit test.
        /// </summary>
        private int screenleftMargin;
        /// <summary>
        /// Drag flags. OnMouseDown sets them, OnMouseMove decides what the pointer does from them,
        /// and OnMouseUp clears every one of them.
        /// </summary>
        private bool isDraggingViewWindow;
        private bool isDraggingViewWindowStart;
        private bool isDraggingViewWindowEnd;
        private bool isDraggingSelection;
        private bool isDraggingSelectionStart;
        private bool isDraggingSelectionEnd;
        private bool isDragging;
        /// <summary>
        /// Distance in samples between the grabbed point and the synchronizer's view start. Moving
        /// the view window keeps this gap constant under the pointer.
        /// </summary>
        private float draggingViewWindowMouseOffset;
        /// <summary>
        /// Sample index under the pointer when a ruler drag began. OnMouseMove solves for the view
        /// start that puts the pointer back over it.
        /// </summary>
        private float draggingMouseOffset;
        /// <summary>
        /// Records that OnMouseDown stopped playback, so that OnMouseUp in Editor mode can restart
        /// it. Cleared on every mouse-up.
        /// </summary>
        private bool wasPlaying;
        /// <summary>
        /// Set by OnMouseDown. OnMouseUp ignores a release that has no matching press on this
        /// control.
        /// </summary>
        private bool wasMouseDown;

        public Waveform()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Double buffering avoids flicker, because OnPaint redraws the whole client area on
            // every Invalidate.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardClick, true);
            // Selectable lets the control take focus. DrawRuler switches to the inactive ruler
            // color whenever Focused is false.
            SetStyle(ControlStyles.Selectable, true);

            // The wheel handler zooms through the synchronizer, so every view sharing it follows
            // the new zoom.
            MouseWheel += Waveform_MouseWheel;
        }

        #region Public properties

        [Category("Audio"), Description("Enables or disables mouse wheel. ")]
        public bool MouseWheelEnabled
        {
            get { return mouseWheelEnabled; }
            set { mouseWheelEnabled = value; }
        }

        /// <summary>
        /// Navigator hides the ruler (height 0) and draws the view window. Editor shows the ruler,
        /// the selection markers and the mouse readout.
        /// </summary>
        [DefaultValue(WaveformMode.Navigator), Category("Audio"), Description("Waveform working mode. ")]
        public WaveformMode WaveformMode
        {
            get { return waveformMode; }
            set { waveformMode = value; }
        }

        /// <summary>
        /// Used as a divisor in DrawWaveform and DrawSlowWaveform.
        /// </summary>
        [DefaultValue(50), Category("Audio"),
         Description(
             "Gets or sets how many samples per each pixel are analized to show waveform on screen.")]
        public int SamplesPerPixel
        {
            get { return samplesPerPixel; }
            set { samplesPerPixel = value; }
        }

        /// <summary>
        /// Without a synchronizer the getter returns 0 and the setter does nothing. Otherwise the
        /// value is stored in the synchronizer with this control as sender.
        /// </summary>
        [DefaultValue(0), Category("Audio"), Description("Gets or sets cursor position.")]
        public float CursorPosition
        {
            get
            {
                if (synchronizer == null)
                {
                    return 0f;
                }
                else
                {
                    return synchronizer.CursorPosition;
                }
            }
            set
            {
                if (synchronizer == null)
                {
                    return;
                }
                synchronizer.SetCursorPosition(this, value);
            }
        }

        /// <summary>
        /// In ZoomToFullWave the getter always returns 0 so the whole audio is shown, but the
        /// setter still writes to the synchronizer and so moves every other view.
        /// </summary>
        [DefaultValue(0), Category("Audio"), Description("Gets or sets view window start position.")]
        public float StartViewPosition
        {
            get
            {
                if (synchronizer == null || ZoomToFullWave)
                {
                    return 0f;
                }
                else
                {
                    return synchronizer.StartViewPosition;
                }
            }
            set
            {
                if (synchronizer == null)
                {
                    return;
                }
                synchronizer.SetStartViewPosition(this, value);
            }
        }

        /// <summary>
        /// Pixels per sample, so 1 / ZoomFactorX is samples per pixel. In ZoomToFullWave with Width
        /// 600 and 480000 samples it is 0.00125, which is 800 samples per pixel. Without a
        /// synchronizer it reads 0.01 and writes are dropped.
        /// </summary>
        [DefaultValue(0.01f), Category("Audio"), Description("Gets or sets zoom factor for sample axis.")]
        public float ZoomFactorX
        {
            get
            {
                if (synchronizer == null)
                {
                    return 0.01f;
                }
                if (zoomToFullWave && SamplesCount > 0)
                {
                    return (float)Width / SamplesCount;
                }
                else
                {
                    return synchronizer.ZoomFactorX;
                }
            }
            set
            {
                if (synchronizer == null)
                {
                    return;
                }
                synchronizer.SetZoomFactorX(this, value);
            }
        }

        /// <summary>
        /// The setter passes -1 for the end so that only the start is given. SelectionEnd does the
        /// reverse.
        /// </summary>
        [DefaultValue(0), Category("Audio"), Description("Gets or sets selection start.")]
        public float SelectionStart
        {
            get
            {
                if (synchronizer == null)
                {
                    return 0f;
                }
                else
                {
                    return synchronizer.SelectionStart;
                }
            }
            set
            {
                if (synchronizer == null)
                {
                    return;
                }
                synchronizer.SetSelection(this, value, -1f);
            }
        }

        [DefaultValue(0), Category("Audio"), Description("Gets or sets selection end.")]
        public float SelectionEnd
        {
            get
            {
                if (synchronizer == null)
                {
                    return 0f;
                }
                else
                {
                    return synchronizer.SelectionEnd;
                }
            }
            set
            {
                if (synchronizer == null)
                {
                    return;
                }
                synchronizer.SetSelection(this, -1f, value);
            }
        }

        /// <summary>
        /// Affects only how this control reads ZoomFactorX and StartViewPosition. Nothing is
        /// written to the synchronizer.
        /// </summary>
        [DefaultValue(false), Category("Audio")]
        public bool ZoomToFullWave
        {
            get { return zoomToFullWave; }
            set { zoomToFullWave = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the waveform.")]
        public Color WaveformColor
        {
            get { return waveformColor; }
            set { waveformColor = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the waveform in view window.")]
        public Color WaveformColorInViewWindow
        {
            get { return waveformColorInViewWindow; }
            set { waveformColorInViewWindow = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the background.")]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the inactive ruller background.")]
        public Color RullerBackColorInactive
        {
            get { return rullerBackColorInactive; }
            set { rullerBackColorInactive = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the cursor.")]
        public Color CursorColor
        {
            get { return cursorColor; }
            set { cursorColor = value; }
        }

        [Category("Audio"), Description("Gets or sets light color of the view window.")]
        public Color ViewWindowColorLight
        {
            get { return viewWindowColorLight; }
            set { viewWindowColorLight = value; }
        }

        [Category("Audio"), Description("Gets or sets dark color of the view window.")]
        public Color ViewWindowColorDark
        {
            get { return viewWindowColorDark; }
            set { viewWindowColorDark = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the ruler background.")]
        public Color RullerBackColor
        {
            get { return rullerBackColor; }
            set { rullerBackColor = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the ruler foreground.")]
        public Color RulerForeColor
        {
            get { return rulerForeColor; }
            set { rulerForeColor = value; }
        }

        [Category("Audio"), Description("Gets or sets color of the boundaries.")]
        public Color BoundariesColor
        {
            get { return boundariesColor; }
            set { boundariesColor = value; }
        }

        /// <summary>
        /// The visible span is half-open, from StartViewPosition up to but not including
        /// StartViewPosition + VisibleSamplesCount. A cursor exactly at the right edge counts as
        /// hidden.
        /// </summary>
        [Category("Audio"), Description("Returns true if cursor is visible on the screen.")]
        public bool IsCursorVisible
        {
            get
            {
                if (CursorPosition < StartViewPosition || CursorPosition >= StartViewPosition + VisibleSamplesCount)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Assigning a synchronizer subscribes all nine handlers on it, and each handler ends in a
        /// repaint. Assigning null only clears the field.
        /// </summary>
        [DefaultValue(null), Category("Audio"), Description("Reference to audio synchronization server.")]
        public Synchronizer Synchronizer
        {
            get { return synchronizer; }
            set
            {
                synchronizer = value;

                if (synchronizer != null)
                {
                    synchronizer.CursorPositionChanged += synchronizer_CursorPositionChanged;
                    synchronizer.StartViewPositionChanged += synchronizer_StartViewPositionChanged;
                    synchronizer.ZoomFactorXChanged += synchronizer_ZoomFactorXChanged;
                    synchronizer.AudioChanged += synchronizer_AudioChanged;
                    synchronizer.AudioModified += synchronizer_AudioModified;
                    synchronizer.AudioSelectionChanged += synchronizer_AudioSelectionChanged;
                    synchronizer.AnnotationBordersChanged += synchronizer_AnnotationBordersChanged;
                    synchronizer.AnnotationModified += synchronizer_AnnotationModified;
                    synchronizer.StateChanged += synchronizer_StateChanged;
                }
            }
        }

        /// <summary>
        /// Returns 0 when there is no synchronizer or data server. ZoomFactorX relies on this to
        /// skip the full-wave division.
        /// </summary>
        [DefaultValue(0), Category("Audio"), Description("Gets total samples count in wave.")]
        public int SamplesCount
        {
            get
            {
                if (synchronizer == null || (this.Synchronizer.DataServer == null))
                {
                    return 0;
                }
                else
                {
                    return this.Synchronizer.DataServer.Audio.SamplesCount;
                }
            }
        }

        /// <summary>
        /// Unlike the color properties, changing this repaints at once, because OnPaint picks the
        /// rendering hints from it.
        /// </summary>
        [DefaultValue(0), Category("Audio"), Description("Gets or set if high quality drawing mode is enabled.")]
        public bool HighQuality
        {
            get { return highQuality; }
            set
            {
                highQuality = value;
                Invalidate();
            }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Every vertical mapping offsets by this value. In Navigator it is 0, so the waveform uses
        /// the full height and no ruler is drawn.
        /// </summary>
        private int ScreenRullerHeight
        {
            get
            {
                if (WaveformMode == WaveformMode.Navigator)
                {
                    return 0;
                }
                else
                {
                    return 20;
                }
            }
        }

        /// <summary>
        /// Uses strict bounds from 0 to the ruler height. In Navigator the height is 0, so this is
        /// never true and ruler dragging cannot start there.
        /// </summary>
        private bool IsMouseOverRuller
        {
            get
            {
                return screenMousePosition.X > screenleftMargin && screenMousePosition.X < Width - screenleftMargin
                       && screenMousePosition.Y > 0 && screenMousePosition.Y < ScreenRullerHeight;
            }
        }

        #endregion

        #region Public methods

        #region Scroll functions

        /// <summary>
        /// Scrolls the shared view so the cursor becomes visible, then repaints. It does nothing if
        /// the cursor is already visible.
        /// </summary>
        public void GoToCursor()
        {
            if (IsCursorVisible || synchronizer == null)
            {
                return;
            }

            // During playback the cursor jumps to the left edge, so the view pages forward with
            // it.
            if (Synchronizer.DataServer.Audio.IsPlaying)
            {
                StartViewPosition = CursorPosition;
            }
            else
            {
                // Stopped case: try to centre the cursor. With 1000 visible samples and the cursor
                // at 5000, the new start is 4500.
                float newStartPosition = CursorPosition - VisibleSamplesCount / 2;
                float newEndPosition = CursorPosition + VisibleSamplesCount / 2;
                // Near the start the view clamps to 0. With the cursor at 300 the start would be
                // -200, so it becomes 0.
                if (newStartPosition < 0f)
                {
                    StartViewPosition = 0f;
                }
                else if (newEndPosition > (SamplesCount - 1))
                {
                    // Near the end the view is aligned so its right edge meets the audio end. With
                    // 10000 samples, 1000 visible and the cursor at 9800, the end would be 10300,
                    // so the start becomes 9000.
                    newStartPosition = SamplesCount - VisibleSamplesCount;
                    if (newStartPosition < 0f)
                    {
                        StartViewPosition = 0f;
                    }
                    else
                    {
                        StartViewPosition = newStartPosition;
                    }
                }
                else
                {
                    StartViewPosition = newStartPosition;
                }
            }
            Invalidate();
        }

        #endregion

        #endregion

        #region Private functions

        #region Waveform valus calculation functions

        /// <summary>
        /// Reads one sample of channel 0. Returns 0 without a synchronizer and -1 for any index
        /// outside 0 to SamplesCount - 1. The drawing loops rely on this instead of clamping, so
        /// positions past the end plot as -1.
        /// </summary>
        private int GetValue(int samples)
        {
            if (Synchronizer == null)
            {
                return 0;
            }
            if (samples >= Synchronizer.DataServer.Audio.SamplesCount || samples < 0)
            {
                return -1;
            }

            else
            {
                return Synchronizer.DataServer.Audio.GetValue(samples, 0);
            }
        }

        /// <summary>
        /// Samples spanned by the client width at the current zoom, truncated. At width 600 and
        /// zoom 0.01 this is 60000.
        /// </summary>
        private int VisibleSamplesCount
        {
            get { return (int)(ScreenXToLogic(ClientSize.Width) - StartViewPosition); }
        }

        #endregion

        #region Screen to logic coordinates transfer functions

        /// <summary>
        /// Inverse of LogicXToScreen. Remove the margin, divide by pixels per sample and add the
        /// view start. At start 1000 and zoom 0.01, pixel 5 maps to sample 1500 when the margin is
        /// 0.
        /// </summary>
        private float ScreenXToLogic(int screenX)
        {
            return StartViewPosition + ((float)(screenX - screenleftMargin) / ZoomFactorX);
        }

        /// <summary>
        /// Truncates to whole pixels. Sample 1500 at start 1000 and zoom 0.01 gives 5 plus the
        /// margin. Samples before the view start give negative x.
        /// </summary>
        private int LogicXToScreen(float logicX)
        {
            return (int)((logicX - StartViewPosition) * ZoomFactorX) + screenleftMargin;
        }

        #endregion

        #region View window related functions

        /// <summary>
        /// The region the synchronizer's own view covers, expressed in this control's coordinates.
        /// It spans the full height below the ruler.
        /// </summary>
        private RectangleF ViewWindowRectangle
        {
            get
            {
                if (synchronizer == null)
                {
                    return new Rectangle(0, 0, 0, 0);
                }
                // Converts this control's width into samples using the synchronizer's zoom, not
                // this control's. At width 600 and synchronizer zoom 0.1 that is 6000 samples.
                float viewWindowWidthLogic = (float)(ClientSize.Width / Synchronizer.ZoomFactorX);
                // Rescales those samples by this control's zoom. In full-wave mode at 0.001 pixels
                // per sample, 6000 samples become a 6-pixel-wide window.
                float viewWindowWidthScreen = viewWindowWidthLogic * ZoomFactorX;
                return new RectangleF(LogicXToScreen(Synchronizer.StartViewPosition),
                    ScreenRullerHeight, viewWindowWidthScreen,
                    ClientSize.Height - ScreenRullerHeight);
            }
        }

        #region Mouse detection functions

        /// <summary>
        /// Strict containment, so the border pixels of the window do not count as inside.
        /// </summary>
        private bool IsMouseOverViewWindow(Point mousePoint)
        {
            RectangleF viewWindow = ViewWindowRectangle;
            if (viewWindow.IsEmpty)
            {
                return false;
            }

            if (mousePoint.X > viewWindow.Left && mousePoint.X < viewWindow.Right
               && mousePoint.Y > viewWindow.Top && mousePoint.Y < viewWindow.Bottom)
                return true;
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The start handle is a 14-pixel band centred on the left edge, from 7 pixels before it to
        /// 7 pixels after.
        /// </summary>
        private bool IsMouseOverViewWindowStart(Point mousePoint)
        {
            RectangleF viewWindow = ViewWindowRectangle;
            if (viewWindow.IsEmpty)
            {
                return false;
            }

            if (mousePoint.X > (viewWindow.Left - 7) && mousePoint.X < (viewWindow.Left + 7)
               && mousePoint.Y > viewWindow.Top && mousePoint.Y < viewWindow.Bottom)
                return true;
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same 14-pixel band as the start handle, centred on the right edge.
        /// </summary>
        private bool IsMouseOverViewWindowEnd(Point mousePoint)
        {
            RectangleF viewWindow = ViewWindowRectangle;
            if (viewWindow.IsEmpty)
            {
                return false;
            }

            if ((mousePoint.X > (viewWindow.Right - 7) && mousePoint.X < (viewWindow.Right + 7))
                && (mousePoint.Y > viewWindow.Top && mousePoint.Y < viewWindow.Bottom))
                return true;
            else
            {
                return false;
            }
        }

        #endregion

        #endregion

        #region Painting functions

        /// <summary>
        /// Painting order decides what covers what. The selection, boundaries, cursor and mouse
        /// line sit over the waveform, the view window over those, and the ruler last over the top
        /// strip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // High quality turns on anti-aliasing and compositing quality. Otherwise the fastest
            // modes are used, which matters because the waveform is drawn as many short lines.
            if (HighQuality)
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.Default;
            }
            else
            {
                graphics.CompositingQuality = CompositingQuality.HighSpeed;
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            }

            // Only DrawWaveform is painted. The Nice, Fast and Slow variants below are separate
            // ways to plot the same data.
            DrawBackground(graphics);
            DrawWaveform(graphics);
            DrawSelection(graphics);
            DrawLayersInfo(graphics);
            DrawCursorPosition(graphics);
            DrawMousePosition(graphics);
            DrawViewWindow(graphics);
            DrawRuler(graphics);

            base.OnPaint(e);
        }

        /// <summary>
        /// Fills the client area, then draws a dashed line at the vertical middle of the area below
        /// the ruler, where a zero sample plots.
        /// </summary>
        private void DrawBackground(Graphics g)
        {
            Brush brush = new SolidBrush(BackgroundColor);
            g.FillRectangle(brush, ClientRectangle);
            brush.Dispose();

            // draw central line
            using (Pen pen = new Pen(Color.FromArgb(120, 120, 120), 1))
            {
                pen.DashStyle = DashStyle.Dash;
                pen.DashPattern = new float[] { 2, 4 };
                g.DrawLine(pen, 0, ScreenRullerHeight + ((Height - ScreenRullerHeight) / 2),
                   ClientSize.Width, ScreenRullerHeight + ((ClientSize.Height - ScreenRullerHeight) / 2));
                pen.Dispose();
            }
        }

        /// <summary>
        /// Navigator only. Skipped when there is no synchronizer, because the rectangle is then
        /// zero-size.
        /// </summary>
        private void DrawViewWindow(Graphics g)
        {
            if (WaveformMode == WaveformMode.Editor || ViewWindowRectangle.IsEmpty)
            {
                return;
            }

            RectangleF windowRectangle = ViewWindowRectangle;

            // One pixel shorter and two wider, so the right and bottom border lines fall inside
            // the visible area.
            windowRectangle.Height -= 1;
            windowRectangle.Width += 2;

            // Keeps the window at least 11 px wide, centred on the real window. A real width of 4
            // at x 100 gives a decrease of 7, so x becomes 96.5 and the width 11.
            if (windowRectangle.Width < 11)
            {
                float decrease = 11 - ViewWindowRectangle.Width;
                windowRectangle.X = ViewWindowRectangle.X - (decrease / 2);
                windowRectangle.Width = 11;
            }

            // Vertical gradient, because 90 degrees runs from top to bottom. Both colors use alpha
            // 120 so the waveform shows through.
            LinearGradientBrush brush = new LinearGradientBrush(windowRectangle,
                Color.FromArgb(120, ViewWindowColorLight),
                Color.FromArgb(120, ViewWindowColorDark), 90f);
            g.FillRectangle(brush, windowRectangle);
            brush.Dispose();

            Pen lightPen = SystemPens.ButtonHighlight, darkPen = SystemPens.ButtonShadow;
            if (isMouseOverControl)
            {
                lightPen = SystemPens.ButtonHighlight;
                darkPen = SystemPens.ButtonShadow;
            }

            // Light top and left edges with dark right and bottom edges give a raised look.
            g.DrawLine(lightPen, windowRectangle.Left, windowRectangle.Top,
               windowRectangle.Right, windowRectangle.Top);
            g.DrawLine(lightPen, windowRectangle.Left, windowRectangle.Top,
               windowRectangle.Left, windowRectangle.Bottom);
            g.DrawLine(darkPen, windowRectangle.Right, windowRectangle.Top,
               windowRectangle.Right, windowRectangle.Bottom);
            g.DrawLine(darkPen, windowRectangle.Left, windowRectangle.Bottom,
               windowRectangle.Right, windowRectangle.Bottom);
            g.DrawLine(SystemPens.Control, windowRectangle.Left + 3, windowRectangle.Top + 3,
               windowRectangle.Left + 3, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.ControlDark, windowRectangle.Left + 4, windowRectangle.Top + 3,
               windowRectangle.Left + 4, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.Control, windowRectangle.Left + 5, windowRectangle.Top + 3,
               windowRectangle.Left + 5, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.ControlDark, windowRectangle.Left + 6, windowRectangle.Top + 3,
               windowRectangle.Left + 6, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.Control, windowRectangle.Right - 3, windowRectangle.Top + 3,
               windowRectangle.Right - 3, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.ControlDark, windowRectangle.Right - 4, windowRectangle.Top + 3,
               windowRectangle.Right - 4, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.Control, windowRectangle.Right - 5, windowRectangle.Top + 3,
               windowRectangle.Right - 5, windowRectangle.Bottom - 3);
            g.DrawLine(SystemPens.ControlDark, windowRectangle.Right - 6, windowRectangle.Top + 3,
               windowRectangle.Right - 6, windowRectangle.Bottom - 3);
        }

        /// <summary>
        /// Plots two polylines, one through each column's minima and one through its maxima, across
        /// the control's Width. Each column reads the 20 samples from 10 before to 9 after its
        /// position.
        /// </summary>
        private void DrawNiceWaveform(Graphics g)
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null ||
                this.Synchronizer.DataServer.Audio == null)
            {
                return;
            }

            // Vertical scale. The full sample range Maximum maps onto the drawing height below the
            // ruler.
            float screenVerticalMagnifyingFactor = (ClientSize.Height - ScreenRullerHeight)
               / (float)Synchronizer.DataServer.Audio.Maximum;

            float prevValue = GetValue(0);
            int allowedAudioMaximum = Synchronizer.DataServer.Audio.Maximum / 2;
            float prevLogicPosition = 0;
            float prevScreenY = -prevValue + allowedAudioMaximum;
            float prevLogicPosition2 = 0;
            float prevScreenY2 = -prevValue + allowedAudioMaximum;
            float amplification = 8;


            // draw waveform
            Color waveformColor = WaveformColor;
            if (WaveformMode == WaveformMode.Navigator)
            {
                waveformColor = Color.FromArgb(50, WaveformColor);
            }
            Pen pen = new Pen(waveformColor, .5f);
            for (int i = 0; i < Width; i++)
            {
                float logicPosition = ScreenXToLogic(i);
                float minValue = 0, maxValue = 0;

                // Min and max start at 0, so a column whose samples are all positive still has a
                // minimum of 0, and one with all negative samples a maximum of 0.
                for (int j = -10; j < 10; j++)
                {
                    int logicPos = (int)logicPosition + j;
                    if (logicPos < 0)
                    {
                        logicPos = 0;
                    }
                    if (logicPos > SamplesCount - 1)
                    {
                        logicPos = SamplesCount;
                    }
                    prevValue = GetValue(logicPos);
                    if (prevValue > maxValue)
                    {
                        maxValue = prevValue;
                    }
                    if (prevValue < minValue)
                    {
                        minValue = prevValue;
                    }
                }

                // Navigator boosts amplitude eightfold. Editor boosts sixfold only when the
                // synchronizer's Magnify is on.
                if (WaveformMode == WaveformMode.Navigator)
                {
                    minValue *= amplification;
                    maxValue *= amplification;
                }
                else if (Synchronizer.Magnify)
                {
                    minValue *= 6;
                    maxValue *= 6;
                }

                float screenY1, screenY2;
                // Flips the sign and shifts by half of Maximum, so 0 lands mid-height and
                // +Maximum/2 at the top. With Maximum 65536 a zero sample gives 32768, which is
                // half the scaled height.
                screenY1 = -minValue + allowedAudioMaximum;
                screenY2 = -maxValue + allowedAudioMaximum;

                // Each column is joined to the previous one. Both polylines start from sample 0's
                // value at logic position 0.
                g.DrawLine(pen,
                          LogicXToScreen(prevLogicPosition), prevScreenY * screenVerticalMagnifyingFactor
                          + ScreenRullerHeight, LogicXToScreen(logicPosition),
                          screenY1 * screenVerticalMagnifyingFactor + ScreenRullerHeight);
                g.DrawLine(pen,
                          LogicXToScreen(prevLogicPosition2), prevScreenY2 * screenVerticalMagnifyingFactor
                          + ScreenRullerHeight, LogicXToScreen(logicPosition),
                          screenY2 * screenVerticalMagnifyingFactor + ScreenRullerHeight);

                prevLogicPosition = logicPosition;
                prevScreenY = screenY1;
                prevLogicPosition2 = logicPosition;
                prevScreenY2 = screenY2;
            }
            pen.Dispose();
        }

        /// <summary>
        /// The painter OnPaint uses. It picks a per-column min/max envelope when zoomed out and a
        /// sample-by-sample line when zoomed in. In Navigator, columns inside the view window use
        /// the in-window pen.
        /// </summary>
        private void DrawWaveform(Graphics g)
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null ||
                this.Synchronizer.DataServer.Audio == null)
            {
                return;
            }

            int allowedAudioMaximum = Synchronizer.DataServer.Audio.Maximum / 2;
            float screenVerticalMagnifyingFactor = (ClientSize.Height - ScreenRullerHeight)
               / (float)Synchronizer.DataServer.Audio.Maximum;

            float amplificationViewWindow = 4;
            float amplification = 6;

            // draw waveform
            Color waveformColor = WaveformColor;
            Color waveformColorInWindow = Color.FromArgb(220, WaveformColorInViewWindow);
            if (WaveformMode == WaveformMode.Navigator)
            {
                waveformColor = Color.FromArgb(150, WaveformColor);
            }
            Pen pen = null;
            Pen penWaveform = new Pen(waveformColor, .5f);
            Pen penWaveformInWindow = new Pen(waveformColorInWindow, .5f);

            // Samples per screen pixel, truncated. A zoom of 0.001 gives 1000, and a zoom of 0.5
            // gives 2, which selects the line branch below.
            int logicPixels = (int)(1 / ZoomFactorX);
            // if more than 5 logic pixels per screen pixel, then draw lines rather than dots
            // in editor
            if (logicPixels > 5)
            {
                PointF lastPoint1 = new PointF(LogicXToScreen(Synchronizer.StartViewPosition) - 1, ClientSize.Height / 2 + ScreenRullerHeight);
                PointF lastPoint2 = new PointF(LogicXToScreen(Synchronizer.StartViewPosition) - 1, ClientSize.Height / 2 + ScreenRullerHeight);
                // Reads a bounded number of samples per column. With 1000 samples per pixel and
                // SamplesPerPixel 50 the step is 20, so 50 reads per column. With 10 samples per
                // pixel the step rounds to 0 and is raised to 1.
                int step = logicPixels / SamplesPerPixel;
                if (step == 0)
                {
                    step = 1;
                }

                for (int screenX = 0; screenX < ClientSize.Width; screenX++)
                {
                    int startLogic = (int)ScreenXToLogic(screenX);
                    // Seeded with the opposite extremes so the first sample read replaces both.
                    double minValue = allowedAudioMaximum, maxValue = -allowedAudioMaximum;
                    for (int add = 0; add < logicPixels; add += step)
                    {
                        int index = startLogic + add;
                        double value = GetValue(index);
                        minValue = Math.Min(minValue, value);
                        maxValue = Math.Max(maxValue, value);
                    }

                    pen = penWaveform;
                    // Strictly inside the view window's left and right edges, the column uses the
                    // paler in-window pen.
                    if (WaveformMode == WaveformMode.Navigator)
                    {
                        if (screenX > ViewWindowRectangle.Left)
                        {
                            if (screenX < ViewWindowRectangle.Right)
                            {
                                pen = penWaveformInWindow;
                            }
                        }
                    }

                    // In this branch the Magnify boost applies in both modes. The amplitude
                    // factors used in the sample-by-sample branch are not applied here.
                    if (Synchronizer.Magnify)
                    {
                        minValue *= 6;
                        maxValue *= 6;
                    }

                    // y1 comes from the maximum, so it is the upper end of the column. The extra
                    // 0.1 keeps y1 and y2 apart when min equals max, so a flat column still has
                    // length.
                    float y1 = (float)((-maxValue + allowedAudioMaximum) * screenVerticalMagnifyingFactor
                       + ScreenRullerHeight + .1f);
                    float y2 = (float)((-minValue + allowedAudioMaximum) * screenVerticalMagnifyingFactor
                       + ScreenRullerHeight);

                    g.DrawLine(pen, screenX, y1, screenX, y2);
                    // Editor also joins each column's top and bottom to the previous column's,
                    // turning the separate bars into a filled outline.
                    if (WaveformMode == WaveformMode.Editor)
                    {
                        g.DrawLine(pen, lastPoint1.X, lastPoint1.Y, screenX, y1);
                        g.DrawLine(pen, lastPoint2.X, lastPoint2.Y, screenX, y2);

                        lastPoint1 = new PointF(screenX, y1);
                        lastPoint2 = new PointF(screenX, y2);
                    }
                }
            }
            else
            {
                // less than 5 logic pixels per screen pixel, draw dots
                PointF lastPoint = new PointF(LogicXToScreen(Synchronizer.StartViewPosition) - 1, ClientSize.Height / 2 + ScreenRullerHeight);
                // Walks every sample in the synchronizer's view span, not this control's, and
                // joins each to the previous point.
                for (float logicX = Synchronizer.StartViewPosition; logicX < Synchronizer.EndViewPosition; logicX++)
                {
                    // draw waveform arround a wavepoint
                    float yValue = GetValue((int)logicX);
                    float x = LogicXToScreen(logicX);
                    pen = penWaveform;

                    // Navigator scales samples by 6 inside the view window and 4 outside it.
                    // Editor uses 6 only with Magnify.
                    if (WaveformMode == WaveformMode.Navigator)
                    {
                        if (x > ViewWindowRectangle.Left)
                        {
                            if (x < ViewWindowRectangle.Right)
                            {
                                pen = penWaveformInWindow;
                                yValue *= amplification;
                            }
                            else
                            {
                                yValue *= amplificationViewWindow;
                            }
                        }
                        else
                        {
                            yValue *= amplificationViewWindow;
                        }
                    }
                    else if (Synchronizer.Magnify)
                    {
                        yValue *= 6;
                    }

                    float y = (float)((-yValue + allowedAudioMaximum) * screenVerticalMagnifyingFactor
                        + ScreenRullerHeight);
                    g.DrawLine(pen, lastPoint.X, lastPoint.Y, x, y);
                    lastPoint = new PointF(x, y);
                }
            }

            if (pen != null)
            {
                pen.Dispose();
            }
        }

        /// <summary>
        /// Plots one sample per screen column, taken at the column's start, and joins the columns
        /// into a polyline. Amplitude scaling follows the same Navigator and Magnify rules as the
        /// sample-by-sample branch of DrawWaveform.
        /// </summary>
        private void DrawFastWaveform(Graphics g)
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null ||
                this.Synchronizer.DataServer.Audio == null)
            {
                return;
            }

            float screenVerticalMagnifyingFactor = (ClientSize.Height - ScreenRullerHeight) / (float)Synchronizer.DataServer.Audio.Maximum;
            float previousValue = GetValue(0);
            float previousLogicPosition = 0;
            float previousScreenPosition = previousValue + Synchronizer.DataServer.Audio.Maximum / 2;
            float amplificationViewWindow = 4;
            float amplification = 6;

            // draw waveform
            int allowedAudioMaximum = Synchronizer.DataServer.Audio.Maximum / 2;
            Color waveformColor = WaveformColor;
            Color waveformColorInWindow = Color.FromArgb(220, WaveformColorInViewWindow);
            if (WaveformMode == WaveformMode.Navigator)
            {
                waveformColor = Color.FromArgb(150, WaveformColor);
            }
            Pen penWaveform = new Pen(waveformColor, .5f);
            Pen penWaveformInWindow = new Pen(waveformColorInWindow, .5f);
            for (int i = 0; i < ClientSize.Width; i++)
            {
                float logicPosition = ScreenXToLogic(i);
                // Reuses previousValue as the current sample. The previous column's y survives in
                // previousScreenPosition.
                previousValue = GetValue((int)logicPosition);

                Pen pen = penWaveform;
                // Pen and amplitude depend on whether the column lies strictly inside the view
                // window.
                if (WaveformMode == WaveformMode.Navigator)
                {
                    if (i > ViewWindowRectangle.Left)
                    {
                        if (i < ViewWindowRectangle.Right)
                        {
                            pen = penWaveformInWindow;
                            previousValue *= amplification;
                        }
                        else
                        {
                            previousValue *= amplificationViewWindow;
                        }
                    }
                    else
                    {
                        previousValue *= amplificationViewWindow;
                    }
                }
                else if (Synchronizer.Magnify)
                {
                    previousValue *= 6;
                }

                float screenPosition = -previousValue + allowedAudioMaximum;
                g.DrawLine(pen,
                   LogicXToScreen(previousLogicPosition), previousScreenPosition * screenVerticalMagnifyingFactor
                   + ScreenRullerHeight, LogicXToScreen(logicPosition),
                   screenPosition * screenVerticalMagnifyingFactor + ScreenRullerHeight);

                previousLogicPosition = logicPosition;
                previousScreenPosition = screenPosition;
            }

            penWaveform.Dispose();
            penWaveformInWindow.Dispose();
        }

        /// <summary>
        /// Plots every addition-th sample of the visible span as a polyline, stopping at the end of
        /// the audio.
        /// </summary>
        private void DrawSlowWaveform(Graphics g)
        {
            if (this.Synchronizer == null || this.Synchronizer.DataServer == null ||
                this.Synchronizer.DataServer.Audio == null)
            {
                return;
            }

            float screenVerticalMagnifyingFactor = (ClientSize.Height - ScreenRullerHeight)
               / (float)Synchronizer.DataServer.Audio.Maximum;

            float prevValue = GetValue(0);
            float prevLogicPosition = 0;
            float prevScreenPosition = prevValue + Synchronizer.DataServer.Audio.Maximum / 2;
            // Step in samples so that each pixel gets about SamplesPerPixel points. With 600000
            // visible samples, width 600 and SamplesPerPixel 50, that is 20. Anything below 1
            // becomes 1.
            int addition = (int)((VisibleSamplesCount / ((float)ClientSize.Width
                                 * SamplesPerPixel)));
            if (addition < 1)
            {
                addition = 1;
            }
            int allowedAudioMaximum = Synchronizer.DataServer.Audio.Maximum / 2;
            float amplification = 8;

            // draw antialiased line
            for (float logicPosition = StartViewPosition; logicPosition < (StartViewPosition
               + VisibleSamplesCount); logicPosition += addition)
            {
                // The loop bound comes from the zoom, so it can reach past the audio. This stops
                // at the last sample.
                if (logicPosition >= Synchronizer.DataServer.Audio.SamplesCount)
                {
                    break;
                }
                prevValue = (float)GetValue((int)logicPosition);

                if (WaveformMode == WaveformMode.Navigator)
                {
                    prevValue *= amplification;
                }
                else if (Synchronizer.Magnify)
                {
                    prevValue *= 6;
                }

                float screenPosition = -prevValue + allowedAudioMaximum;
                Color waveformColor = WaveformColor;
                if (WaveformMode == WaveformMode.Navigator)
                {
                    waveformColor = Color.FromArgb(50, WaveformColor);
                }
                // A new pen is created and disposed for every segment.
                Pen penWaveform = new Pen(waveformColor, .5f);
                g.DrawLine(penWaveform,
                   LogicXToScreen(prevLogicPosition), prevScreenPosition * screenVerticalMagnifyingFactor
                   + ScreenRullerHeight, LogicXToScreen(logicPosition),
                   screenPosition * screenVerticalMagnifyingFactor + ScreenRullerHeight);
                penWaveform.Dispose();

                prevLogicPosition = logicPosition;
                prevScreenPosition = screenPosition;
            }
        }

        /// <summary>
        /// Fills the selected sample range with translucent blue over the full height. In Editor it
        /// adds a double-arrow line and the duration text when the selection is wider than 10 px.
        /// </summary>
        private void DrawSelection(Graphics g)
        {
            // Nothing is drawn while either end holds -1.
            if (synchronizer == null || synchronizer.SelectionStart == -1f || synchronizer.SelectionEnd == -1f)
            {
                return;
            }

            Brush selectionBrush = new SolidBrush(Color.FromArgb(64, Color.Blue));
            Brush brushDrawMarks = new SolidBrush(Color.FromArgb(64, WaveformColor));
            Pen pen = new Pen(Color.FromArgb(64, WaveformColor));

            float selectionLength = (synchronizer.SelectionEnd - synchronizer.SelectionStart);
            // Pixel width of the selection. 4410 samples at zoom 0.01 give 44 px.
            int screenWidth = (int)(selectionLength * ZoomFactorX);

            int screenSelectionStart = LogicXToScreen(synchronizer.SelectionStart),
                screenSelectionEnd = LogicXToScreen(synchronizer.SelectionEnd);

            // highlight selection
            g.FillRectangle(selectionBrush, screenSelectionStart, 0, screenWidth, Height);

            // Below 11 px there is no room for the arrows and label, so only the fill is drawn.
            if (WaveformMode == WaveformMode.Editor && screenWidth > 10)
            {
                // draw selection lines. start
                g.DrawLine(pen, screenSelectionStart + 5, Height - 10, screenSelectionEnd - 5, Height - 10);
                g.DrawLine(pen, screenSelectionStart + 5, Height - 10, screenSelectionStart + 7, Height - 12);
                g.DrawLine(pen, screenSelectionStart + 5, Height - 10, screenSelectionStart + 7, Height - 8);

                // draw selection lines. end
                g.DrawLine(pen, screenSelectionEnd - 5, Height - 10, screenSelectionEnd - 7, Height - 12);
                g.DrawLine(pen, screenSelectionEnd - 5, Height - 10, screenSelectionEnd - 7, Height - 8);

                // draw selection time
                string selectionTime = synchronizer.MilisecondsToString(synchronizer.SamplesToMiliseconds((int)selectionLength));
                SizeF size = g.MeasureString(selectionTime, SystemFonts.SmallCaptionFont);
                // Centres the duration text on the selection, 3 px to the right of centre and 30
                // px above the bottom.
                g.DrawString(selectionTime, SystemFonts.SmallCaptionFont, brushDrawMarks,
                   (float)(screenSelectionStart + screenWidth / 2 + 3 - size.Width / 2), Height - 30);
            }

            selectionBrush.Dispose();
            pen.Dispose();
            brushDrawMarks.Dispose();
        }

        /// <summary>
        /// Has no synchronizer check. CursorPosition then reads 0, so the line sits where sample 0
        /// maps.
        /// </summary>
        private void DrawCursorPosition(Graphics g)
        {
            int position = LogicXToScreen(CursorPosition);
            g.DrawLine(SystemPens.Highlight, position, 0, position, Height);
        }

        /// <summary>
        /// Red vertical line under the pointer while it is over the control. Editor adds a
        /// bottom-left readout of time, sample index, level in dB and samples per pixel.
        /// </summary>
        private void DrawMousePosition(Graphics g)
        {
            if (isMouseOverControl == false || synchronizer == null)
            {
                return;
            }

            g.DrawLine(Pens.Red, screenMousePosition.X, 0, screenMousePosition.X, Height);

            if (WaveformMode == WaveformMode.Editor)
            {
                // draw position info
                Brush brushDrawMarks = new SolidBrush(Color.FromArgb(64, WaveformColor));
                // Sample under the pointer, clamped to 0 so a position left of the audio reads as
                // its first sample.
                int logicPosition = (int)ScreenXToLogic(screenMousePosition.X);
                if (logicPosition < 0)
                {
                    logicPosition = 0;
                }
                int miliseconds = Synchronizer.SamplesToMiliseconds(logicPosition);
                int value = GetValue(logicPosition);
                double decibels = Synchronizer.AudioValueToDecibels(value);
                // Samples per pixel for the readout. At zoom 0.01 it shows 100.
                double spp = 1 / ZoomFactorX;
                string information = Synchronizer.MilisecondsToString(miliseconds) + " (" + logicPosition.ToString()
                   + " samples) : " + decibels.ToString("0") + " dB | SPP(" + spp.ToString("0") + ")";
                SizeF size = g.MeasureString(information, SystemFonts.CaptionFont);
                g.DrawString(information, SystemFonts.SmallCaptionFont, brushDrawMarks,
                   (float)(1), (float)(g.VisibleClipBounds.Height - size.Height - 1));
                brushDrawMarks.Dispose();
            }
        }

        /// <summary>
        /// Editor only. Draws the time ruler in the top strip, with a major tick and time label
        /// every 100 px and a minor tick about every 10 px.
        /// </summary>
        private void DrawRuler(Graphics graphics)
        {
            if (WaveformMode == WaveformMode.Navigator)
            {
                return;
            }

            Color rulerColor = RullerBackColor;
            // An unfocused control uses the inactive background, so the focused view stands out.
            if (Focused == false)
            {
                rulerColor = RullerBackColorInactive;
            }
            Brush brush = new SolidBrush(rulerColor);

            Rectangle rullerRectangle = new Rectangle(0, 0, ClientRectangle.Width,
                                                      ScreenRullerHeight - 1);
            graphics.FillRectangle(brush, rullerRectangle);

            graphics.DrawLine(SystemPens.ControlLight, rullerRectangle.Left, rullerRectangle.Top,
               rullerRectangle.Right, rullerRectangle.Top);

            int pixelsWidth = ClientRectangle.Width;
            // 100 px expressed in samples. At zoom 0.01 this is 10000 samples.
            float step = 100 / ZoomFactorX;

            // Ticks start at the view start itself, not at a rounded time, so the labels shift as
            // the view scrolls.
            for (float logicX = StartViewPosition; logicX < (StartViewPosition
               + (pixelsWidth / ZoomFactorX)); logicX += step)
            {
                int screenX = LogicXToScreen(logicX);
                // draw grid line upper ruler
                graphics.DrawLine(Pens.LightGray, screenX, 1, screenX, 2);
                graphics.DrawLine(Pens.LightGray, screenX, ScreenRullerHeight - 3, screenX, ScreenRullerHeight - 1);

                // draw inner small lines on lower ruler
                for (float innerLogicX = logicX; innerLogicX < logicX + step; innerLogicX += step / 10)
                {
                    // Minor ticks step by a tenth of a major step inside each major interval.
                    int innerScreenX = LogicXToScreen(innerLogicX);
                    graphics.DrawLine(Pens.DarkGray, innerScreenX, ScreenRullerHeight - 2,
                       innerScreenX, ScreenRullerHeight - 1);
                }

                // draw text on upper ruler
                if (this.Synchronizer != null)
                {
                    // Each label is centred on its tick and sits just above the lower tick marks.
                    string currentTime =
                       this.Synchronizer.MilisecondsToString(
                          this.Synchronizer.SamplesToMiliseconds((int)logicX));
                    SizeF textSize = graphics.MeasureString(currentTime, SystemFonts.DefaultFont);
                    graphics.DrawString(currentTime, SystemFonts.DefaultFont,
                       SystemBrushes.ControlDark,
                       new Point(screenX - (int)(textSize.Width / 2),
                       ScreenRullerHeight - 3 - (int)textSize.Height));
                }
            }
            graphics.DrawLine(SystemPens.ControlDark, rullerRectangle.Left, rullerRectangle.Bottom,
               rullerRectangle.Right, rullerRectangle.Bottom);
            brush.Dispose();
        }

        /// <summary>
        /// Draws a full-height line at the start and the end of each segment in the annotation
        /// layers that pass the filters. After that it draws the synchronizer's edit borders in
        /// magenta.
        /// </summary>
        private void DrawLayersInfo(Graphics graphics)
        {
            if (Synchronizer == null || Synchronizer.DataServer == null)
            {
                return;
            }

            // Boundaries are fainter in Navigator, at alpha 30 against 80 in Editor.
            int boundariesAlpha = 80;
            if (WaveformMode == WaveformMode.Navigator)
            {
                boundariesAlpha = 30;
            }
            Pen pen = new Pen(Color.FromArgb(boundariesAlpha, BoundariesColor));
            foreach (LayerObject layerObject in Synchronizer.DataServer.Annotation.Layers)
            {
                if (layerObject == null)
                {
                    continue;
                }
                // Checked inside the loop, so with Boundaries off no layer lines are drawn at all.
                // The edit borders after the loop are unaffected.
                if (Synchronizer.Boundaries == false)
                {
                    break;
                }
                // Only layers that show boundaries, are selected and are not closed contribute
                // lines.
                if (layerObject.ShowBoundaries == false)
                {
                    continue;
                }
                if (layerObject.IsSelected == false)
                {
                    continue;
                }
                if (layerObject.IsClosed == true)
                {
                    continue;
                }
                foreach (SegmentObject segmentObject in layerObject.Segments)
                {
                    // Strict bounds, so a boundary exactly at the view start is skipped. The
                    // span's width comes from the synchronizer's ScreenWidth divided by this
                    // control's zoom.
                    if (segmentObject.Start > StartViewPosition
                       && segmentObject.Start < (StartViewPosition + synchronizer.ScreenWidth / ZoomFactorX))
                    {
                        int screenX = LogicXToScreen(segmentObject.Start);
                        graphics.DrawLine(pen, screenX, 0, screenX, ClientRectangle.Bottom);
                    }

                    if (segmentObject.Start + segmentObject.Duration > StartViewPosition
                       && (segmentObject.Start + segmentObject.Duration) < (StartViewPosition + synchronizer.ScreenWidth / ZoomFactorX))
                    {
                        int screenX = LogicXToScreen(segmentObject.Start + segmentObject.Duration);
                        graphics.DrawLine(pen, screenX, 0, screenX, ClientRectangle.Bottom);
                    }
                }
            }
            pen.Dispose();


            // Edit borders are drawn whenever shown and present, without the range test.
            // Off-screen ones simply fall outside the clip.
            if (Synchronizer.ShowEditBorders && (Synchronizer.EditBorders != null))
            {
                Pen penEditBorders = new Pen(Color.Magenta);
                foreach (float border in Synchronizer.EditBorders)
                {
                    int screenX = LogicXToScreen(border);
                    graphics.DrawLine(penEditBorders, screenX, 0, screenX, ClientRectangle.Bottom);
                }
                penEditBorders.Dispose();
            }
        }

        #endregion

        #region Event handler functions

        /// <summary>
        /// Repaints only for changes made elsewhere. A change this control made itself carries it
        /// as sender and is skipped.
        /// </summary>
        private void synchronizer_AudioSelectionChanged(object sender, AudioEventArgs e)
        {
            if (sender == this)
            {
                return;
            }
            Invalidate();
        }

        /// <summary>
        /// Also skipped when the synchronizer is null.
        /// </summary>
        private void synchronizer_ZoomFactorXChanged(object sender, AudioEventArgs e)
        {
            if (synchronizer == null || sender == this)
            {
                return;
            }
            Invalidate();
        }

        /// <summary>
        /// Audio replacement and modification always repaint, whatever the sender.
        /// </summary>
        private void synchronizer_AudioChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void synchronizer_AudioModified(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Any positive delta zooms in one synchronizer step and any negative delta zooms out. The
        /// zoom change reaches the other views through the synchronizer.
        /// </summary>
        private void Waveform_MouseWheel(object sender, MouseEventArgs e)
        {
            if (synchronizer == null || !mouseWheelEnabled)
            {
                return;
            }

            if (e.Delta > 0)
            {
                Synchronizer.ZoomIn();
            }
            else if (e.Delta < 0)
            {
                Synchronizer.ZoomOut();
            }

            Invalidate();
        }

        private void synchronizer_AnnotationModified(object sender, EventArgs e)
        {
            if (synchronizer == null || sender == this)
            {
                return;
            }
            Invalidate();
        }

        private void synchronizer_StartViewPositionChanged(object sender, AudioEventArgs e)
        {
            if (synchronizer == null || sender == this)
            {
                return;
            }
            Invalidate();
        }

        /// <summary>
        /// Besides repainting, an Editor with FollowCursor scrolls so that the moved cursor stays
        /// in view.
        /// </summary>
        private void synchronizer_CursorPositionChanged(object sender, AudioEventArgs e)
        {
            if (synchronizer == null || sender == this)
            {
                return;
            }

            // Navigator never scrolls here, since it normally shows the whole wave.
            if (WaveformMode != WaveformMode.Navigator && Synchronizer.FollowCursor == true)
            {
                GoToCursor();
            }
            Invalidate();
        }

        /// <summary>
        /// Repaints for border or state changes raised by others.
        /// </summary>
        private void synchronizer_AnnotationBordersChanged(object sender, EventArgs e)
        {
            if (sender == this)
            {
                return;
            }
            Invalidate();
        }

        private void synchronizer_StateChanged(object sender, EventArgs e)
        {
            if (sender == this)
            {
                return;
            }
            Invalidate();
        }

        /// <summary>
        /// Resize, move, scroll and leave only request a repaint. Layout-dependent values such as
        /// VisibleSamplesCount are recomputed on the next paint.
        /// </summary>
        private void Waveform_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void Waveform_Move(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void Waveform_Scroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Enables the mouse line. The next OnMouseMove repaints it.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseOverControl = true;
        }

        /// <summary>
        /// Clears the mouse line and readout and resets the pointer shape.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            isMouseOverControl = false;
            Cursor = Cursors.Default;
            Invalidate();
        }

        /// <summary>
        /// Hit tests in priority order: the ruler, then the Navigator handles, then the view-window
        /// body. A click that hits none of them stops playback and, in Editor, starts a new
        /// selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            wasMouseDown = true;
            // A ruler press starts a view drag and returns at once, so it neither stops playback
            // nor changes the selection.
            if (IsMouseOverRuller)
            {
                isDragging = true;
                // Remembers the sample under the pointer so the drag can keep it aligned.
                draggingMouseOffset = ScreenXToLogic(e.Location.X);
                Invalidate();
                return;
            }

            if (WaveformMode == WaveformMode.Navigator)
            {
                // Handles only work when the window is wider than 21 px. Narrower windows are just
                // moved, which keeps the two 14-px bands from overlapping.
                if (ViewWindowRectangle.Width > 21 && IsMouseOverViewWindowStart(e.Location))
                {
                    isDraggingViewWindowStart = true;
                    return;
                }
                else if (ViewWindowRectangle.Width > 21 && IsMouseOverViewWindowEnd(e.Location))
                {
                    isDraggingViewWindowEnd = true;
                    return;
                }
                else if (IsMouseOverViewWindow(e.Location))
                {
                    isDraggingViewWindow = true;
                    // Gap in samples between the pointer and the window's start.
                    draggingViewWindowMouseOffset = ScreenXToLogic(e.Location.X) - this.Synchronizer.StartViewPosition;

                    return;
                }
            }

            // In Navigator, a click outside the view window also stops playback here. OnMouseUp
            // resumes playback only in Editor.
            if (synchronizer != null && synchronizer.DataServer != null)
            {
                if (Synchronizer.DataServer.Audio.IsPlaying)
                {
                    synchronizer.Stop();
                    wasPlaying = true;
                }
            }

            // Starts the selection with both ends at the click and neither end flag set. The first
            // movement decides which end follows the pointer.
            if (WaveformMode == WaveformMode.Editor)
            {
                isDraggingSelection = true;
                isDraggingSelectionStart = false;
                isDraggingSelectionEnd = false;

                SelectionStart = ScreenXToLogic(e.X);
                SelectionEnd = ScreenXToLogic(e.X);
            }
        }

        /// <summary>
        /// Tracks the pointer and applies whichever drag is active, updating the shared view or
        /// selection. It also picks the pointer shape, then repaints.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);


            // update mouse position on the screen
            screenMousePosition = e.Location;

            // Ruler drag and ruler hover take precedence and end handling here.
            if (isDragging || IsMouseOverRuller)
            {
                Cursor = Cursors.Hand;
                if (isDragging)
                {
                    // Solves start + pointer x / zoom = grabbed sample. A grabbed sample of 50000
                    // at zoom 0.01 with the pointer at x 200 gives a start of 30000.
                    StartViewPosition = draggingMouseOffset - (e.X / ZoomFactorX);
                }
                Invalidate();
                return;
            }

            if (WaveformMode == WaveformMode.Navigator)
            {
                // Start-handle drag keeps the window's end fixed and changes both zoom and start.
                if (isDraggingViewWindowStart)
                {
                    double prevViewWindowStart = Synchronizer.StartViewPosition;
                    double logicX = ScreenXToLogic(e.X);
                    // New width in samples is the old width plus the distance the start moved
                    // left. At width 600 and zoom 0.1 (6000 samples), moving the start from 10000
                    // to 9000 gives 7000 samples and a zoom of 600 / 7000, about 0.086.
                    double newLogicalWindowWidth = ClientSize.Width / synchronizer.ZoomFactorX + prevViewWindowStart - logicX;
                    if (newLogicalWindowWidth > 0)
                    {
                        Synchronizer.SetZoomFactorX(this, (float)(ClientSize.Width / newLogicalWindowWidth));
                        Synchronizer.SetStartViewPosition(this, (float)logicX);
                    }

                    Cursor = Cursors.SizeWE;
                    Invalidate();
                }
                else if (isDraggingViewWindowEnd)
                {
                    // End-handle drag keeps the start, clamps the end to the last sample and sets
                    // the zoom so the width fits the control.
                    float newViewWindowEnd = ScreenXToLogic(e.X);
                    float maxX = Synchronizer.DataServer.Audio.SamplesCount - 1;
                    if (newViewWindowEnd > maxX)
                    {
                        newViewWindowEnd = maxX;
                    }
                    float newViewWindowWidth = newViewWindowEnd - synchronizer.StartViewPosition;
                    if (newViewWindowWidth > 0)
                    {
                        synchronizer.SetZoomFactorX(this, ClientSize.Width / newViewWindowWidth);
                    }

                    Cursor = Cursors.SizeWE;
                    Invalidate();
                    return;
                }
                else if (isDraggingViewWindow)
                {
                    // Body drag moves the start and keeps the stored gap, so the zoom does not
                    // change.
                    Synchronizer.SetStartViewPosition(this, ScreenXToLogic(e.X) - draggingViewWindowMouseOffset);

                    Cursor = Cursors.SizeAll;
                    Invalidate();
                    return;
                }

                Cursor = Cursors.Default;
                // Hover only: pick the pointer shape with the same priority and width rule as
                // OnMouseDown.
                if (ViewWindowRectangle.Width > 21 && IsMouseOverViewWindowStart(e.Location))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if (ViewWindowRectangle.Width > 21 && IsMouseOverViewWindowEnd(e.Location))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if (IsMouseOverViewWindow(e.Location))
                {
                    Cursor = Cursors.SizeAll;
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }

            if (WaveformMode == WaveformMode.Editor)
            {
                // Whichever end is active follows the pointer. Crossing the other end swaps the
                // roles. Starting from 1000 to 1000, moving to 1200 makes the end active at 1200.
                // Moving back to 900 sets the end to 1000, the start to 900 and makes the start
                // active.
                if (isDraggingSelection == true)
                {
                    float logicX = ScreenXToLogic(e.X);
                    if (isDraggingSelectionStart)
                    {
                        // The other end is copied before it is overwritten, because each setter
                        // goes straight to the synchronizer and the getters read back from it.
                        if (logicX > SelectionEnd)
                        {
                            SelectionStart = SelectionEnd;
                            SelectionEnd = logicX;
                            isDraggingSelectionStart = false;
                            isDraggingSelectionEnd = true;
                        }
                        else
                        {
                            SelectionStart = logicX;
                        }
                    }
                    else if (isDraggingSelectionEnd)
                    {
                        if (logicX < SelectionStart)
                        {
                            SelectionEnd = SelectionStart;
                            SelectionStart = logicX;
                            isDraggingSelectionStart = true;
                            isDraggingSelectionEnd = false;
                        }
                        else
                        {
                            SelectionEnd = logicX;
                        }
                    }
                    else if (logicX > SelectionEnd)
                    {
                        // First movement with no end chosen. The direction picks the end. Equal
                        // positions leave both unchanged.
                        SelectionEnd = logicX;
                        isDraggingSelectionEnd = true;
                    }
                    else if (logicX < SelectionStart)
                    {
                        SelectionStart = logicX;
                        isDraggingSelectionStart = true;
                    }
                }
            }


            // Repaints on every move so the mouse line and readout follow the pointer.
            Invalidate();
        }

        /// <summary>
        /// Ends every drag. In Editor it also moves the cursor to the release point and restarts
        /// playback stopped by the press.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release without a press on this control, for example after pressing elsewhere,
            // changes nothing.
            if (!wasMouseDown)
            {
                return;
            }

            wasMouseDown = false;

            isDragging = false;
            if (WaveformMode == WaveformMode.Editor)
            {
                // After a selection drag the cursor ends where the pointer was released, not at
                // the selection start.
                CursorPosition = ScreenXToLogic(e.X);
                if (synchronizer != null)
                {
                    if (wasPlaying)
                    {
                        synchronizer.Play();
                    }
                }
            }

            // Every drag flag and wasPlaying is reset, so the next press starts clean.
            isDraggingViewWindow = false;
            isDraggingViewWindowStart = false;
            isDraggingViewWindowEnd = false;
            isDraggingSelection = false;
            isDraggingSelectionStart = false;
            isDraggingSelectionEnd = false;
            wasPlaying = false;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Repaint when focus leaves, because DrawRuler's background depends on Focused.
        /// </summary>
        private void Waveform_Leave(object sender, EventArgs e)
        {
            Invalidate();
        }
        #endregion

        #endregion

        #region Component designer generated code
        /// <summary>
        /// Designer container. Dispose releases it when disposing is true.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                components?.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the designer size and scaling and hooks Scroll, Leave, Move and Resize to handlers
        /// that only call Invalidate. Each of these events therefore triggers a full repaint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Waveform
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Waveform";
            this.Size = new System.Drawing.Size(661, 88);
            this.Scroll += Waveform_Scroll;
            this.Leave += Waveform_Leave;
            this.Move += Waveform_Move;
            this.Resize += Waveform_Resize;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
