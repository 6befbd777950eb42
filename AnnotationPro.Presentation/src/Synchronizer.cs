/*
 * Holds the editor's shared view state in samples, plus its toggles, and is the hub that the views
 * and scroll bars talk through. A Set method stores a value, clamps or rejects it where needed,
 * writes the selection through to the audio and syncs the horizontal scroll bar. It then raises
 * one event whose AudioEventArgs put -1 in the fields it does not report. Commands such as
 * zooming, playback and undo are built on these Set methods, the DataServer's Audio and the
 * UndoRedoServer. A DataServer, UndoRedoServer or scroll bar is hooked when its property is set,
 * and its events come back out through this component's own events.
 */
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Keeps the view state that the editor's views share (cursor, view start, zoom and selection,
    /// all in samples) and the display and editing toggles, and tells every view of each change.
    /// The sender given to a Set method is passed on unchanged, so a view can ignore its own
    /// echoes. The events of the DataServer are re-raised here with the original sender.
    /// </summary>
    public class Synchronizer : Component
    {
        private DataServer dataServer;
        private UndoRedoServer undoRedoServer;
        private HScrollBar scrollBar;
        private VScrollBar annotationScrollBar;
        private IContainer components;

        private float cursorPosition;
        private float startViewPosition;
        /// <summary>
        /// The default of 0.01 pixels per sample shows 100 samples per pixel until a zoom is set.
        /// </summary>
        private float zoomFactorX = 0.01f;
        private float selectionStart;
        private float selectionEnd;

        private bool followCursor;
        /// <summary>
        /// AutoRewind and CursorFollowEdit start as true; the other toggles start as false.
        /// </summary>
        private bool autoRewind = true;
        private bool loopAudio;
        private bool magnify;
        private bool boundaries;
        private bool blackAndWhite;
        private bool snapToSegments;
        private bool stickToNeighbours;
        private bool autoSelection;
        private bool autoEditMode;
        private bool rememberOpenAudioFiles;
        private bool showEditBorders;
        private bool cursorFollowEdit = true;

        /// <summary>
        /// The four view events carry the new value in its own slot of AudioEventArgs (cursor, view
        /// start, zoom, selection start, selection end) and -1 in the others.
        /// </summary>
        public event CursorPositionChangedHandler CursorPositionChanged;
        public event StartViewPositionChangedHandler StartViewPositionChanged;
        public event ZoomFactorXChangedHandler ZoomFactorXChanged;
        public event AudioSelectionChangedHandler AudioSelectionChanged;
        public event AudioChangedHandler AudioChanged;
        public event ModifiedHandler AudioModified;
        public event AnnotationBordersChangedHandler AnnotationBordersChanged;
        public event ChangedHandler AnnotationModified;
        public event AnnotationChangedHandler AnnotationChanged;
        public event SelectionChangedHandler AnnotationSelectionChanged;
        public event StateChangedHandler StateChanged;
        public event PlaybackStartedHandler PlaybackStarted;
        public event PlaybackStoppedHandler PlaybackStopped;
        public event RecordingStartedHandler RecordingStarted;
        public event VideoChangedHandler VideoChanged;

        public Synchronizer()
        {
            InitializeComponent();
        }

        public Synchronizer(IContainer container)
        {
            // Adding to the container lets the designer's container dispose this component along
            // with its owner.
            container.Add(this);
            InitializeComponent();
        }

        #region Parts

        [DefaultValue(null)]
        public DataServer DataServer
        {
            get { return dataServer; }
            set
            {
                dataServer = value;
                if (dataServer != null)
                {
                    dataServer.AudioChanged += dataServer_AudioChanged;
                    // These events are passed on with the server's sender and arguments unchanged;
                    // only AudioChanged goes through a handler that resets the view first.
                    dataServer.VideoChanged += (sender, e) => VideoChanged?.Invoke(sender, e);
                    dataServer.AudioModified += (sender, e) => AudioModified?.Invoke(sender, e);
                    dataServer.AnnotationChanged += (sender, e) => AnnotationChanged?.Invoke(sender, e);
                    dataServer.AnnotationModified += (sender, e) => AnnotationModified?.Invoke(sender, e);
                    dataServer.AnnotationSelectionChanged += (sender, e) => AnnotationSelectionChanged?.Invoke(sender, e);
                    dataServer.PlaybackStarted += (sender, e) => PlaybackStarted?.Invoke(sender, e);
                    dataServer.PlaybackStopped += (sender, e) => PlaybackStopped?.Invoke(sender, e);
                    dataServer.RecordingStarted += (sender, e) => RecordingStarted?.Invoke(sender, e);
                }
            }
        }

        [DefaultValue(null)]
        public AnnotationLayers AnnotationLayers { get; set; }

        [DefaultValue(null)]
        public Spectrogram Spectrogram { get; set; }

        [DefaultValue(null)]
        public Waveform Waveform { get; set; }

        [DefaultValue(null)]
        public Waveform WaveformNavigator { get; set; }

        /// <summary>
        /// A restore made by the server is shown and passed on as AnnotationModified with the
        /// server as sender, so the server does not store it again as a new edit.
        /// </summary>
        [DefaultValue(null)]
        public UndoRedoServer UndoRedoServer
        {
            get { return undoRedoServer; }
            set
            {
                undoRedoServer = value;
                if (undoRedoServer != null)
                {
                    undoRedoServer.AnnotationModified += undoRedoServer_AnnotationModified;
                }
            }
        }

        /// <summary>
        /// Scrolls the view along the audio; its units are samples.
        /// </summary>
        [DefaultValue(null)]
        public HScrollBar ScrollBar
        {
            get { return scrollBar; }
            set
            {
                scrollBar = value;
                if (scrollBar != null)
                {
                    scrollBar.Scroll += scrollBar_Scroll;
                    // The bar is synced at once to the current length, zoom and view start, so it
                    // is right before any further change.
                    UpdateScrollBar();
                }
            }
        }

        /// <summary>
        /// Scrolls the layers up and down; its value is the layers' VerticalOffset.
        /// </summary>
        [DefaultValue(null)]
        public VScrollBar AnnotationScrollBar
        {
            get { return annotationScrollBar; }
            set
            {
                annotationScrollBar = value;
                if (annotationScrollBar != null)
                {
                    annotationScrollBar.Scroll += annotationScrollBar_Scroll;
                }
            }
        }

        #endregion

        #region View state

        public float CursorPosition
        {
            get { return cursorPosition; }
        }

        public float StartViewPosition
        {
            get { return startViewPosition; }
        }

        /// <summary>
        /// The last sample shown: the view start plus the screen width in samples.
        /// </summary>
        public float EndViewPosition
        {
            // With a screen of 800 pixels and the default zoom of 0.01, the view spans 80000
            // samples.
            get { return startViewPosition + ScreenWidth / zoomFactorX; }
        }

        /// <summary>
        /// Pixels per sample.
        /// </summary>
        public float ZoomFactorX
        {
            get { return zoomFactorX; }
        }

        public float SelectionStart
        {
            get { return selectionStart; }
        }

        public float SelectionEnd
        {
            get { return selectionEnd; }
        }

        /// <summary>
        /// Width in pixels of the views.
        /// </summary>
        public int ScreenWidth { get; set; }

        /// <summary>
        /// Positions in samples that the waveform marks while a boundary is edited; may be null.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<float> EditBorders { get; set; }

        /// <summary>
        /// An empty selection stays at the cursor, so that playback, which starts at the audio's
        /// selection, starts at the cursor.
        /// </summary>
        public void SetCursorPosition(object sender, float position)
        {
            cursorPosition = position;
            // A non-empty selection is kept. When an empty one moves, only the audio is updated;
            // no AudioSelectionChanged is raised.
            if (selectionStart == selectionEnd)
            {
                selectionStart = selectionEnd = position;
                WriteSelectionToAudio();
            }
            CursorPositionChanged?.Invoke(sender, new AudioEventArgs(position, -1, -1, -1, -1));
        }

        /// <summary>
        /// The view start is kept between 0 and the last start that still fills the screen.
        /// </summary>
        public void SetStartViewPosition(object sender, float position)
        {
            // The upper clamp runs first, so an audio shorter than the screen ends at 0. For
            // example, 1000 samples, 800 pixels and zoom 0.01 give last = 1000 - 80000 = -79000,
            // and the start becomes 0.
            float last = SamplesCount - ScreenWidth / zoomFactorX;
            if (position > last)
                position = last;
            if (position < 0)
                position = 0;

            startViewPosition = position;
            // The scroll bar is updated before the event, so handlers find it already in step.
            UpdateScrollBar();
            StartViewPositionChanged?.Invoke(sender, new AudioEventArgs(-1, position, -1, -1, -1));
        }

        public void SetZoomFactorX(object sender, float pixelsPerSample)
        {
            // Invalid values are dropped silently, with no event. The view start is not re-clamped
            // here, which is why the zoom commands set it right after.
            if (pixelsPerSample <= 0 || float.IsInfinity(pixelsPerSample) || float.IsNaN(pixelsPerSample))
                return;

            zoomFactorX = pixelsPerSample;
            UpdateScrollBar();
            ZoomFactorXChanged?.Invoke(sender, new AudioEventArgs(-1, -1, pixelsPerSample, -1, -1));
        }

        /// <summary>
        /// -1 keeps that end. The audio gets the same selection, as it plays the selection.
        /// </summary>
        public void SetSelection(object sender, float start, float end)
        {
            // -1 is a sentinel, so a real position of -1 cannot be set. The ends are stored
            // unordered, so start may exceed end.
            if (start != -1f)
                selectionStart = start;
            if (end != -1f)
                selectionEnd = end;

            WriteSelectionToAudio();
            // Both ends are reported, including one that was kept.
            AudioSelectionChanged?.Invoke(sender, new AudioEventArgs(-1, -1, -1, selectionStart, selectionEnd));
        }

        #endregion

        #region Toggles

        /// <summary>
        /// Each toggle raises StateChanged, with this component as sender, on every set, even when
        /// the value does not change.
        /// </summary>
        public bool FollowCursor
        {
            get { return followCursor; }
            set { followCursor = value; OnStateChanged(); }
        }

        public bool AutoRewind
        {
            get { return autoRewind; }
            set { autoRewind = value; OnStateChanged(); }
        }

        public bool LoopAudio
        {
            get { return loopAudio; }
            set { loopAudio = value; OnStateChanged(); }
        }

        public bool Magnify
        {
            get { return magnify; }
            set { magnify = value; OnStateChanged(); }
        }

        public bool Boundaries
        {
            get { return boundaries; }
            set { boundaries = value; OnStateChanged(); }
        }

        public bool BlackAndWhite
        {
            get { return blackAndWhite; }
            set { blackAndWhite = value; OnStateChanged(); }
        }

        public bool SnapToSegments
        {
            get { return snapToSegments; }
            set { snapToSegments = value; OnStateChanged(); }
        }

        public bool StickToNeighbours
        {
            get { return stickToNeighbours; }
            set { stickToNeighbours = value; OnStateChanged(); }
        }

        public bool AutoSelection
        {
            get { return autoSelection; }
            set { autoSelection = value; OnStateChanged(); }
        }

        public bool AutoEditMode
        {
            get { return autoEditMode; }
            set { autoEditMode = value; OnStateChanged(); }
        }

        public bool RememberOpenAudioFiles
        {
            get { return rememberOpenAudioFiles; }
            set { rememberOpenAudioFiles = value; OnStateChanged(); }
        }

        public bool ShowEditBorders
        {
            get { return showEditBorders; }
            set { showEditBorders = value; OnStateChanged(); }
        }

        public bool CursorFollowEdit
        {
            get { return cursorFollowEdit; }
            set { cursorFollowEdit = value; OnStateChanged(); }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Doubles the zoom, keeping the middle of the view in place.
        /// </summary>
        public void ZoomIn()
        {
            // No upper bound applies here. For example, 0.01 becomes 0.02 and the view on 800
            // pixels narrows from 80000 to 40000 samples.
            ZoomAroundCentre(zoomFactorX * 2);
        }

        /// <summary>
        /// Halves the zoom, keeping the middle of the view in place, but not beyond the whole
        /// audio on the screen.
        /// </summary>
        public void ZoomOut()
        {
            float zoom = zoomFactorX / 2;
            // The floor is the zoom that fits the whole audio. With 800 pixels and 80000 samples
            // it is 0.01, so halving 0.015 to 0.0075 is raised back to 0.01. Without audio no
            // floor applies.
            if (SamplesCount > 0 && zoom < (float)ScreenWidth / SamplesCount)
                zoom = (float)ScreenWidth / SamplesCount;
            ZoomAroundCentre(zoom);
        }

        public void ZoomToSelection()
        {
            float start = Math.Min(selectionStart, selectionEnd);
            float end = Math.Max(selectionStart, selectionEnd);
            // A reversed selection is ordered first. An empty selection or a zero screen width
            // leaves the view alone.
            if (end <= start || ScreenWidth <= 0)
                return;

            // The zoom is set before the start so the start clamp uses the new zoom. For example,
            // 1000 to 5000 on 800 pixels gives 0.2 pixels per sample, starting at 1000.
            SetZoomFactorX(this, ScreenWidth / (end - start));
            SetStartViewPosition(this, start);
        }

        public void ZoomToFullAudio()
        {
            if (SamplesCount <= 0 || ScreenWidth <= 0)
                return;

            // At a zoom of width over length the last valid start works out to 0. For example, 800
            // pixels for 80000 samples gives 0.01.
            SetZoomFactorX(this, (float)ScreenWidth / SamplesCount);
            SetStartViewPosition(this, 0);
        }

        public void Play()
        {
            // Needs a DataServer with loaded Audio. Both toggles are copied on each Play, so a
            // change made while playing reaches the audio only at the next Play.
            Audio audio = DataServer.Audio;
            audio.AutoRewind = AutoRewind;
            audio.Loop = LoopAudio;
            audio.Play();
        }

        public void Stop()
        {
            DataServer.Audio.Stop();
        }

        public void PlayStop()
        {
            if (DataServer.Audio.IsPlaying)
                Stop();
            else
                Play();
        }

        /// <summary>
        /// Records into the audio from the selection start, or stops a running recording.
        /// </summary>
        public void RecordStop()
        {
            Audio audio = DataServer.Audio;
            // The recording goes to the audio's own FilePath.
            if (audio.IsRecording)
                audio.StopRecording();
            else
                audio.StartRecording(audio.FilePath);
        }

        public void Undo()
        {
            // With no UndoRedoServer both Undo and Redo do nothing. A restore comes back through
            // undoRedoServer_AnnotationModified.
            UndoRedoServer?.Undo();
        }

        public void Redo()
        {
            UndoRedoServer?.Redo();
        }

        #endregion

        #region Conversions

        public int SamplesToMiliseconds(int samples)
        {
            // The long product avoids int overflow above about 2.1 million samples; the result is
            // truncated. For example, 66150 samples at 44100 give 1500 ms.
            return (int)((long)samples * 1000 / Samplerate);
        }

        public float MilisecondsToSamples(int miliseconds)
        {
            // The result is a float and is not rounded; 500 ms at 44100 gives 22050 samples.
            return miliseconds * (float)Samplerate / 1000;
        }

        /// <summary>
        /// Minutes, seconds and milliseconds, e.g. 83250 ms gives "01:23.250".
        /// </summary>
        public string MilisecondsToString(int miliseconds)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(miliseconds);
            // TotalMinutes lets minutes pass 59 instead of wrapping into hours, so 3723000 ms
            // gives "62:03.000".
            return ((int)time.TotalMinutes).ToString("00") + ":" + time.Seconds.ToString("00") + "." + time.Milliseconds.ToString("000");
        }

        public string SamplesToTimeString(int samples)
        {
            // Sub-millisecond parts are dropped by the integer conversion before formatting.
            return MilisecondsToString(SamplesToMiliseconds(samples));
        }

        /// <summary>
        /// Level of a sample value against full scale; silence gives the floor of the bit depth
        /// (about -90 dB for 16 bits).
        /// </summary>
        public double AudioValueToDecibels(int value)
        {
            double fullScale = DataServer.Audio.Maximum / 2;
            // Flooring the magnitude at 1 keeps Log10 away from zero. A value equal to fullScale
            // gives 0 dB, and half of it about -6 dB.
            return 20 * Math.Log10(Math.Max(Math.Abs(value), 1) / fullScale);
        }

        #endregion

        #region Private

        private int SamplesCount
        {
            // Without audio the length is 0, which turns off the zoom-out floor and the full-audio
            // zoom.
            get { return DataServer?.Audio == null ? 0 : DataServer.Audio.SamplesCount; }
        }

        private int Samplerate
        {
            // The fallback rate of 44100 keeps the conversions usable before any audio is loaded.
            get { return DataServer?.Audio == null ? 44100 : DataServer.Audio.Samplerate; }
        }

        private void ZoomAroundCentre(float zoom)
        {
            // The centre is taken at the old zoom before SetZoomFactorX changes it. For example,
            // start 0, 800 pixels and zoom 0.01 give centre 40000; at 0.02 the half width is
            // 20000, so the start becomes 20000. A rejected zoom leaves the start where it was.
            float centre = startViewPosition + ScreenWidth / zoomFactorX / 2;
            SetZoomFactorX(this, zoom);
            SetStartViewPosition(this, centre - ScreenWidth / zoomFactorX / 2);
        }

        private void WriteSelectionToAudio()
        {
            // Without audio the selection lives only in this component.
            if (DataServer?.Audio == null)
                return;
            DataServer.Audio.SelectionStart = selectionStart;
            DataServer.Audio.SelectionEnd = selectionEnd;
        }

        private void UpdateScrollBar()
        {
            if (scrollBar == null)
                return;
            scrollBar.Minimum = 0;
            // Maximum is the last sample index. The user can scroll only to Maximum - LargeChange
            // + 1, so the page of visible samples stops the bar where the last sample reaches the
            // right edge.
            scrollBar.Maximum = Math.Max(0, SamplesCount - 1);
            scrollBar.LargeChange = Math.Max(1, (int)(ScreenWidth / zoomFactorX));
            // A page of 80000 samples gives a step of 8000.
            scrollBar.SmallChange = Math.Max(1, scrollBar.LargeChange / 10);
            // Value must stay within the range, so the truncated start is capped at Maximum.
            scrollBar.Value = Math.Min(scrollBar.Maximum, (int)startViewPosition);
        }

        private void OnStateChanged()
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Another audio shows whole, with the cursor inside it.
        /// </summary>
        private void dataServer_AudioChanged(object sender, EventArgs e)
        {
            // Re-clamping the old start to the new length matters when ZoomToFullAudio returns
            // early for an empty audio or a zero width.
            SetStartViewPosition(this, startViewPosition);
            ZoomToFullAudio();
            // A cursor past the new audio's end goes back to 0, which also moves an empty
            // selection there.
            if (cursorPosition > SamplesCount)
                SetCursorPosition(this, 0);
            // This is raised last, so listeners see the view already reset.
            AudioChanged?.Invoke(sender, e);
        }

        private void undoRedoServer_AnnotationModified(object sender, EventArgs e)
        {
            // The layers are redrawn before listeners hear of the restore.
            AnnotationLayers?.Refresh();
            AnnotationModified?.Invoke(sender, e);
        }

        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar is passed as sender, and its value still goes through the start clamp.
            SetStartViewPosition(sender, e.NewValue);
        }

        private void annotationScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (AnnotationLayers == null)
                return;
            // Vertical scrolling only redraws the layers; no event is raised.
            AnnotationLayers.VerticalOffset = e.NewValue;
            AnnotationLayers.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // This releases the container made in InitializeComponent.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
