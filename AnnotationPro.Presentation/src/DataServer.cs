/*
 * Acts as a hub between the annotation, audio and video models and the rest of the user interface.
 * Assigning the Annotation, Audio or Video property subscribes private handlers to that object's
 * events. Most of those handlers re-raise the event through this component, but cursor moves go to
 * the Synchronizer instead. The rest of the class passes export and query calls on to Annotation,
 * writes sound-detection results into layers of the Synchronizer, builds the main window title and
 * looks for a video file beside the audio file.
 */
namespace AnnotationPro.Presentation
{
    using AnnotationPro.Logic;
    using AnnotationPro.Logic.DetectSound;
    using AnnotationPro.Shared;
    using static AnnotationPro.Shared.EventHandlers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Deployment.Application;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A Component, so it can be placed on a designer surface and disposed together with its
    /// container.
    /// </summary>
    public class DataServer : Component
    {
        /// <summary>
        /// Backing field, which AnnotationXMLPath and DataFolder read directly.
        /// </summary>
        private Annotation annotation;
        private Audio audio;
        private IContainer components;

        /// <summary>
        /// Each relayed event is raised with the model's own sender and arguments, so subscribers
        /// see the model object as sender, not this DataServer.
        /// </summary>
        public event AudioChangedHandler AudioChanged;
        public event ChangedHandler VideoChanged;
        public event ModifiedHandler AudioModified;
        public event AnnotationChangedHandler AnnotationChanged;
        public event ChangedHandler AnnotationModified;
        public event SelectionChangedHandler AnnotationSelectionChanged;

        public event PlaybackStartedHandler PlaybackStarted;
        public event RecordingStartedHandler RecordingStarted;
        public event PlaybackStoppedHandler PlaybackStopped;

        #region Constructor

        public DataServer() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adding itself to the container means the container disposes this component when it is
        /// disposed.
        /// </summary>
        public DataServer(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Used for cursor forwarding, for the layers in DetectSound and for the title's
        /// RememberOpenAudioFiles check. Only the cursor handler checks it for null, so the other
        /// uses need it set.
        /// </summary>
        [DefaultValue(null)]
        [Category("Audio")]
        [Description("Reference to audio synchronization server.")]
        public Synchronizer Synchronizer { get; set; }

        [DefaultValue(null)]
        [Category("Annotation")]
        [Description("Reference to annotation management object.")]
        public Annotation Annotation
        {
            get
            {
                return annotation;
            }
            set
            {
                // Assigning null only clears the field; handlers are attached only when a non-null
                // annotation is given.
                annotation = value;
                // Setup event handlers
                if (annotation != null)
                {
                    annotation.Changed += annotation_Changed;
                    annotation.Modified += annotation_Modified;
                    annotation.SelectionChanged += annotation_SelectionChanged;
                }
            }
        }

        /// <summary>
        /// Starts as an empty collection, so it is not null unless a caller assigns null.
        /// </summary>
        [Category("Annotation")]
        [Description("Markers to show temporary information on layers")]
        public MarkerCollection Markers { get; set; } = new MarkerCollection();

        [Category("Annotation")]
        [Description("Regions to show temporary information on layers")]
        public RegionCollection Regions { get; set; } = new RegionCollection();

        #endregion

        [DefaultValue(null)]
        [Category("Audio")]
        [Description("Reference to audio management object.")]
        public Audio Audio
        {
            get
            {
                return audio;
            }
            set
            {
                audio = value;
                // Setup event handlers
                if (audio != null)
                {
                    audio.AudioChanged += audio_AudioChanged;
                    audio.CursorPositionChanged += audio_CursorPositionChanged;
                    audio.PlaybackStarted += audio_PlaybackStarted;
                    audio.PlaybackStopped += audio_PlaybackStopped;
                    audio.RecordingStarted += audio_RecordingStarted;
                    audio.Modified += audio_Modified;
                }
            }
        }

        /// <summary>
        /// Private backing property for the public Video property.
        /// </summary>
        private Video video { get; set; }
        [DefaultValue(null)]
        [Category("Video")]
        [Description("Reference to video management object.")]
        public Video Video
        {
            get
            {
                return video;
            }
            set
            {
                video = value;
                // Setup event handlers
                if (video != null)
                {
                    video.VideoChanged += video_VideoChanged;
                }
            }
        }

        /// <summary>
        /// FindVideoFileForAudio matches these with List.Contains against Path.GetExtension, which
        /// compares ordinally, so ".MP4" does not match ".mp4". The field is public and mutable, so
        /// callers can add extensions.
        /// </summary>
        public IList<string> AvailableVideoFormats = new List<string> { ".mp4", ".mpeg", ".mpg", ".avi" };

        //
        //  Audio events
        //
        void audio_Modified(object sender, EventArgs e)
        {
            // Copying a null delegate check before each call keeps a raise with no subscribers
            // from throwing.
            if (AudioModified != null)
            {
                AudioModified(sender, e);
            }
        }

        void audio_PlaybackStopped(object sender, EventArgs e)
        {
            if (PlaybackStopped != null)
            {
                PlaybackStopped(sender, e);
            }
        }

        void audio_PlaybackStarted(object sender, EventArgs e)
        {
            if (PlaybackStarted != null)
            {
                PlaybackStarted(sender, e);
            }
        }

        void audio_RecordingStarted(object sender, EventArgs e)
        {
            if (RecordingStarted != null)
            {
                RecordingStarted(sender, e);
            }
        }

        void audio_CursorPositionChanged(object sender, AudioEventArgs e)
        {
            // Cursor moves are not re-raised as an event; they are passed to the Synchronizer
            // along with the original sender, and are dropped when no Synchronizer is set.
            if (Synchronizer == null) return;
            Synchronizer.SetCursorPosition(sender, e.CursorPosition);
        }

        //
        //  Annotation events
        //
        void annotation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (AnnotationSelectionChanged != null)
            {
                AnnotationSelectionChanged(sender, e);
            }
        }
        void annotation_Modified(object sender, EventArgs e)
        {
            if (AnnotationModified != null)
            {
                AnnotationModified(sender, e);
            }
        }
        void annotation_Changed(object sender, AnnotationChangedEventArgs e)
        {
            // Subscribers are notified first, so they still see Samplerate as 0 before the check
            // below fills it in.
            if (AnnotationChanged != null)
            {
                AnnotationChanged(sender, e);
            }

            // Samplerate not seted? Propably because it is old version of annotation, annotation without attribute Samplerate
            if (Annotation.Samplerate == 0)
            {
                // Example: the user cancels the dialog, an info message is shown and Samplerate
                // becomes 44100; the user presses OK with 16000 entered, and Samplerate becomes
                // 16000.
                FormSamplerate fs = new FormSamplerate() 
                { 
                    Info = "This is old annotation format, and it has no samplerate information. You should enter samplerate for annotation.", 
                    Samplerate = 44100 
                };

                if (fs.ShowDialog() != DialogResult.OK)
                {
                    Utils.Info("Application use default samplerate: 44100");
                    Annotation.Samplerate = 44100;
                }
                else
                {
                    Annotation.Samplerate = fs.Samplerate;
                }

                // The filled-in samplerate counts as an unsaved change to the annotation.
                Annotation.IsModified = true;
            }
        }

        //
        //  Audio events
        //
        void audio_AudioChanged(object sender, EventArgs e)
        {
            if (AudioChanged != null)
            {
                AudioChanged(sender, e);
            }
        }

        //
        //  Video events
        //
        void video_VideoChanged(object sender, EventArgs e)
        {
            if (VideoChanged != null)
            {
                VideoChanged(sender, e);
            }
        }

        public string AnnotationFilePath
        {
            get
            {
                // Unlike the session properties below, this does not check for a missing
                // annotation, so Annotation must be set before it is read.
                return Annotation.FilePath;
            }
        }

        //
        // Files
        //
        public bool InSessionMode
        {
            get
            {
                // With no annotation the getter reports false, and the setter below silently
                // ignores the value.
                if (Annotation == null)
                {
                    return false;
                }

                return Annotation.InSessionMode;
            }
            set
            {
                if (Annotation == null)
                {
                    return;
                }

                Annotation.InSessionMode = value;
            }
        }

        public bool LockExistingLayersInSession
        {
            get
            {
                if (Annotation == null)
                {
                    return false;
                }

                return Annotation.LockExistingLayersInSession;
            }
            set
            {
                if (Annotation == null)
                {
                    return;
                }

                Annotation.LockExistingLayersInSession = value;
            }
        }

        /// <summary>
        /// Passes the open flag straight to the annotation export.
        /// </summary>
        public void ExportToCSV(bool open)
        {
            Annotation.ExportToCSV(open);
        }

        public void ExportToTextGrid(bool open)
        {
            FormThreshold formInputThreshold = new FormThreshold()
            {
                ThresholdUnit = "ms",
                Threshold = 5,
                Information = "Set up threshold. If gap is greater than threshold, insert a new segment. Otherwise move border to the next segment.",
            };
            // Cancelling the threshold dialog aborts the export without writing anything. The
            // default is 5 ms.
            if (formInputThreshold.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Audio must be set here, since its sample count is passed, converted to float,
            // together with the threshold the user entered.
            Annotation.ExportToTextGrid(open, (float)Audio.SamplesCount, formInputThreshold.Threshold);
        }

        public void ExportToXRA(bool open)
        {
            Annotation.ExportToXRA(open);
        }

        public void ExportToEAF(bool open)
        {
            Annotation.ExportToEAF(open);
        }

        public string GetContentCSVString()
        {
            return Annotation.GetContentCSVString();
        }

        public string GetContentHeaderCSVString()
        {
            // The header gets three fixed placeholder parameter column names.
            return Annotation.GetContentHeaderCSVString("Param1\tParam2\tParam3");
        }

        public void GetFrequencyList(Dictionary<string, int> frequencyList, bool groupByFiles)
        {
            // Fills the dictionary the caller passes in instead of returning a new one.
            Annotation.GetFrequencyList(frequencyList, groupByFiles);
        }

        internal void DetectSound(float soundLevel, float soundAfter, float silenceAfter, SegmentationOutput output)
        {
            // Checked before detection runs, so no audio is analysed when there is no layer to
            // receive the segments.
            if (output == SegmentationOutput.SelectedLayer && Synchronizer.AnnotationLayers.SelectedLayer == null)
            {
                Utils.Info("Select layer to insert detected segments");
                return;
            }

            DetectSoundService detectSoundService = new DetectSoundService();

            // Detection runs over the whole current Audio with the given level and timing
            // parameters.
            SegmentCollection detectionOutput = detectSoundService.DetectSound(new DetectSoundInput()
            {
                Audio = Audio,
                SoundLevel = soundLevel,
                SoundAfter = soundAfter,
                SilenceAfter = silenceAfter
            });

            // For any output value other than NewLayer or SelectedLayer, the detected segments are
            // discarded, but the layers are still refreshed.
            if (output == SegmentationOutput.NewLayer)
            {
                LayerObject newLayer = Synchronizer.AnnotationLayers.AddNewLayer();
                newLayer.Name = "Sound detection";
                detectionOutput.ForEach(segment => newLayer.Segments.Add(segment));
            }
            else if (output == SegmentationOutput.SelectedLayer)
            {
                LayerObject selectedLayer = Synchronizer.AnnotationLayers.SelectedLayer;

                detectionOutput.ForEach(segment => selectedLayer.Segments.Add(segment));
            }

            // Refreshing the layers makes the added segments visible.
            Synchronizer.AnnotationLayers.Refresh();
        }

        #region Files and names

        public string AnnotationXMLPath
        {
            get
            {
                if (annotation == null) return string.Empty;
                // Returns an empty string when there is no annotation; otherwise joins the data
                // folder and the annotation file name.
                return Path.Combine(annotation.DataFolder, annotation.AnnotationFileName);
            }
        }


        public string MainWindowTitleText
        {
            get
            {
                // Only Annotation and Audio are checked for null here; Synchronizer and Video are
                // used further down, so they must also be set.
                if (Annotation == null || Audio == null) return string.Empty;
                string annotationName = "New annotation";
                // An empty FilePath means the annotation was never saved, so the placeholder name
                // stays.
                if (Annotation.FilePath != string.Empty)
                {
                    annotationName = Path.GetFileName(Annotation.FilePath);
                }
                string annotationModifiedMark = "";
                if (Annotation.IsModified) annotationModifiedMark = "*";

                string audioName = "New audio";
                
                // When open audio files are remembered, the name comes from the annotation's
                // current audio file entry, through its ToString, instead of Audio.FilePath.
                if (Synchronizer.RememberOpenAudioFiles)
                {
                    // audio File Path
                    var currentAudiofile = annotation.AudioFiles.CurrentAudioFile;
                    if (currentAudiofile != null)
                    {
                        audioName = currentAudiofile.ToString();
                    }
                }
                else
                {
                    if (Audio.FilePath != string.Empty)
                    {
                        audioName = Path.GetFileName(Audio.FilePath);
                    }
                }

                string audioModifiedMark = "";
                if (Audio.IsModified) audioModifiedMark = "*";

                string videoPart = "";
                // The video part is added only when a video file path is set.
                if (!string.IsNullOrEmpty(Video.FilePath))
                {
                    videoPart = "| " + Path.GetFileName(Video.FilePath);
                }

                string appVersion = Application.ProductVersion;

                // A ClickOnce-deployed copy shows the deployment version, which can differ from
                // the assembly's ProductVersion. Where the host's System.Deployment lacks the
                // ClickOnce types (Mono), the lookup cannot load and ProductVersion stays.
                try
                {
                    appVersion = DeploymentVersion(appVersion);
                }
                catch (TypeLoadException)
                {
                }
                catch (FileNotFoundException)
                {
                }

                // Example: "a.ant* | b.wav *  | Annotation Pro 1.0". The spaces around
                // audioModifiedMark and videoPart stay even when those parts are empty, so the title
                // can contain double spaces.
                return annotationName + annotationModifiedMark + " | " + audioName + " " + audioModifiedMark + " " + videoPart + " | Annotation Pro " + appVersion;
            }
        }

        /// <summary>
        /// The ClickOnce lookup has its own method, kept out of line, so that only this method
        /// needs the ApplicationDeployment type when it is compiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string DeploymentVersion(string appVersion)
        {
            // Outside a ClickOnce deployment the ProductVersion passed in is returned unchanged.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                appVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            return appVersion;
        }

      public string DataFolder
        {
            get
            {
                // Empty string when no annotation is set.
                if (annotation == null) return string.Empty;
                return annotation.DataFolder;
            }
        }

        public string FindVideoFileForAudio()
        {
            var audioFilePath = Audio.FilePath;
            // Returns null when the audio has no file path.
            if (string.IsNullOrEmpty(audioFilePath)) return null;

            // change audio file extension to video file extension
            var audioDirectory = Path.GetDirectoryName(audioFilePath);
            var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(audioFilePath);

            // Example: for C:\rec\talk.wav the pattern "talk.*" is searched in C:\rec. It also
            // matches talk.wav itself, which the extension filter below then drops.
            var availableFiles = Directory.GetFiles(audioDirectory, $"{fileNameWithoutExtension}.*");

            // Returns the first match with a listed extension, such as talk.mp4, or null if there
            // is none. Directory.GetFiles does not guarantee an order, so when several videos
            // match, which one is returned depends on that order.
            return availableFiles.FirstOrDefault(f => AvailableVideoFormats.Contains(Path.GetExtension(f)));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {     
            // Standard dispose pattern: owned components are released only when disposing is true,
            // that is, during explicit disposal and not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer hook called by both constructors. It has an empty body, so construction sets up
        /// nothing beyond the field initializers.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
