/*
 * Hosts an audio annotation editor as a WinForms user control: designer-created child controls
 * (waveform, spectrogram, annotation layers, layer list, toolbars) share one synchronizer, whose
 * data server holds the current annotation and audio. The constructor wires handlers to the
 * synchronizer's and spectrogram's events and gives the helper forms access to the shared
 * synchronizer or to this editor. Most public properties either pass through to a child control or
 * record a display flag and raise StateChanged so the host can react. Opening or creating an
 * annotation sets the annotation's Loading flag, loads or builds the data, finds or creates
 * matching audio, then resets the undo history to that state before clearing Loading. Session mode
 * limits how often playback may be started and blocks recording.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using AnnotationPro.Logic;
using AnnotationPro.Statistics;
using AnnotationPro.Shared;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    public partial class AnnotationEditor : UserControl
    {
        /// <summary>
        /// Backing field for InSessionMode; only that setter should change it, because the setter
        /// also resets the listen counter and shows the session label.
        /// </summary>
        private bool inSessionMode;
        private bool workspaceVisible;
        private bool workspaceModeEnabled;

        /// <summary>
        /// The helper forms are created once, together with the control, and reused; each Show call
        /// displays the same instance again rather than building a new form.
        /// </summary>
        FormAutoSegmentation formAutoSegmentation = new FormAutoSegmentation();
        FormSegmentList formSegmentList = new FormSegmentList();
        FormSegmentationConsistency formSegmentationConsistency = new FormSegmentationConsistency();
        /// <summary>
        /// Defaults for the view flags; toolbarsVisible only takes effect on the tool strips once
        /// the ToolbarsVisible setter runs.
        /// </summary>
        private bool toolbarsVisible = true;
        private bool corpusProVisible = false;
        private bool propertiesVisible = true;
        private bool featureSpaceVisible = true;
        private bool videoVisible = true;
        /// <summary>
        /// Default coordinate style passed to every layer or segment created through AddNewLayer,
        /// InsertSegment and NewAnnotation.
        /// </summary>
        private CoordinateControlStyle coordinateStyle = CoordinateControlStyle.ActivePassiveNegativePositive;
        FormDetectSilence formDetectSilence;
        FormLayerOffset formLayerOffset;

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton buttonAddNewLayer;
        private AnnotationLayers annotationLayers1;
        private System.Windows.Forms.ToolStripButton buttonDelete;
        private Waveform waveform1;
        private System.Windows.Forms.SplitContainer splitContainerLayers;
        private Waveform waveform2;
        private System.Windows.Forms.SplitContainer splitContainerAudio;
        private System.Windows.Forms.ToolStrip toolStripAudio;
        private Synchronizer synchronizer1;
        private System.Windows.Forms.ToolStripButton buttonInsertSegment;
        private System.Windows.Forms.ToolStripButton buttonAutoSize;
        private System.Windows.Forms.ToolStripDropDownButton buttonImportExport;
        private System.Windows.Forms.ToolStripMenuItem buttonImportTxt;
        private System.Windows.Forms.ToolStripButton buttonPlay;
        private System.Windows.Forms.ToolStripButton buttonShowSpectrogram;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripButton buttonZoomOut;
        private System.Windows.Forms.ToolStripButton buttonZoomIn;
        private System.Windows.Forms.ToolStripMenuItem buttonImportBLF;
        private System.Windows.Forms.ToolStripMenuItem buttonImportTRS;
        private System.Windows.Forms.ToolStripButton buttonZoomToSelection;
        private System.Windows.Forms.ToolStripButton buttonZoomToFullWave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton buttonCloseLayer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem buttonExportLayerToCSVFile;
        private System.Windows.Forms.ToolStripMenuItem buttonExportLayerToTextFile;
        private System.Windows.Forms.ToolStripLabel labelSessionMode;
        private SessionEventComponent sessionEvents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem menuExportToCSV;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripMenuItem buttonExportLayerToTextAndAudioFiles;
        private System.Windows.Forms.ToolStripButton buttonDuplicateLayer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton buttonSplitSegment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelStatusAudio;
        private ToolStripDropDownButton buttonConvert;
        private ToolStripButton buttonConsolidateSegments;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton buttonSegmentList;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel labelCopyright;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem buttonImportCSVLabelStartStop;
        private ToolStripStatusLabel labelStatusRate;
        private ToolStripDropDownButton buttonRateMenu;
        private ToolStripMenuItem menuRateExceptionList;
        private Spectrogram spectrogram1;
        private ToolStripMenuItem buttonImportTextGrid;
        private ToolStripMenuItem buttonExportToTextGrid;
        private DataServer dataServer1;
        private ToolStripButton buttonGoToStart;
        private ToolStripSeparator toolStripSeparator22;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar1;
        private UndoRedoServer undoRedoServer1;
        private ToolStripButton buttonFindReplace;
        private ToolStripSeparator toolStripSeparator23;
        private AnnotationPro.Logic.Audio audio1;
        private ToolStripButton buttonTakeAudioPhotoToClipboard;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripDropDownButton buttonSegmentsMoreActions;
        private ToolStripMenuItem buttonGroup;
        private ToolStripMenuItem buttonUngroup;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem buttonShowAllSegments;
        private ToolStripMenuItem buttonShowSelectedSegments;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem buttonSelectAudioFromSegment;
        private ToolStripMenuItem buttonResizeToAudioSelection;
        private ToolStripMenuItem buttonAutoSegmentation;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem buttonExportToAntAndAudioFiles;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton buttonAutoRewind;
        private ToolStripButton buttonLoopAudio;
        private ToolStripButton buttonFollowCursor;
        private ToolStripButton buttonMagnify;
        private ToolStripButton buttonBoundaries;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton buttonSnapToSegments;
        private ToolStripButton buttonStickToNeighbours;
        private ToolStripButton buttonAutoSelection;
        private ToolStripButton buttonAutoEditMode;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton buttonAutoSaveOpenAudio;
        private ToolStripDropDownButton buttonFFTParameters;
        private ToolStripMenuItem menuFFT128;
        private ToolStripMenuItem menuFFT256;
        private ToolStripMenuItem menuFFT512;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem menuFFTHamming;
        private ToolStripMenuItem menuFFTBlackman;
        private ToolStripMenuItem menuFFTHann;
        private ToolStripMenuItem menuFFTGauss;
        private ToolStripMenuItem menuFFTBartlett;
        private ToolStripMenuItem menuFFTBartletHann;
        private ToolStripMenuItem menuFFTTriangle;
        private ToolStripMenuItem menuFFT64;
        private ToolStripMenuItem menuFFT1024;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem menuBrightnessAndContrast;
        private ToolStripButton buttonShowWaveform;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton buttonCursorFollowEdit;
        private ToolStripButton buttonShowEditBorders;
        private ToolStripSeparator toolStripSeparator20;
        private Panel panel3;
        private CheckBox buttonLayerList;
        private SplitContainer splitLayerListEditor;
        private LayerList layerList1;
        private ToolStripMenuItem buttonSegmentationConsistency;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private ToolStripButton buttonHighQualityAudioDisplay;
        private ToolStripButton buttonHighQualityAnnotationDisplay;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripStatusLabel labelStatusDuration;
        private ToolStripMenuItem menuSamplerate8;
        private ToolStripMenuItem menuSamplerate11;
        private ToolStripMenuItem menuSamplerate22;
        private ToolStripMenuItem menuSamplerate32;
        private ToolStripMenuItem menuSamplerate44;
        private ToolStripMenuItem menuSamplerate48;
        private ToolStripMenuItem menuSamplerate88;
        private ToolStripMenuItem menuSamplerate96;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem menuBits8;
        private ToolStripMenuItem menuBits16;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem menuChannelsMono;
        private ToolStripMenuItem menuChannelsStereo;
        private ToolStripMenuItem menuSamplerate16;
        private ToolStripMenuItem buttonImportPraatF0;
        private ToolStripMenuItem buttonImportPraatFormants;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripStatusLabel labelStatusAnnotation;
        private ToolStripButton buttonMoreAudio;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripButton buttonLessAudio;
        private ToolStripMenuItem buttonAutoAlign;
        private ToolStripMenuItem buttonImportXra;
        private ToolStripMenuItem buttonExportToXRA;
        private AnnotationPro.Logic.Annotation annotation1;
        private ToolStripMenuItem buttonImportCSVFile;
        private ToolStripMenuItem buttonImportEAF;
        private ToolStripMenuItem buttonExportToEAF;
        private ToolStripButton buttonCrop;
        private ToolStripButton buttonRecord;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem menuFreqCutFull;
        private ToolStripMenuItem menuFreqCut16;
        private ToolStripMenuItem menuFreqCut14;
        private ToolStripMenuItem menuFreqCut12;
        private ToolStripMenuItem menuFreqCut10;
        private ToolStripMenuItem menuFreqCut8;
        private ToolStripMenuItem menuFreqCut6;
        private ToolStripStatusLabel labelGDI;
        private System.Windows.Forms.Timer timerGDI;
        private ToolStripMenuItem buttonImportBVH;
        private ToolStripMenuItem buttonExportChartLayerAsWAVFile;
        private AnnotationPro.Logic.Video video1;

        #endregion
        public AnnotationEditor()
        {
            // Must run first: every designer field used below, including synchronizer1 and
            // spectrogram1, is still null before this call.
            InitializeComponent();

            // Register events
            synchronizer1.CursorPositionChanged += synchronizer_CursorPositionChanged;
            synchronizer1.StartViewPositionChanged += synchronizer_StartViewPositionChanged;
            synchronizer1.ZoomFactorXChanged += synchronizer_ZoomFactorXChanged;
            synchronizer1.AudioChanged += synchronizer_AudioChanged;
            synchronizer1.AudioModified += synchronizer1_AudioModified;
            synchronizer1.PlaybackStopped += synchronizer_PlaybackStopped;
            synchronizer1.PlaybackStarted += synchronizer_PlaybackStarted;
            synchronizer1.RecordingStarted += synchronizer1_RecordingStarted;
            synchronizer1.AnnotationChanged += synchronizer_AnnotationChanged;
            synchronizer1.AnnotationModified += synchronizer_AnnotationModified;
            synchronizer1.AnnotationSelectionChanged += new SelectionChangedHandler(synchronizer_AnnotationSelectionChanged);
            synchronizer1.StateChanged += new StateChangedHandler(synchronizer_StateChanged);
            synchronizer1.VideoChanged += synchronizer_VideoChanged;
            // Spectrogram FFT and frequency-filter changes are reported by the spectrogram itself
            // rather than through the synchronizer.
            spectrogram1.FFTParametersChanged += spectrogram1_FFTParametersChanged;
            spectrogram1.FrequencyFiltersChanged += Spectrogram1_FrequencyFiltersChanged;

            // Set synchronizer to forms
            formAutoSegmentation.Synchronizer = synchronizer1;
            // The segment list form gets the whole editor instead of only the synchronizer, so it
            // can use the editor's selection and navigation members.
            formSegmentationConsistency.Synchronizer = synchronizer1;
            formSegmentList.AnnotationEditor = this;

            // Make some initializations
            splitContainerAudio.Panel1Collapsed = true;   // Spectrogram

            // Synchronizer is the property returning synchronizer1; RefreshLayers later reads this
            // Spectrogram back to invalidate it.
            Synchronizer.Spectrogram = spectrogram1;

            // Lets the control accept drag-and-drop, so drag events reach it.
            AllowDrop = true;
        }

        /// <summary>
        /// Passes the synchronizer's video change on to this control's VideoChanged subscribers,
        /// keeping the original sender instead of substituting this control.
        /// </summary>
        private void synchronizer_VideoChanged(object sender, EventArgs e)
        {
            VideoChanged?.Invoke(sender, e);
        }

        public WorkspaceControl Workspace { get; set; }

        /// <summary>
        /// Shows or hides both tool strips together; the flag is stored so the getter reports the
        /// last value set.
        /// </summary>
        public bool ToolbarsVisible
        {
            get { return toolbarsVisible; }
            set
            {
                toolbarsVisible = value;
                toolStripAudio.Visible = value;
                toolStrip3.Visible = value;
            }
        }

        /// <summary>
        /// Leaving session mode resets SessionListenCount to zero, so a later session starts with a
        /// full listen allowance; entering session mode keeps the current count.
        /// </summary>
        public bool InSessionMode
        {
            get { return inSessionMode; }
            set
            {
                inSessionMode = value;

                if (!inSessionMode)
                {
                    SessionListenCount = 0;
                }

                labelSessionMode.Visible = inSessionMode;

                // Raised after the label is updated, so subscribers see the final session state.
                if (SessionModeChanged != null)
                    SessionModeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Lets a host swap in its own session event component in place of the one the designer
        /// created.
        /// </summary>
        public SessionEventComponent SessionEvents
        {
            get { return sessionEvents; }
            set { sessionEvents = value; }
        }

        public Synchronizer Synchronizer
        {
            get { return synchronizer1; }
        }

        public AnnotationLayers AnnotationLayers
        {
            get { return annotationLayers1; }
        }

        /// <summary>
        /// Counts playback starts allowed in the current session; PlayStop increments it and
        /// leaving session mode resets it.
        /// </summary>
        public int SessionListenCount { get; set; }
        
        /// <summary>
        /// Read directly from the data server's annotation, so it covers edits made through any
        /// view sharing the synchronizer, not only through this control.
        /// </summary>
        public bool IsAnnotationModified
        {
            get { return Synchronizer.DataServer.Annotation.IsModified; }
        }

        public bool IsAudioModified
        {
            get { return Synchronizer.DataServer.Audio.IsModified; }
        }

        /// <summary>
        /// The selection properties below all pass straight through to the annotation layers
        /// control; the editor keeps no selection of its own.
        /// </summary>
        public LayerObject SelectedLayer
        {
            get { return annotationLayers1.SelectedLayer; }
        }

        public LayerCollection SelectedLayers
        {
            get { return annotationLayers1.SelectedLayers; }
        }

        public SegmentObject SelectedSegment
        {
            get { return annotationLayers1.SelectedSegment; }
        }

        public SegmentCollection SelectedSegments
        {
            get { return annotationLayers1.SelectedSegments; }
        }

        /// <summary>
        /// This and the following visibility flags only store the value and raise StateChanged; no
        /// control in this class is shown or hidden by them, so the StateChanged listener has to
        /// apply them.
        /// </summary>
        public bool PropertiesVisible
        {
            get { return propertiesVisible; }
            set { propertiesVisible = value; if (StateChanged != null) StateChanged(this, new EventArgs()); }
        }

        public bool FeatureSpaceVisible
        {
            get { return featureSpaceVisible; }
            set { featureSpaceVisible = value; if (StateChanged != null) StateChanged(this, new EventArgs());}
        }

        public bool VideoVisible
        {
            get { return videoVisible; }
            set { videoVisible = value; if (StateChanged != null) StateChanged(this, new EventArgs());  }
        }

        public bool WorkspaceVisible
        {
            get { return workspaceVisible; }
            set { workspaceVisible = value; if (StateChanged != null) StateChanged(this, new EventArgs()); }
        }

        public bool WorkspaceModeEnabled
        {
            get { return workspaceModeEnabled; }
            set {  workspaceModeEnabled = value; if (StateChanged != null) StateChanged(this, new EventArgs()); }
        }

        public bool CorpusProVisible
        {
            get { return corpusProVisible; }
            set { corpusProVisible = value; if (StateChanged != null) StateChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// The toolbar button's Checked state is the stored value. FFT settings are enabled only
        /// while the spectrogram shows, and the spectrogram pane, collapsed in the constructor,
        /// opens when this is set to true.
        /// </summary>
        public bool SpectrogramVisible
        {
            get { return buttonShowSpectrogram.Checked; }
            set 
            { 
                buttonShowSpectrogram.Checked = value;
                buttonFFTParameters.Enabled = value;
                splitContainerAudio.Panel1Collapsed = !value;
                StateChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Collapsing Panel1 of splitContainerLayers hides the waveform while leaving the rest of
        /// that split in place.
        /// </summary>
        public bool WaveformVisible
        {
            get { return buttonShowWaveform.Checked; }
            set 
            { 
                buttonShowWaveform.Checked = value;
                splitContainerLayers.Panel1Collapsed = !value;         
                StateChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Applies the quality setting to both waveform and spectrogram; unlike the visibility
        /// properties it raises no StateChanged.
        /// </summary>
        public bool HighQualityAudioDisplay
        {
            get { return buttonHighQualityAudioDisplay.Checked; }
            set
            {
                buttonHighQualityAudioDisplay.Checked = value;
                waveform1.HighQuality = value;
                spectrogram1.HighQuality = value;
            }
        }

        public bool HighQualityAnnotationDisplay
        {
            get { return buttonHighQualityAnnotationDisplay.Checked; }
            set 
            {
                buttonHighQualityAnnotationDisplay.Checked = value;
                annotationLayers1.HighQuality = value;
            }
        }

        /// <summary>
        /// Collapsing or expanding the layer list changes the editor's available width, so
        /// RefreshEditorWidth runs before listeners hear of the change.
        /// </summary>
        public bool LayerListVisible
        {
            get { return buttonLayerList.Checked; }
            set
            {
                buttonLayerList.Checked = value;
                splitLayerListEditor.Panel1Collapsed = !buttonLayerList.Checked;

                RefreshEditorWidth();

                if (StateChanged != null)
                    StateChanged(this, new EventArgs());
            }
        }

        #region FFT Parameters

        /// <summary>
        /// The FFT and spectrogram display properties hold no state here; they read and write the
        /// spectrogram control, which reports changes through the events subscribed in the
        /// constructor.
        /// </summary>
        public int FFTWindowWidth
        {
            get { return spectrogram1.FFTWindowWidth; }
            set { spectrogram1.FFTWindowWidth = value; }
        }

        public FFTFilterWindow FFTFilterWindow
        {
            get { return spectrogram1.FFTFilterWindow; }
            set { spectrogram1.FFTFilterWindow = value; }
        }

        public float SpectrogramHighCutFrequency
        {
            get { return spectrogram1.SpectrogramHighCutFrequency; }
            set { spectrogram1.SpectrogramHighCutFrequency = value; }
        }

        public double SpectrogramBrightness
        {
            get { return spectrogram1.Brightness; }
            set { spectrogram1.Brightness = value; }
        }

        public double SpectrogramContrast
        {
            get { return spectrogram1.Contrast; }
            set { spectrogram1.Contrast = value; }
        }
        #endregion

        /// <summary>
        /// Changing the style affects only layers and segments created afterwards; existing layers
        /// keep the style they were given.
        /// </summary>
        public CoordinateControlStyle CoordinateStyle
        {
            get { return coordinateStyle; }
            set { coordinateStyle = value; }
        }

        /// <summary>
        /// Moves the selection to the right-hand neighbour of the selected layer's selected
        /// segment. It returns silently when there is no selected layer, no selected segment, or no
        /// neighbour, for example on the last segment of a layer.
        /// </summary>
        public void GoNextSegment(bool withSelection)
        {
            if (SelectedLayer == null) 
                return;
            SegmentObject segment = SelectedLayer.SelectedSegment;
            if (segment == null) 
                return;
            
            Annotation annotation = Synchronizer.DataServer.Annotation;
            SegmentObject nextSegment = annotation.Layers.FindRightNeighbour(segment);
            if (nextSegment == null) 
                return;

            // Clearing the existing selection first leaves the neighbour as the only selected
            // segment.
            annotation.Layers.ClearSelection(false, true);
            nextSegment.IsSelected = true;

            // The audio selection follows the new segment's start and end when the caller asks for
            // it or when AutoSelection is on; otherwise only the segment selection moves.
            if (withSelection || AutoSelection)
                Synchronizer.SetSelection(this, nextSegment.Start, nextSegment.End);

            // Announced last, so listeners read the selection after it has fully changed.
            Synchronizer.DataServer.Annotation.SendSelectionChanged(this, new SelectionChangedEventArgs());
        }

        public void GoPrevSegment(bool withSelection)
        {
            if (SelectedLayer == null) 
                return;
            SegmentObject segment = SelectedLayer.SelectedSegment;
            if (segment == null) 
                return;
            
            Annotation annotation = Synchronizer.DataServer.Annotation;
            // Apart from the direction, this method mirrors GoNextSegment.
            SegmentObject previousSegment = annotation.Layers.FindLeftNeighbour(segment);
            if (previousSegment == null) 
                return;

            annotation.Layers.ClearSelection(false, true);
            previousSegment.IsSelected = true;

            if (withSelection || AutoSelection)
                Synchronizer.SetSelection(this, previousSegment.Start, previousSegment.End);

            Synchronizer.DataServer.Annotation.SendSelectionChanged(this, new SelectionChangedEventArgs());
        }

        public void GoUpOnAnnotation()
        {
        }

        public void GoDownOnAnnotation()
        {
        }

        public void AddNewLayer()
        {
            annotationLayers1.AddNewLayer(CoordinateStyle);
        }

        public void Delete()
        {
            annotationLayers1.Delete();
        }

        /// <summary>
        /// The listen limit applies only in session mode, when a cap is set (-1 means no cap), and
        /// only to starting playback; a call that stops playback always goes through.
        /// </summary>
        public void PlayStop()
        {
            // Session mode
            if (InSessionMode && Options.Instance.MaxListenCountInSession != -1 && !Synchronizer.DataServer.Audio.IsPlaying)
            {
                // Every start of playback that gets past this check counts as one listen; stopping
                // is never counted. With a cap of 2, the first two starts go through and the third
                // is refused until session mode is left.
                if (SessionListenCount >= Options.Instance.MaxListenCountInSession)
                {
                    Utils.Info("You can listen every file " + Options.Instance.MaxListenCountInSession + " time(s)");
                    return;
                }
                else
                    SessionListenCount++;
            }

            // Toggles playback: the same call starts or stops depending on the current state.
            Synchronizer.PlayStop();
        }

        /// <summary>
        /// Recording is refused outright in session mode; confirmation is asked only when starting
        /// a recording, and stopping one goes ahead without a question.
        /// </summary>
        public void RecordStop()
        {
            if (InSessionMode)
            {
                Utils.Info("Can't record data in session mode.");
                return;
            }
            if (!Synchronizer.DataServer.Audio.IsRecording)
            {
                if (!Utils.Question("You can't undone recording operation. Are you sure?")) return;
            }
            
            Synchronizer.RecordStop();
        }

        /// <summary>
        /// Only stops playback if it is running; the loaded audio stays open.
        /// </summary>
        public void CloseSound()
        {
            if (Synchronizer == null) return;

            if (Synchronizer.DataServer.Audio.IsPlaying)
                Synchronizer.Stop();
        }

        /// <summary>
        /// Focus moves to the layers control so keyboard input goes to the new segment.
        /// </summary>
        public void InsertSegment()
        {
            annotationLayers1.AddNewSegment(CoordinateStyle);
            annotationLayers1.Focus();
        }

        /// <summary>
        /// Audio picked by the user is passed with updateAnnotation true, so it can be recorded in
        /// the annotation's audio file list.
        /// </summary>
        public void OpenAudio()
        {
            OpenFileDialog _OpenDialog = new OpenFileDialog();
            _OpenDialog.Filter = "Wave Files (*.wav)|*.wav||";
            if (_OpenDialog.ShowDialog() != DialogResult.OK)
                return;

            OpenAudio(_OpenDialog.FileName, true);
        }

        /// <summary>
        /// The file already belongs to the annotation, so it is opened by its resolved path without
        /// inserting it again.
        /// </summary>
        public void OpenAudio(AudioFileObject audioFile)
        {
            if (audioFile == null)
                return;

            Annotation annotation = Synchronizer.DataServer.Annotation;
            OpenAudio(annotation.AudioFileToPath(audioFile), false);
        }

        /// <summary>
        /// Opens a wave file, optionally records it in the annotation, then makes the annotation's
        /// samplerate match the audio's.
        /// </summary>
        public void OpenAudio(string waveFilePath, bool updateAnnotation)
        {
            // Open audio
            Cursor = Cursors.WaitCursor;


            Annotation annotation = Synchronizer.DataServer.Annotation;
            Audio audio = Synchronizer.DataServer.Audio;

            // The file is added to the annotation only when the caller asks and the synchronizer
            // remembers opened files; the path is then replaced by the one built from the inserted
            // entry, which depends on the ExternalAudioFiles option.
            if (updateAnnotation && Synchronizer.RememberOpenAudioFiles)
            {
                AudioFileObject insertedAudioFile = annotation.InsertAudioFile(waveFilePath, Options.Instance.ExternalAudioFiles);
                waveFilePath = annotation.AudioFileToPath(insertedAudioFile);
            }
            try
            {
                // If opening fails, the user is told, the audio is closed, and execution continues
                // to the samplerate check below.
                audio.Open(waveFilePath);
            }
            catch (Exception exc)
            {
                Utils.Info("Can't open audio file. Please check your sound file format..\n\n" + exc.Message);
                audio.Close();
            }

            // The annotation always follows the audio: with an annotation at 44100 Hz and audio at
            // 16000 Hz, the annotation becomes 16000 Hz and the user is told of the change.
            if (annotation.Samplerate != audio.Samplerate)
            {
                int oldSamplerate = annotation.Samplerate;
                annotation.Samplerate = audio.Samplerate;
                Utils.Info(string.Format("Annotation samplerate {0} Hz has been changed to audio samplerate {1} Hz.", oldSamplerate, audio.Samplerate));
            }

            // The wait cursor set at the start is restored here.
            Cursor = Cursors.Default;
        }

        public void ClearAudio()
        {
            Synchronizer.DataServer.Audio.Close();
        }

        /// <summary>
        /// New audio is always 30 seconds long here, at the annotation's samplerate.
        /// </summary>
        public bool NewAudio()
        {
            // Creates 30 seconds of audio at the annotation's samplerate and returns false if the
            // audio object reports failure.
            if (!Synchronizer.DataServer.Audio.New(30, Synchronizer.DataServer.Annotation.Samplerate))
                return false;

            return true;
        }

        /// <summary>
        /// Loading stays true while the annotation is rebuilt and is reset on both the failure and
        /// success paths.
        /// </summary>
        public bool NewAnnotation()
        {
            Synchronizer.DataServer.Annotation.Loading = true;

            if (!Synchronizer.DataServer.Annotation.New())
            {
                Synchronizer.DataServer.Annotation.Loading = false;
                return false;
            }
            // The new annotation follows the open audio's samplerate, as in OpenAudio.
            Synchronizer.DataServer.Annotation.Samplerate = Synchronizer.DataServer.Audio.Samplerate;

            // A new annotation starts with exactly one layer in the current coordinate style,
            // included in frequency counts.
            LayerObject layer = new LayerObject();
            layer.CoordinateControlStyle = (int)CoordinateStyle;
            layer.IncludeInFrequency = true;
            annotationLayers1.AddNewLayer(layer);

            // The layer is added before the undo history is cleared and IsModified reset, so
            // adding it neither leaves the document marked modified nor becomes an undo step; Save
            // stores this state as the undo baseline.
            ClearUndo();

            Synchronizer.DataServer.Annotation.IsModified = false;
            undoRedoServer1.Save();

            Synchronizer.DataServer.Annotation.Loading = false;
            return true;
        }

        public void ClearUndo()
        {
            undoRedoServer1.Clear();
        }

        /// <summary>
        /// Opens an annotation and finds audio for it in this order: the audio file recorded in the
        /// annotation, then an audio file found in the annotation's folder, and finally new silent
        /// audio sized from the segments.
        /// </summary>
        public void OpenAnnotation(string fileName)
        {
            Synchronizer.DataServer.Annotation.Loading = true;

            Annotation annotation = Synchronizer.DataServer.Annotation;
            Audio audio = Synchronizer.DataServer.Audio;

            Cursor = Cursors.WaitCursor;

            annotation.Open(fileName);
            AudioFileObject audioFile = annotation.AudioFiles.CurrentAudioFile;
            // Firstly find audio file in current folder
            if (audioFile != null && File.Exists(annotation.AudioFileToPath(audioFile)))
            {
                OpenAudio(audioFile);
            }
            else
            {
                // Try search audio file in annotation folder
                string audioFileName = annotation.FindAudioInFolder();
                // If we found audio file in annotation folder, open it
                if (audioFileName != string.Empty)
                {
                    // Whether the found file is added to the annotation's audio list depends on
                    // RememberOpenAudioFiles; either way it is opened.
                    if (Synchronizer.RememberOpenAudioFiles)
                    {
                        audioFile = annotation.InsertAudioFile(audioFileName, true);
                        OpenAudio(audioFile);
                    }
                    else
                        OpenAudio(audioFileName, false);
                }
                else
                {
                    // The user is warned only when the annotation names an audio file that no
                    // longer exists; an annotation with no audio entry gets silent audio without a
                    // message.
                    if (audioFile != null)
                        Utils.Info("There is an audio information in annotation, but Annotation Pro can't find audio file on disk.");

                    // Create a new 30 sec audio
                    SegmentObject leftMostSegment = annotation.FindLeftMostSegment();
                    SegmentObject rightMostSegment = annotation.FindRightMostSegment();
                    // Without segments the new audio is 30 seconds long. Otherwise its length is
                    // End of the rightmost segment plus Start of the leftmost, each divided by the
                    // samplerate: End 441000 and Start 88200 at 44100 give 10 + 2 = 12, truncated
                    // to a whole number.
                    if (leftMostSegment == null)
                        audio.New(30, annotation.Samplerate);
                    else
                        audio.New((int)(rightMostSegment.End / annotation.Samplerate + leftMostSegment.Start / annotation.Samplerate), annotation.Samplerate);
                }
            }

            // Clear undo buffer; the opened layers are the baseline for undo
            ClearUndo();
            // Saving right after clearing makes the freshly opened annotation the state undo
            // returns to.
            undoRedoServer1.Save();

            Synchronizer.DataServer.Annotation.Loading = false;

            Cursor = Cursors.Default;
        }


        /// <summary>
        /// When audio came from a file, the annotation is offered that file's name without
        /// extension, so audio talk.wav suggests talk.
        /// </summary>
        public void SaveAnnotation()
        {
            Cursor = Cursors.WaitCursor;

            Annotation annotation = Synchronizer.DataServer.Annotation;

            string audioFileName = Synchronizer.DataServer.Audio.FilePath;
            if (audioFileName != string.Empty)
                annotation.SuggestedFileName
                    = Path.GetFileNameWithoutExtension(audioFileName);

            annotation.Save();

            Cursor = Cursors.Default;
        }

        public void SaveAudio()
        {
            Cursor = Cursors.WaitCursor;


            // Mirrors SaveAnnotation: the audio is offered the annotation file's name without
            // extension when the annotation has a file path.
            string annotationFileName = Synchronizer.DataServer.Annotation.FilePath;
            if (annotationFileName != string.Empty)
                Synchronizer.DataServer.Audio.SuggestedFileName
                    = Path.GetFileNameWithoutExtension(annotationFileName);

            Synchronizer.DataServer.Audio.Save();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike SaveAnnotation, no file name is suggested here.
        /// </summary>
        public void SaveAnnotationAs()
        {
            Cursor = Cursors.WaitCursor;

            Synchronizer.DataServer.Annotation.SaveAs();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The annotation layers are always repainted; spectrogram, waveform and waveform navigator
        /// are repainted only when audioLayers is true, each only if the synchronizer has it.
        /// </summary>
        public void RefreshLayers(bool audioLayers)
        {
            annotationLayers1.Invalidate();
            if (audioLayers && Synchronizer != null)
            {
                if (Synchronizer.Spectrogram != null)
                    Synchronizer.Spectrogram.Invalidate();

                if (Synchronizer.Waveform != null)
                    Synchronizer.Waveform.Invalidate();

                if (Synchronizer.WaveformNavigator != null)
                    Synchronizer.WaveformNavigator.Invalidate();
            }
        }

        /// <summary>
        /// Goes through the AnnotationLayers property, which returns the same annotationLayers1
        /// control used by the other methods.
        /// </summary>
        public void AutoAlign()
        {
            AnnotationLayers.AutoAlign();
        }

        /// <summary>
        /// Shown modeless, and the same form instance is reused on every call.
        /// </summary>
        public void AutoSegmentation()
        {
            formAutoSegmentation.Show();
        }

        /// <summary>
        /// Like AutoSegmentation, shows the single consistency form created with the control.
        /// </summary>
        public void SegmentationConsistency()
        {
            formSegmentationConsistency.Show();
        }

        /// <summary>
        /// Duplication and whole-layer selection are handled entirely by the annotation layers
        /// control.
        /// </summary>
        public void DuplicateLayer()
        {
            annotationLayers1.DuplicateLayer();
        }

        public void SelectAllSegmentsOnLayer()
        {
            annotationLayers1.SelectAllSegmentsOnLayer();
        }
    }
}
