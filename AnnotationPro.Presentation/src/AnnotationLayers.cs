using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Shared;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Draws the visible layers of the Synchronizer's annotation under a time ruler, for the shared
    /// view, and edits them: layers and segments are selected with the mouse and the arrow keys, a
    /// selected segment's label takes the keys typed, and segment boundaries are dragged, snapping
    /// and sticking through the model's own snap and neighbour rules. Positions are kept in samples
    /// and mapped to pixels through ZoomFactorX, as in Waveform. Every edit marks the annotation
    /// modified, so the UndoRedoServer keeps a snapshot of it, and raises SegmentModified.
    /// </summary>
    public partial class AnnotationLayers : UserControl
    {
        private const int ScreenRullerHeight = 20;
        // A boundary is grabbed within this many pixels either side of it.
        private const int EdgeGrabWidth = 3;
        // Boundaries closer than this many pixels snap together.
        private const int SnapDistance = 10;

        private Color backgroundColor = Color.FromArgb(67, 67, 67);
        private Color rullerBackColor = Color.FromArgb(80, 80, 80);
        private Color rullerBackColorInactive = Color.FromArgb(67, 67, 67);
        private Color rullerForeColor = Color.LightGray;
        private Synchronizer synchronizer;
        private bool highQuality;
        private int verticalOffset;
        private List<string> rateExceptionList = new List<string>();

        private Point screenMousePosition = new Point(0, 0);
        private bool isMouseOverControl;
        private bool wasMouseDown;
        private int mouseDownX;
        private bool isDraggingRuller;
        private float grabbedRulerSample;
        private bool isDraggingSelection;
        private float selectionAnchor;
        private LayerObject draggingLayer;
        private SegmentObject draggingSegment;
        private LayerObject draggingSegmentLayer;
        private SegmentObject pendingMoveSegment;
        private bool dragMoved;
        // The segment whose label the last key went into. Under AutoEditMode the first key typed
        // into another segment replaces its label.
        private SegmentObject editedSegment;

        public AnnotationLayers()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, true);
            // The layers take the keyboard focus for label typing, and FormApp routes copy, paste
            // and Space by Focused.
            SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Raised once for every segment an edit changes, with the segment, its layer and the
        /// annotation's file.
        /// </summary>
        public event SegmentModifiedHandler SegmentModified;

        #region Public properties

        [DefaultValue(null), Category("Annotation"), Description("Reference to audio synchronization server.")]
        public Synchronizer Synchronizer
        {
            get { return synchronizer; }
            set
            {
                synchronizer = value;

                if (synchronizer != null)
                {
                    synchronizer.CursorPositionChanged += synchronizer_ViewChanged;
                    synchronizer.StartViewPositionChanged += synchronizer_ViewChanged;
                    synchronizer.ZoomFactorXChanged += synchronizer_ViewChanged;
                    synchronizer.AudioSelectionChanged += synchronizer_ViewChanged;
                    synchronizer.AudioChanged += synchronizer_Changed;
                    synchronizer.AnnotationModified += synchronizer_Changed;
                    synchronizer.AnnotationChanged += synchronizer_AnnotationChanged;
                    synchronizer.AnnotationSelectionChanged += synchronizer_AnnotationSelectionChanged;
                    synchronizer.StateChanged += synchronizer_Changed;
                }
            }
        }

        [Category("Annotation"), Description("Gets or sets color of the background.")]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        [Category("Annotation"), Description("Gets or sets color of the ruler background.")]
        public Color RullerBackColor
        {
            get { return rullerBackColor; }
            set { rullerBackColor = value; }
        }

        [Category("Annotation"), Description("Gets or sets color of the inactive ruller background.")]
        public Color RullerBackColorInactive
        {
            get { return rullerBackColorInactive; }
            set { rullerBackColorInactive = value; }
        }

        [Category("Annotation"), Description("Gets or sets color of the ruler foreground.")]
        public Color RullerForeColor
        {
            get { return rullerForeColor; }
            set { rullerForeColor = value; }
        }

        [DefaultValue(0), Category("Annotation"), Description("Gets or sets cursor position.")]
        public float CursorPosition
        {
            get { return synchronizer == null ? 0f : synchronizer.CursorPosition; }
            set { synchronizer?.SetCursorPosition(this, value); }
        }

        [DefaultValue(0), Category("Annotation"), Description("Gets or sets view window start position.")]
        public float StartViewPosition
        {
            get { return synchronizer == null ? 0f : synchronizer.StartViewPosition; }
            set { synchronizer?.SetStartViewPosition(this, value); }
        }

        [DefaultValue(0.01f), Category("Annotation"), Description("Gets or sets zoom factor for sample axis.")]
        public float ZoomFactorX
        {
            get { return synchronizer == null ? 0.01f : synchronizer.ZoomFactorX; }
            set { synchronizer?.SetZoomFactorX(this, value); }
        }

        /// <summary>
        /// Pixels the layers are scrolled up by; the Synchronizer sets it from its vertical scroll
        /// bar.
        /// </summary>
        [DefaultValue(0), Category("Annotation"), Description("Gets or sets vertical scroll offset of layers.")]
        public int VerticalOffset
        {
            get { return verticalOffset; }
            set { verticalOffset = value; }
        }

        [DefaultValue(false), Category("Annotation"), Description("Gets or set if high quality drawing mode is enabled.")]
        public bool HighQuality
        {
            get { return highQuality; }
            set
            {
                highQuality = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Labels left out of the segment rate.
        /// </summary>
        [Category("Annotation"), Description("Labels left out of the segment rate.")]
        public List<string> RateExceptionList
        {
            get { return rateExceptionList; }
            set { rateExceptionList = value; }
        }

        [Browsable(false)]
        public LayerObject SelectedLayer => Annotation?.SelectedLayer;

        [Browsable(false)]
        public LayerCollection SelectedLayers => Annotation?.SelectedLayers;

        [Browsable(false)]
        public SegmentObject SelectedSegment => Annotation?.SelectedSegment;

        [Browsable(false)]
        public SegmentCollection SelectedSegments => Annotation?.SelectedSegments;

        /// <summary>
        /// The layers shown, in drawing order from the top.
        /// </summary>
        [Browsable(false)]
        public LayerCollection VisibleLayers
        {
            get
            {
                LayerCollection result = new LayerCollection();
                if (Annotation != null)
                    foreach (LayerObject layer in Annotation.Layers)
                        if (layer.IsVisible)
                            result.Add(layer);
                return result;
            }
        }

        #endregion

        #region Private properties

        private Annotation Annotation => synchronizer?.DataServer?.Annotation;

        private bool IsMouseOverRuller => screenMousePosition.Y >= 0 && screenMousePosition.Y < ScreenRullerHeight;

        #endregion

        #region Layers

        public LayerObject AddNewLayer()
        {
            return AddNewLayer(new LayerObject());
        }

        public LayerObject AddNewLayer(CoordinateControlStyle style)
        {
            LayerObject layer = new LayerObject();
            layer.CoordinateControlStyle = (int)style;
            return AddNewLayer(layer);
        }

        /// <summary>
        /// Appends the layer to the annotation and selects it. A layer without a name is called
        /// after its place, e.g. "Layer 3".
        /// </summary>
        public LayerObject AddNewLayer(LayerObject layer)
        {
            if (Annotation == null)
                return layer;

            if (string.IsNullOrEmpty(layer.Name))
                layer.Name = "Layer " + (Annotation.Layers.Count + 1);
            Annotation.Layers.Add(layer);

            Annotation.ClearSelection();
            layer.IsSelected = true;
            Annotation.IsModified = true;
            SendSelectionChanged(false);
            return layer;
        }

        /// <summary>
        /// Puts a copy of the selected layer, with its segments, just below it and selects the copy.
        /// </summary>
        public void DuplicateLayer()
        {
            LayerObject layer = SelectedLayer;
            if (layer == null)
                return;

            LayerObject copy = layer.Copy(true);
            copy.Name = layer.Name + " Copy";
            Annotation.Layers.Insert(Annotation.Layers.IndexOf(layer) + 1, copy);

            Annotation.ClearSelection();
            copy.IsSelected = true;
            Annotation.IsModified = true;
            SendSelectionChanged(false);
        }

        /// <summary>
        /// Aligns the boundaries of the other selected layers to the first one's where they lie
        /// within the snap distance on the screen.
        /// </summary>
        public void AutoAlign()
        {
            if (Annotation == null || Annotation.Samplerate == 0)
                return;

            Annotation.AlignSelectedLayers((int)(SnapDistance / ZoomFactorX / Annotation.Samplerate * 1000));
            Invalidate();
        }

        #endregion

        #region Segments

        /// <summary>
        /// Inserts a segment at the audio selection on the selected layer. Without a selected layer
        /// a new layer of the given style takes it. An empty audio selection inserts nothing.
        /// </summary>
        public void AddNewSegment(CoordinateControlStyle style)
        {
            if (Annotation == null || synchronizer.SelectionEnd <= synchronizer.SelectionStart)
                return;

            LayerObject layer = SelectedLayer ?? AddNewLayer(style);
            if (IsLocked(layer))
                return;

            SegmentObject segment = new SegmentObject(synchronizer.SelectionStart, synchronizer.SelectionEnd - synchronizer.SelectionStart, string.Empty);
            layer.Segments.Add(segment);
            layer.Segments.Sort();

            Annotation.ClearSelection();
            layer.IsSelected = true;
            segment.IsSelected = true;
            Annotation.IsModified = true;
            OnSegmentModified(segment, layer);
            SendSelectionChanged(false);
        }

        /// <summary>
        /// Splits the selected segment at the cursor; the right part stays selected.
        /// </summary>
        public void SplitSegment()
        {
            SegmentObject segment = SelectedSegment;
            LayerObject layer = segment == null ? null : Annotation.Layers.FindById(segment.IdLayer);
            if (layer == null || IsLocked(layer))
                return;

            SegmentObject right = segment.Split(CursorPosition, 1);
            if (right == null)
                return;

            layer.Segments.Insert(layer.Segments.IndexOf(segment) + 1, right);
            Annotation.IsModified = true;
            OnSegmentModified(segment, layer);
            OnSegmentModified(right, layer);
            SendSelectionChanged(false);
        }

        /// <summary>
        /// Joins the selected segments of each layer into the first of them, spanning to the last
        /// end, with their labels joined by spaces.
        /// </summary>
        public void ConsolidateSegments()
        {
            bool modified = false;
            foreach (LayerObject layer in EditableLayers())
            {
                SegmentCollection segments = layer.SelectedSegments;
                if (segments.Count < 2)
                    continue;

                segments.Sort();
                SegmentObject first = segments[0];
                float end = segments.MostRightSegment.End;
                List<string> labels = new List<string>();
                foreach (SegmentObject segment in segments)
                {
                    if (segment.Label != string.Empty)
                        labels.Add(segment.Label);
                    if (segment != first)
                        layer.Segments.Remove(segment);
                }
                first.End = end;
                first.Label = string.Join(" ", labels);
                OnSegmentModified(first, layer);
                modified = true;
            }

            if (modified)
            {
                Annotation.IsModified = true;
                SendSelectionChanged(true);
            }
        }

        /// <summary>
        /// Moves the end of every selected segment onto the start of its right neighbour, closing
        /// the gap or overlap between them.
        /// </summary>
        public void AutoResizeSegments()
        {
            bool modified = false;
            foreach (LayerObject layer in EditableLayers())
            {
                foreach (SegmentObject segment in layer.SelectedSegments)
                {
                    SegmentObject neighbour = layer.Segments.FindRightNeighbour(segment);
                    if (neighbour == null || neighbour.Start == segment.End)
                        continue;

                    segment.End = neighbour.Start;
                    OnSegmentModified(segment, layer);
                    modified = true;
                }
            }

            if (modified)
            {
                Annotation.IsModified = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Fills the gaps between the segments of the selected layer (or only between its selected
        /// segments) with segments labelled <paramref name="label"/>.
        /// </summary>
        public void FillGaps(string label, bool onlySelectedSegments)
        {
            LayerObject layer = SelectedLayer;
            if (layer == null || IsLocked(layer))
                return;

            SegmentCollection range = onlySelectedSegments ? layer.SelectedSegments : layer.Segments;
            if (range.Count == 0)
                return;

            // FillPauses walks the segments in order of start.
            layer.Segments.Sort();
            Annotation.FillPauses(layer, label, range.MostLeftSegment.Start, range.MostRightSegment.End, 0, float.MaxValue);
            layer.Segments.Sort();
            Invalidate();
        }

        public void SpaceSegmentsEqually()
        {
            LayerObject layer = SelectedLayer;
            if (layer == null || IsLocked(layer))
                return;

            if (Annotation.SpaceSegmentsEqually(layer, synchronizer.DataServer.Audio.SamplesCount))
            {
                Annotation.IsModified = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Deletes the selected segments, or, when no segment is selected, the selected layers.
        /// Locked layers keep theirs.
        /// </summary>
        public void Delete()
        {
            if (Annotation == null)
                return;

            bool deleted = false;
            if (SelectedSegments.Count > 0)
            {
                foreach (LayerObject layer in EditableLayers())
                {
                    foreach (SegmentObject segment in layer.SelectedSegments)
                    {
                        layer.Segments.Remove(segment);
                        OnSegmentModified(segment, layer);
                        deleted = true;
                    }
                }
            }
            else
            {
                foreach (LayerObject layer in SelectedLayers)
                {
                    if (IsLocked(layer))
                        continue;
                    Annotation.Layers.Remove(layer);
                    deleted = true;
                }
            }

            if (deleted)
            {
                Annotation.IsModified = true;
                SendSelectionChanged(false);
            }
        }

        public void SelectAllSegmentsOnLayer()
        {
            LayerObject layer = SelectedLayer;
            if (layer == null || IsLocked(layer))
                return;

            layer.Segments.SelectAllSegments();
            SendSelectionChanged(true);
        }

        /// <summary>
        /// Selects, on the layer, the segment in view nearest to the time point (one containing it
        /// first). The caller has already cleared the selection.
        /// </summary>
        public void SelectNearestVisibleSegment(float timePoint, LayerObject layer)
        {
            if (layer == null)
                return;

            SegmentObject nearest = null;
            float nearestDistance = float.MaxValue;
            foreach (SegmentObject segment in layer.Segments)
            {
                if (segment.End < StartViewPosition || segment.Start > synchronizer.EndViewPosition)
                    continue;

                float distance = Math.Max(0, Math.Max(segment.Start - timePoint, timePoint - segment.End));
                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    nearest = segment;
                }
            }

            if (nearest != null)
                nearest.IsSelected = true;
            SendSelectionChanged(true);
        }

        /// <summary>
        /// Shows the selected segments, or all segments of the visible layers: selects their audio
        /// span, zooms the view to it, or, with neither, scrolls it into view when it starts off
        /// screen.
        /// </summary>
        public void ShowSelectedSegments(bool selectAudio, bool zoom, bool allSegments)
        {
            if (Annotation == null)
                return;

            SegmentCollection segments = new SegmentCollection();
            if (allSegments)
            {
                foreach (LayerObject layer in VisibleLayers)
                    segments.AddRange(layer.Segments);
            }
            else
            {
                segments = SelectedSegments;
            }
            if (segments.Count == 0)
                return;

            float start = segments.MostLeftSegment.Start;
            float end = segments.MostRightSegment.End;

            if (selectAudio)
                synchronizer.SetSelection(this, start, end);

            if (zoom)
            {
                synchronizer.SetZoomFactorX(this, synchronizer.ScreenWidth / (end - start));
                synchronizer.SetStartViewPosition(this, start);
            }
            else if (!selectAudio && (start < StartViewPosition || start > synchronizer.EndViewPosition))
            {
                synchronizer.SetStartViewPosition(this, start);
            }

            Invalidate();
        }

        /// <summary>
        /// Crops every layer to the range; the range start becomes time zero.
        /// </summary>
        public void Crop(float start, float end)
        {
            Annotation?.Crop(start, end);
            Invalidate();
        }

        /// <summary>
        /// "selected/all" segment counts for the status bar.
        /// </summary>
        public string GetSegmentsStatus()
        {
            if (Annotation == null)
                return "0/0";

            int count = 0;
            foreach (LayerObject layer in Annotation.Layers)
                count += layer.Segments.Count;
            return SelectedSegments.Count + "/" + count;
        }

        /// <summary>
        /// Segments per second of their own duration on the selected layer: the net rate, with the
        /// segments labelled as in RateExceptionList (such as pauses) left out.
        /// </summary>
        public double GetSegmentRateNetto()
        {
            LayerObject layer = SelectedLayer;
            if (layer == null)
                return 0;

            int count = 0;
            float duration = 0;
            foreach (SegmentObject segment in layer.Segments)
            {
                if (IsRateException(segment))
                    continue;
                count++;
                duration += segment.Duration;
            }
            return duration > 0 ? count / (duration / Annotation.Samplerate) : 0;
        }

        /// <summary>
        /// Segments per second from the first start to the last end of the selected layer: the
        /// gross rate, counting the exceptions' time but not the exceptions.
        /// </summary>
        public double GetSegmentRateGross()
        {
            LayerObject layer = SelectedLayer;
            if (layer == null || layer.Segments.Count == 0)
                return 0;

            int count = 0;
            foreach (SegmentObject segment in layer.Segments)
                if (!IsRateException(segment))
                    count++;
            float span = layer.Segments.MostRightSegment.End - layer.Segments.MostLeftSegment.Start;
            return count / (span / Annotation.Samplerate);
        }

        /// <summary>
        /// Runs the external module over each input segment of the selected layer (its selected
        /// segments, or all of them) and puts the module's segments in the input segment's place.
        /// The module finds the segment's audio as input.wav and its label as input.txt in its own
        /// folder. Messages are pumped while it runs, so the caller's progress display and Stop
        /// button keep working; a cancellation stops before the next segment.
        /// </summary>
        public void Segmentate(SegmentationModuleObject module, bool inputIsSelectedSegments, SegmentationMode mode, IProgress<SegmentateProgressModel> progress, CancellationToken cancellationToken)
        {
            LayerObject layer = SelectedLayer;
            if (layer == null || IsLocked(layer))
            {
                Utils.Info("Select layer to segmentate.");
                return;
            }

            List<SegmentObject> input = inputIsSelectedSegments ? layer.SelectedSegments : new List<SegmentObject>(layer.Segments);
            AutoSegmentationServer server = new AutoSegmentationServer();
            int samplerate = synchronizer.DataServer.Audio.Samplerate;
            bool modified = false;

            for (int index = 0; index < input.Count; index++)
            {
                if (cancellationToken.IsCancellationRequested)
                    break;

                progress?.Report(new SegmentateProgressModel() { IsProgress = true, CurrentSegment = index, TotalSegments = input.Count });

                SegmentObject segment = input[index];
                synchronizer.DataServer.Audio.SaveSubWave(Path.Combine(module.ModulePath, "input.wav"), (int)segment.Start, (int)segment.End);
                File.WriteAllText(Path.Combine(module.ModulePath, "input.txt"), segment.Label);

                Task<SegmentCollection> task = Task.Run(() => server.SegmentateUsingExternalModule(module, mode, samplerate, progress));
                do
                    Application.DoEvents();
                while (!task.Wait(10));

                if (module.Log.Length > 0)
                {
                    progress?.Report(new SegmentateProgressModel() { IsError = true, Error = module.Log.ToString() });
                    module.Log.Clear();
                }

                SegmentCollection output = task.Result;
                if (output.Count == 0)
                    continue;

                // The module's times are from the start of its input.
                layer.Segments.Remove(segment);
                foreach (SegmentObject outputSegment in output)
                {
                    outputSegment.Start += segment.Start;
                    layer.Segments.Add(outputSegment);
                    OnSegmentModified(outputSegment, layer);
                }
                modified = true;
            }

            if (modified)
            {
                layer.Segments.Sort();
                Annotation.IsModified = true;
            }
            Invalidate();
        }

        #endregion

        #region Private functions

        private static bool IsLocked(LayerObject layer)
        {
            return layer.IsLocked || layer.IsLockedInSession;
        }

        private bool IsRateException(SegmentObject segment)
        {
            return rateExceptionList != null && rateExceptionList.Contains(segment.Label);
        }

        /// <summary>
        /// The visible layers whose segments may be changed.
        /// </summary>
        private List<LayerObject> EditableLayers()
        {
            List<LayerObject> result = new List<LayerObject>();
            if (Annotation != null)
                foreach (LayerObject layer in Annotation.Layers)
                    if (layer.IsVisible && !IsLocked(layer))
                        result.Add(layer);
            return result;
        }

        private void OnSegmentModified(SegmentObject segment, LayerObject layer)
        {
            SegmentModified?.Invoke(this, new SegmentEventArgs() { Segment = segment, Layer = layer, FileName = Annotation.FilePath });
        }

        /// <summary>
        /// Tells the annotation's listeners (the editor and every view, through the DataServer and
        /// the Synchronizer) that the selection changed.
        /// </summary>
        private void SendSelectionChanged(bool updateCursorPosition)
        {
            Annotation.SendSelectionChanged(this, new SelectionChangedEventArgs(updateCursorPosition));
            Invalidate();
        }

        #region Screen to logic coordinates transfer functions

        private float ScreenXToLogic(int screenX)
        {
            return StartViewPosition + screenX / ZoomFactorX;
        }

        /// <summary>
        /// Unrounded and unclamped, so boundaries far off screen keep their true distance.
        /// </summary>
        private float LogicXToScreen(float logicX)
        {
            return (logicX - StartViewPosition) * ZoomFactorX;
        }

        #endregion

        #region Layout and hit tests

        /// <summary>
        /// Stacks the visible layers below the ruler, scrolled up by VerticalOffset, and stores the
        /// rectangles of the layers and their segments in the model. Returns the height of all
        /// layers together.
        /// </summary>
        private int LayoutLayers()
        {
            int top = ScreenRullerHeight - verticalOffset;
            foreach (LayerObject layer in Annotation.Layers)
            {
                if (!layer.IsVisible)
                    continue;

                int height = layer.GetCurrentHeight();
                layer.ControlRectangle = new Rectangle(0, top, ClientSize.Width, height);
                foreach (SegmentObject segment in layer.Segments)
                {
                    // Segments are cut to just outside the client area, so a long one zoomed far
                    // in still has a drawable rectangle.
                    int left = (int)Math.Max(-1, LogicXToScreen(segment.Start));
                    int right = (int)Math.Min(ClientSize.Width + 1, LogicXToScreen(segment.End));
                    segment.ControlRectangle = new Rectangle(left, top + 5, Math.Max(0, right - left), height - 10);
                }
                top += height;
            }
            return top + verticalOffset - ScreenRullerHeight;
        }

        private LayerObject LayerAt(Point point)
        {
            foreach (LayerObject layer in Annotation.Layers)
                if (layer.ControlRectangle.Contains(point))
                    return layer;
            return null;
        }

        /// <summary>
        /// The segment under the point; of overlapping ones the last, which is drawn on top.
        /// </summary>
        private SegmentObject SegmentAt(LayerObject layer, Point point)
        {
            for (int index = layer.Segments.Count - 1; index >= 0; index--)
                if (layer.Segments[index].ControlRectangle.Contains(point))
                    return layer.Segments[index];
            return null;
        }

        /// <summary>
        /// The segment with a boundary nearest the point within the grab width; atStart tells
        /// which of its boundaries.
        /// </summary>
        private SegmentObject SegmentEdgeAt(LayerObject layer, Point point, out bool atStart)
        {
            atStart = false;
            SegmentObject result = null;
            float nearest = EdgeGrabWidth + 1;
            foreach (SegmentObject segment in layer.Segments)
            {
                if (point.Y < segment.ControlRectangle.Top || point.Y >= segment.ControlRectangle.Bottom)
                    continue;

                float distance = Math.Abs(LogicXToScreen(segment.Start) - point.X);
                if (distance < nearest)
                {
                    nearest = distance;
                    result = segment;
                    atStart = true;
                }
                distance = Math.Abs(LogicXToScreen(segment.End) - point.X);
                if (distance < nearest)
                {
                    nearest = distance;
                    result = segment;
                    atStart = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps VerticalOffset within the layers and gives the Synchronizer's vertical scroll bar
        /// their height.
        /// </summary>
        private void UpdateScrollBar()
        {
            int contentHeight = 0;
            foreach (LayerObject layer in Annotation.Layers)
                contentHeight += layer.GetCurrentHeight();

            int visibleHeight = Math.Max(1, ClientSize.Height - ScreenRullerHeight);
            verticalOffset = Math.Max(0, Math.Min(verticalOffset, contentHeight - visibleHeight));

            VScrollBar scrollBar = synchronizer.AnnotationScrollBar;
            if (scrollBar == null)
                return;

            scrollBar.Minimum = 0;
            scrollBar.Maximum = Math.Max(0, contentHeight - 1);
            scrollBar.LargeChange = visibleHeight;
            scrollBar.SmallChange = 10;
            scrollBar.Value = verticalOffset;
        }

        #endregion

        #region Painting functions

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            if (HighQuality)
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            }
            else
            {
                graphics.CompositingQuality = CompositingQuality.HighSpeed;
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
            }

            using (Brush brush = new SolidBrush(BackgroundColor))
                graphics.FillRectangle(brush, ClientRectangle);

            if (Annotation != null)
            {
                UpdateScrollBar();
                LayoutLayers();

                foreach (LayerObject layer in Annotation.Layers)
                {
                    Rectangle rectangle = layer.ControlRectangle;
                    if (!layer.IsVisible || rectangle.Bottom < ScreenRullerHeight || rectangle.Top > ClientSize.Height)
                        continue;

                    graphics.SetClip(rectangle);
                    DrawLayer(graphics, layer);
                    graphics.ResetClip();
                }

                DrawMarkers(graphics);
                DrawSelection(graphics);
                DrawCursorPosition(graphics);
                DrawMousePosition(graphics);
            }

            // The ruler is drawn last, so layers scrolled up pass under it.
            DrawRuler(graphics);

            base.OnPaint(e);
        }

        private void DrawLayer(Graphics g, LayerObject layer)
        {
            Rectangle rectangle = layer.ControlRectangle;
            using (Brush brush = new SolidBrush(layer.BackColor))
                g.FillRectangle(brush, rectangle);
            if (layer.IsSelected)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
                    g.FillRectangle(brush, rectangle);
            }

            if (!layer.IsClosed)
            {
                if (layer.ShowAsChart)
                    DrawChart(g, layer);
                else
                    DrawSegments(g, layer);
            }

            if (IsLocked(layer))
            {
                using (Brush brush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(50, Color.Black), Color.Transparent))
                    g.FillRectangle(brush, rectangle);
            }

            g.DrawLine(SystemPens.ControlDark, rectangle.Left, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1);
            DrawNameArea(g, layer);
        }

        /// <summary>
        /// The layer's tab at the left: a narrow strip with the name written upwards for an open
        /// layer, a wider box with the name for a closed one.
        /// </summary>
        private void DrawNameArea(Graphics g, LayerObject layer)
        {
            Rectangle area = layer.NameAreaRectangle;
            Color back = layer.IsSelected ? SystemColors.Highlight : SystemColors.ControlDark;
            Color fore = layer.IsSelected ? SystemColors.HighlightText : SystemColors.ControlLightLight;
            using (Brush brush = new SolidBrush(back))
                g.FillRectangle(brush, area);

            using (Brush brush = new SolidBrush(fore))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
            {
                if (layer.IsClosed || layer.IsLockedInSession)
                {
                    g.DrawString(layer.Name, SystemFonts.SmallCaptionFont, brush, area, format);
                }
                else
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(area.Left, area.Bottom);
                    g.RotateTransform(-90);
                    g.DrawString(layer.Name, SystemFonts.SmallCaptionFont, brush, new RectangleF(0, 0, area.Height, area.Width), format);
                    g.Restore(state);
                }
            }
        }

        private void DrawSegments(Graphics g, LayerObject layer)
        {
            using (Font font = new Font(Font.FontFamily, layer.FontSize))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                foreach (SegmentObject segment in layer.Segments)
                {
                    Rectangle rectangle = segment.ControlRectangle;
                    if (rectangle.Right < 0 || rectangle.Left > ClientSize.Width)
                        continue;

                    // A marker is drawn at its start, however short it is.
                    if (segment.IsMarker)
                    {
                        DrawSegmentMarker(g, segment, font);
                        continue;
                    }
                    if (rectangle.Width < Options.Instance.SegmentMinimumWithOnScreenToShow)
                        continue;

                    Color back = segment.IsSelected ? SystemColors.Highlight : segment.BackColor;
                    Color fore = segment.IsSelected ? SystemColors.HighlightText : segment.ForeColor;
                    using (Brush brush = new SolidBrush(back))
                        g.FillRectangle(brush, rectangle);
                    using (Pen pen = new Pen(segment.BorderColor))
                        g.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height - 1);

                    // A caret shows where typing goes.
                    string label = segment.Label;
                    if (segment.IsSelected && Focused && !IsLocked(layer))
                        label += "|";
                    using (Brush brush = new SolidBrush(fore))
                        g.DrawString(label, font, brush, rectangle, format);
                }
            }
        }

        /// <summary>
        /// A marker segment is a flagged line at its start with its marker text.
        /// </summary>
        private void DrawSegmentMarker(Graphics g, SegmentObject segment, Font font)
        {
            Rectangle rectangle = segment.ControlRectangle;
            Color color = segment.IsSelected ? SystemColors.Highlight : segment.BorderColor;
            using (Pen pen = new Pen(color, 2))
                g.DrawLine(pen, rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom);
            using (Brush brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, new[] { new Point(rectangle.Left, rectangle.Top), new Point(rectangle.Left + 8, rectangle.Top + 4), new Point(rectangle.Left, rectangle.Top + 8) });
                string text = segment.Marker != string.Empty ? segment.Marker : segment.Label;
                g.DrawString(text, font, brush, rectangle.Left + 3, rectangle.Top + 9);
            }
        }

        /// <summary>
        /// A chart layer draws each segment's label, read as a number, as a point at the segment's
        /// start, ChartMinimum at the bottom and ChartMaximum at the top, joined by lines.
        /// </summary>
        private void DrawChart(Graphics g, LayerObject layer)
        {
            Rectangle area = new Rectangle(layer.ControlRectangle.Left, layer.ControlRectangle.Top + 5, layer.ControlRectangle.Width, layer.ControlRectangle.Height - 10);
            double range = layer.ChartMaximum - layer.ChartMinimum;
            if (range <= 0)
                return;

            using (Pen pen = new Pen(layer.ForeColor))
            using (Brush brush = new SolidBrush(layer.ForeColor))
            {
                PointF previous = PointF.Empty;
                bool hasPrevious = false;
                foreach (SegmentObject segment in layer.Segments)
                {
                    double value;
                    if (!double.TryParse(segment.Label, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                        && !double.TryParse(segment.Label, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                        continue;

                    float x = LogicXToScreen(segment.Start);
                    if (x < -area.Width || x > 2 * area.Width)
                    {
                        hasPrevious = false;
                        continue;
                    }
                    PointF point = new PointF(x, (float)(area.Bottom - (value - layer.ChartMinimum) / range * area.Height));

                    if (hasPrevious)
                        g.DrawLine(pen, previous, point);
                    if (segment.IsSelected)
                        g.FillRectangle(SystemBrushes.Highlight, point.X - 3, point.Y - 3, 7, 7);
                    else
                        g.FillRectangle(brush, point.X - 1, point.Y - 1, 3, 3);
                    previous = point;
                    hasPrevious = true;
                }

                g.DrawString(layer.ChartMaximum.ToString(), SystemFonts.SmallCaptionFont, brush, layer.NameAreaRectangle.Right + 3, area.Top);
                g.DrawString(layer.ChartMinimum.ToString(), SystemFonts.SmallCaptionFont, brush, layer.NameAreaRectangle.Right + 3, area.Bottom - SystemFonts.SmallCaptionFont.Height);
            }
        }

        /// <summary>
        /// The DataServer's markers, across all layers or only the selected ones.
        /// </summary>
        private void DrawMarkers(Graphics g)
        {
            MarkerCollection markers = synchronizer.DataServer.Markers;
            foreach (MarkerObject marker in markers)
            {
                float x = LogicXToScreen(marker.Position);
                using (Pen pen = new Pen(marker.LineColor, marker.LineWidth))
                {
                    if (!markers.ShowOnSelectedLayers)
                    {
                        g.DrawLine(pen, x, ScreenRullerHeight, x, ClientSize.Height);
                        continue;
                    }
                    foreach (LayerObject layer in SelectedLayers)
                        g.DrawLine(pen, x, layer.ControlRectangle.Top, x, layer.ControlRectangle.Bottom);
                }
            }
        }

        private void DrawSelection(Graphics g)
        {
            if (synchronizer.SelectionStart == -1f || synchronizer.SelectionEnd == -1f || synchronizer.SelectionEnd <= synchronizer.SelectionStart)
                return;

            float left = Math.Max(-1, LogicXToScreen(synchronizer.SelectionStart));
            float right = Math.Min(ClientSize.Width + 1, LogicXToScreen(synchronizer.SelectionEnd));
            using (Brush brush = new SolidBrush(Color.FromArgb(48, Color.Blue)))
                g.FillRectangle(brush, left, ScreenRullerHeight, right - left, ClientSize.Height - ScreenRullerHeight);
        }

        private void DrawCursorPosition(Graphics g)
        {
            float x = LogicXToScreen(CursorPosition);
            g.DrawLine(SystemPens.Highlight, x, 0, x, ClientSize.Height);
        }

        private void DrawMousePosition(Graphics g)
        {
            if (!isMouseOverControl)
                return;
            g.DrawLine(Pens.Red, screenMousePosition.X, 0, screenMousePosition.X, ClientSize.Height);
        }

        private void DrawRuler(Graphics graphics)
        {
            // The ruler turns inactive-coloured when focus leaves, like the waveform's.
            Color backColor = Focused ? RullerBackColor : RullerBackColorInactive;
            Rectangle rullerRectangle = new Rectangle(0, 0, ClientRectangle.Width, ScreenRullerHeight - 1);
            using (Brush brush = new SolidBrush(backColor))
                graphics.FillRectangle(brush, rullerRectangle);
            graphics.DrawLine(SystemPens.ControlDark, rullerRectangle.Left, rullerRectangle.Bottom, rullerRectangle.Right, rullerRectangle.Bottom);

            if (synchronizer == null)
                return;

            // A major tick with its time every 100 px, ten minor ticks between.
            float step = 100 / ZoomFactorX;
            using (Pen pen = new Pen(RullerForeColor))
            using (Brush brush = new SolidBrush(RullerForeColor))
            {
                for (float logicX = StartViewPosition; logicX < StartViewPosition + ClientSize.Width / ZoomFactorX; logicX += step)
                {
                    float screenX = LogicXToScreen(logicX);
                    graphics.DrawLine(pen, screenX, ScreenRullerHeight - 5, screenX, ScreenRullerHeight - 1);
                    for (int minor = 1; minor < 10; minor++)
                    {
                        float minorX = screenX + minor * 10;
                        graphics.DrawLine(pen, minorX, ScreenRullerHeight - 2, minorX, ScreenRullerHeight - 1);
                    }

                    string time = synchronizer.SamplesToTimeString((int)logicX);
                    SizeF textSize = graphics.MeasureString(time, SystemFonts.DefaultFont);
                    graphics.DrawString(time, SystemFonts.DefaultFont, brush, screenX - textSize.Width / 2, ScreenRullerHeight - 4 - textSize.Height);
                }
            }
        }

        #endregion

        #endregion

        #region Event handler functions

        private void synchronizer_ViewChanged(object sender, AudioEventArgs e)
        {
            if (sender == this)
                return;
            Invalidate();
        }

        private void synchronizer_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void synchronizer_AnnotationChanged(object sender, AnnotationChangedEventArgs e)
        {
            verticalOffset = 0;
            Invalidate();
        }

        /// <summary>
        /// The waveform marks the boundaries of the selected segment as the edit borders.
        /// </summary>
        private void synchronizer_AnnotationSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SegmentObject segment = SelectedSegment;
            synchronizer.EditBorders = segment == null ? null : new[] { segment.Start, segment.End };
            Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseOverControl = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseOverControl = false;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // OnPaint keeps the offset within the layers.
            verticalOffset = Math.Max(0, verticalOffset - Math.Sign(e.Delta) * 20);
            Invalidate();
        }

        /// <summary>
        /// A press on the ruler grabs the view; on a layer's tab selects the layer (a double click
        /// opens or closes it); on a layer's bottom edge grabs its height; on a segment boundary
        /// grabs the boundary; on a segment selects it (Ctrl adds or removes it) and puts the
        /// cursor there, and a press on a segment already selected may drag it whole; on an empty
        /// place selects the layer and starts an audio selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            screenMousePosition = e.Location;
            if (synchronizer == null || Annotation == null)
                return;

            wasMouseDown = true;
            dragMoved = false;
            mouseDownX = e.X;

            if (IsMouseOverRuller)
            {
                isDraggingRuller = true;
                grabbedRulerSample = ScreenXToLogic(e.X);
                return;
            }

            LayoutLayers();
            LayerObject layer = LayerAt(e.Location);
            if (layer == null)
                return;

            bool control = (ModifierKeys & Keys.Control) == Keys.Control;
            if (layer.NameAreaRectangle.Contains(e.Location) || layer.IsClosed)
            {
                if (e.Clicks == 2)
                {
                    layer.IsClosed = !layer.IsClosed;
                    Annotation.IsModified = true;
                }
                if (!control)
                    Annotation.ClearSelection();
                layer.IsSelected = !control || !layer.IsSelected;
                SendSelectionChanged(false);
                return;
            }

            if (!layer.IsLockedInSession && e.Y >= layer.ControlRectangle.Bottom - EdgeGrabWidth)
            {
                draggingLayer = layer;
                layer.IsDraggingBottom = true;
                return;
            }

            bool locked = IsLocked(layer);
            float logicX = ScreenXToLogic(e.X);
            bool atStart = false;
            SegmentObject segment = locked ? null : SegmentEdgeAt(layer, e.Location, out atStart);
            if (segment != null)
            {
                Annotation.ClearSelection();
                layer.IsSelected = true;
                segment.IsSelected = true;
                BeginBoundaryDrag(layer, segment, atStart);
                SendSelectionChanged(false);
                return;
            }

            segment = SegmentAt(layer, e.Location);
            if (segment != null)
            {
                bool wasSelected = segment.IsSelected;
                if (control)
                {
                    segment.IsSelected = !segment.IsSelected;
                }
                else if (!wasSelected)
                {
                    Annotation.ClearSelection();
                    segment.IsSelected = true;
                }
                layer.IsSelected = true;

                if (wasSelected && !control && !locked)
                {
                    pendingMoveSegment = segment;
                    draggingSegmentLayer = layer;
                    segment.DraggingMouseOffset = logicX - segment.Start;
                }

                synchronizer.SetCursorPosition(this, logicX);
                SendSelectionChanged(false);
                return;
            }

            Annotation.ClearSelection(!control, true);
            layer.IsSelected = true;
            isDraggingSelection = true;
            selectionAnchor = logicX;
            synchronizer.SetSelection(this, logicX, logicX);
            synchronizer.SetCursorPosition(this, logicX);
            SendSelectionChanged(false);
        }

        /// <summary>
        /// With StickToNeighbours, the neighbour touching the grabbed boundary follows it (the
        /// model's snap search leaves it out, so the boundary cannot snap onto its far edge).
        /// </summary>
        private void BeginBoundaryDrag(LayerObject layer, SegmentObject segment, bool atStart)
        {
            draggingSegment = segment;
            draggingSegmentLayer = layer;
            segment.IsDraggingStart = atStart;
            segment.IsDraggingEnd = !atStart;

            if (!synchronizer.StickToNeighbours)
                return;

            if (atStart)
                segment.LeftStickedNeighbour = layer.Segments.FindLeftNeighbour(segment, true);
            else
                segment.RightStickedNeighbour = layer.Segments.FindRightNeighbour(segment, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            screenMousePosition = e.Location;
            if (synchronizer == null || Annotation == null)
                return;

            if (isDraggingRuller)
            {
                // The sample grabbed stays under the pointer.
                StartViewPosition = grabbedRulerSample - e.X / ZoomFactorX;
            }
            else if (draggingLayer != null)
            {
                draggingLayer.Height = Math.Max(draggingLayer.ClosedLayerHeight, e.Y - draggingLayer.ControlRectangle.Top);
                dragMoved = true;
            }
            else if (isDraggingSelection)
            {
                float logicX = ScreenXToLogic(e.X);
                synchronizer.SetSelection(this, Math.Min(selectionAnchor, logicX), Math.Max(selectionAnchor, logicX));
            }
            else
            {
                if (pendingMoveSegment != null && Math.Abs(e.X - mouseDownX) > EdgeGrabWidth)
                {
                    draggingSegment = pendingMoveSegment;
                    draggingSegment.IsDragging = true;
                    pendingMoveSegment = null;
                }
                if (draggingSegment != null)
                    DragSegment(e.X);
            }

            UpdateMouseCursor();
            Invalidate();
        }

        /// <summary>
        /// Moves the grabbed boundary, or the whole segment, to the pointer and, with SnapToSegments,
        /// onto the nearest boundary of the open visible layers within the snap distance.
        /// </summary>
        private void DragSegment(int screenX)
        {
            SegmentObject segment = draggingSegment;
            float logicX = ScreenXToLogic(screenX);
            float snapDistance = SnapDistance / ZoomFactorX;
            float edited;

            if (segment.IsDraggingStart)
            {
                // The end stays where it is, and the start stays before it.
                float end = segment.End;
                segment.Start = Math.Min(logicX, end - 1);
                segment.End = end;
                if (synchronizer.SnapToSegments)
                    segment.SnapToTarget(Annotation.Layers.FindLeftSnapTarget(segment, snapDistance), snapDistance);
                edited = segment.Start;
            }
            else if (segment.IsDraggingEnd)
            {
                segment.End = logicX;
                if (synchronizer.SnapToSegments)
                    segment.SnapToTarget(Annotation.Layers.FindRightSnapTarget(segment, snapDistance), snapDistance);
                edited = segment.End;
            }
            else
            {
                segment.Start = logicX - segment.DraggingMouseOffset;
                if (synchronizer.SnapToSegments)
                    segment.SnapToTarget(Annotation.Layers.FindSnapTarget(segment, snapDistance), snapDistance);
                edited = segment.Start;
            }

            dragMoved = true;
            synchronizer.EditBorders = new[] { segment.Start, segment.End };
            if (synchronizer.CursorFollowEdit)
                synchronizer.SetCursorPosition(this, edited);
            synchronizer.Waveform?.Invalidate();
        }

        private void UpdateMouseCursor()
        {
            Cursor cursor = Cursors.Default;
            if (isDraggingRuller || IsMouseOverRuller)
            {
                cursor = Cursors.Hand;
            }
            else if (draggingLayer != null)
            {
                cursor = Cursors.SizeNS;
            }
            else if (draggingSegment != null)
            {
                cursor = draggingSegment.IsDragging ? Cursors.SizeAll : Cursors.SizeWE;
            }
            else
            {
                LayerObject layer = LayerAt(screenMousePosition);
                bool atStart;
                if (layer != null && !layer.IsClosed && !layer.IsLockedInSession && screenMousePosition.Y >= layer.ControlRectangle.Bottom - EdgeGrabWidth)
                    cursor = Cursors.SizeNS;
                else if (layer != null && !IsLocked(layer) && !layer.IsClosed && SegmentEdgeAt(layer, screenMousePosition, out atStart) != null)
                    cursor = Cursors.SizeWE;
            }
            Cursor = cursor;
        }

        /// <summary>
        /// Ends a drag. A moved segment or layer height marks the annotation modified once, so one
        /// drag is one undo step.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!wasMouseDown)
                return;
            wasMouseDown = false;

            if (draggingSegment != null)
            {
                SegmentObject segment = draggingSegment;
                SegmentObject neighbour = segment.LeftStickedNeighbour ?? segment.RightStickedNeighbour;
                segment.IsDragging = false;
                segment.IsDraggingStart = false;
                segment.IsDraggingEnd = false;
                segment.LeftStickedNeighbour = null;
                segment.RightStickedNeighbour = null;

                if (dragMoved)
                {
                    draggingSegmentLayer.Segments.Sort();
                    Annotation.IsModified = true;
                    OnSegmentModified(segment, draggingSegmentLayer);
                    if (neighbour != null)
                        OnSegmentModified(neighbour, draggingSegmentLayer);
                }
            }
            else if (draggingLayer != null)
            {
                draggingLayer.IsDraggingBottom = false;
                if (dragMoved)
                    Annotation.IsModified = true;
            }

            isDraggingRuller = false;
            isDraggingSelection = false;
            draggingLayer = null;
            draggingSegment = null;
            draggingSegmentLayer = null;
            pendingMoveSegment = null;
            dragMoved = false;
            Cursor = Cursors.Default;
            Invalidate();
        }

        /// <summary>
        /// The arrow keys select segments and layers, so they must reach OnKeyDown.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Every printable character and Backspace are typed into the selected segment's label
        /// (OnKeyPress), so they must not go to the menus' mnemonics.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            return charCode == '\b' || !char.IsControl(charCode) || base.IsInputChar(charCode);
        }

        /// <summary>
        /// Delete deletes; Left and Right select the neighbouring segment; Up and Down select the
        /// layer above or below and its segment nearest the selected one (or the cursor).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (synchronizer == null || Annotation == null || e.Modifiers != Keys.None)
                return;

            SegmentObject segment = SelectedSegment;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    Delete();
                    break;

                case Keys.Left:
                case Keys.Right:
                    if (segment == null)
                        return;
                    SegmentObject neighbour = e.KeyCode == Keys.Left ? Annotation.Layers.FindLeftNeighbour(segment) : Annotation.Layers.FindRightNeighbour(segment);
                    if (neighbour == null)
                        return;
                    Annotation.ClearSelection(false, true);
                    neighbour.IsSelected = true;
                    SendSelectionChanged(true);
                    break;

                case Keys.Up:
                case Keys.Down:
                    LayerCollection layers = VisibleLayers;
                    LayerObject layer = SelectedLayer;
                    int index = layer == null ? (e.KeyCode == Keys.Down ? 0 : layers.Count - 1) : layers.IndexOf(layer) + (e.KeyCode == Keys.Down ? 1 : -1);
                    if (index < 0 || index >= layers.Count)
                        return;
                    float timePoint = segment != null ? segment.Start + segment.Duration / 2 : CursorPosition;
                    Annotation.ClearSelection();
                    layers[index].IsSelected = true;
                    SelectNearestVisibleSegment(timePoint, layers[index]);
                    break;

                default:
                    return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// A typed character goes to the end of the selected segment's label and Backspace takes
        /// the last one off. Under AutoEditMode the first character typed into a segment replaces
        /// its label. Control characters (Ctrl shortcuts, Enter, Escape) are left to the form.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || synchronizer == null || Annotation == null)
                return;

            SegmentObject segment = SelectedSegment;
            LayerObject layer = segment == null ? null : Annotation.Layers.FindById(segment.IdLayer);
            if (layer == null || IsLocked(layer))
                return;

            if (e.KeyChar == '\b')
            {
                if (segment.Label.Length == 0)
                    return;
                segment.Label = segment.Label.Substring(0, segment.Label.Length - 1);
            }
            else if (char.IsControl(e.KeyChar))
            {
                return;
            }
            else
            {
                if (segment != editedSegment && synchronizer.AutoEditMode)
                    segment.Label = string.Empty;
                segment.Label += e.KeyChar;
            }

            editedSegment = segment;
            e.Handled = true;
            Annotation.IsModified = true;
            OnSegmentModified(segment, layer);
            Invalidate();
        }

        #endregion

        #region Component designer generated code
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // AnnotationLayers
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "AnnotationLayers";
            this.Size = new System.Drawing.Size(661, 200);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
