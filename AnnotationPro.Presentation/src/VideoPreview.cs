/*
 * Hosts a Windows Media Player ActiveX control inside a user control and keeps it in step with the
 * annotation editor's synchronizer. The constructor builds the designer layout, then InitVideo
 * tries to create the player at runtime. If creation or setup fails, a link-label placeholder
 * takes its place and a warning dialog is queued after Load, at most once per process. Once an
 * AnnotationEditor is assigned, its synchronizer's video, audio, playback and cursor events drive
 * opening, closing, seeking, playing and pausing. Every member that touches the player checks
 * HasMediaPlayer first, so without the player they do nothing. The playing and opening flags are
 * shared by the event handlers and UpdateVideoPosition to decide when a seek is allowed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    public partial class VideoPreview : UserControl
    {
        /// <summary>
        /// Help page opened both from the placeholder's link and from the Yes answer in the
        /// missing-player dialog.
        /// </summary>
        private const string WindowsMediaPlayerHelpUrl =
            "https://help.example/documentation/windows-media-player/";

        /// <summary>
        /// Shown at most once per process.
        /// </summary>
        private static bool windowsMediaPlayerWarningShown;

        /// <summary>
        /// InitializeComponent must run first, because InitVideo adds the player or the placeholder
        /// into videoHost, which the designer code creates.
        /// </summary>
        public VideoPreview()
        {
            this.InitializeComponent();
            this.InitVideo();
        }

        /// <summary>
        /// True when the OCX is usable; null instance if WMP is not installed.
        /// </summary>
        private bool mediaPlayerAvailable;

        /// <summary>
        /// Guard used by every member that touches the player; both parts matter, since
        /// CleanupFailedMediaPlayer nulls the field and setup failure clears the flag.
        /// </summary>
        private bool HasMediaPlayer
        {
            get { return this.mediaPlayerAvailable && this.mediaPlayer != null; }
        }

        private void InitVideo()
        {
            // At design time no player or placeholder is created and no Load handler is attached.
            if (this.DesignMode)
            {
                return;
            }

            this.mediaPlayerAvailable = this.TryCreateMediaPlayer();
            if (!this.HasMediaPlayer)
            {
                this.ShowUnavailablePlaceholder();
                // The warning is hooked to Load rather than shown here, so it is not raised while
                // the control is still being constructed.
                this.Load += this.VideoPreview_Load;
                return;
            }

            try
            {
                // Volume zero means the embedded player contributes no sound of its own.
                this.mediaPlayer.settings.volume = 0;
                // This handler pauses any playback that begins while the synchronizer is not
                // playing.
                this.mediaPlayer.PlayStateChange += this.MediaPlayer_PlayStateChange;
            }
            catch (Exception ex)
            {
                // If touching settings or subscribing throws, the half-built player is torn down
                // and the control takes the same fallback path as when creation fails.
                Trace.TraceWarning(
                    "VideoPreview: Windows Media Player failed to initialize. " + ex);
                this.CleanupFailedMediaPlayer();
                this.mediaPlayerAvailable = false;
                this.ShowUnavailablePlaceholder();
                this.Load += this.VideoPreview_Load;
            }
        }

        /// <summary>
        /// Builds the ActiveX wrapper between BeginInit and EndInit, sets its layout, restores a
        /// saved OcxState from this type's resources when one exists, and adds it to videoHost. Any
        /// exception is logged, the partial instance is cleaned up, and false is returned.
        /// </summary>
        private bool TryCreateMediaPlayer()
        {
            try
            {
                this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
                ((System.ComponentModel.ISupportInitialize)
                    (this.mediaPlayer)).BeginInit();
                this.mediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.mediaPlayer.Enabled = true;
                this.mediaPlayer.Name = "mediaPlayer";
                this.mediaPlayer.TabIndex = 1;

                // Kept in its own try so that a missing or unreadable state resource does not
                // abort creation of the player.
                try
                {
                    System.ComponentModel.ComponentResourceManager resources =
                        new System.ComponentModel.ComponentResourceManager(typeof(VideoPreview));
                    System.Windows.Forms.AxHost.State ocx =
                        resources.GetObject("mediaPlayer.OcxState") as System.Windows.Forms.AxHost.State;
                    if (ocx != null)
                    {
                        this.mediaPlayer.OcxState = ocx;
                    }
                }
                catch
                {
                    // Default control state is fine if the blob cannot be loaded.
                }

                // Added to its parent before EndInit is called.
                this.videoHost.Controls.Add(this.mediaPlayer);
                ((System.ComponentModel.ISupportInitialize)
                    (this.mediaPlayer)).EndInit();
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(
                    "VideoPreview: Windows Media Player is not available. " + ex);
                this.CleanupFailedMediaPlayer();
                return false;
            }
        }

        /// <summary>
        /// Removal and disposal each sit in their own try, so a failure in one still lets the other
        /// run; the field is nulled at the end so HasMediaPlayer reports false afterwards. Does
        /// nothing when no player was ever created.
        /// </summary>
        private void CleanupFailedMediaPlayer()
        {
            if (this.mediaPlayer == null)
            {
                return;
            }

            try
            {
                this.videoHost.Controls.Remove(this.mediaPlayer);
            }
            catch
            {
            }

            try
            {
                this.mediaPlayer.Dispose();
            }
            catch
            {
            }

            this.mediaPlayer = null;
        }

        /// <summary>
        /// Fills videoHost with a centred link label whose last sentence is the clickable part.
        /// </summary>
        private void ShowUnavailablePlaceholder()
        {
            System.Windows.Forms.LinkLabel label = new System.Windows.Forms.LinkLabel
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "Video preview is unavailable because Windows Media Player is not installed on this computer.\n\n" +
                       "Audio annotation still works.\n\n" +
                       "Open installation instructions"
            };

            const string linkText = "Open installation instructions";
            // The link area is set to where the link sentence sits in the text; if it is not
            // found, the label's default link area is left in place.
            int linkStart = label.Text.LastIndexOf(linkText, StringComparison.Ordinal);
            if (linkStart >= 0)
            {
                label.LinkArea = new System.Windows.Forms.LinkArea(
                    linkStart,
                    linkText.Length);
            }

            label.LinkClicked += (s, e) => OpenWindowsMediaPlayerHelp();
            this.videoHost.Controls.Add(label);
        }

        /// <summary>
        /// The flag is static, so across all instances in the process only the first Load shows the
        /// dialog. BeginInvoke defers the dialog until after the Load handler has returned.
        /// </summary>
        private void VideoPreview_Load(object sender, EventArgs e)
        {
            if (windowsMediaPlayerWarningShown)
            {
                return;
            }

            windowsMediaPlayerWarningShown = true;
            this.BeginInvoke(new Action(this.ShowWindowsMediaPlayerMissingDialog));
        }

        /// <summary>
        /// Shown when the WindowsMediaPlayer OCX is not installed. Annotation still works.
        /// </summary>
        private void ShowWindowsMediaPlayerMissingDialog()
        {
            // Modal, owned by this control; only a Yes answer opens the help page.
            DialogResult result = MessageBox.Show(
                this,
                "Windows Media Player is not available on this computer.\n\n" +
                "Annotation Pro will continue without video preview. Audio annotation still works.\n\n" +
                "Would you like to open the help page with installation instructions?",
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                OpenWindowsMediaPlayerHelp();
            }
        }

        /// <summary>
        /// If starting the default handler fails, the failure is logged and the address is shown in
        /// a message box so it can still be used by hand.
        /// </summary>
        private static void OpenWindowsMediaPlayerHelp()
        {
            try
            {
                Process.Start(WindowsMediaPlayerHelpUrl);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("VideoPreview: Could not open help page. " + ex.Message);
                MessageBox.Show(
                    "Could not open the help page.\n\n" + WindowsMediaPlayerHelpUrl,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Embed makes this control follow the synchronizer's video and respect the editor's
        /// VideoVisible flag; Window lets the Open button play a file directly, and synchronizer
        /// video and audio changes then leave the player alone.
        /// </summary>
        public enum VideoPlacement
        {
            Embed,
            Window
        }

        /// <summary>
        /// Raised after the player is closed through CloseVideoPlayer or a file is opened through
        /// OpenVideoInPlayer.
        /// </summary>
        public event ChangedHandler VideoInPlayerChanged;

        private AnnotationEditor annotationEditor;

        /// <summary>
        /// Defaults to Window.
        /// </summary>
        public VideoPlacement Placement { get; set; } = VideoPlacement.Window;

        public AnnotationEditor AnnotationEditor
        {
            get
            {
                return this.annotationEditor;
            }
            // Assigning null while an editor is attached unsubscribes all five synchronizer
            // handlers and clears the field; assigning null with no editor does nothing. Assigning
            // any non-null editor stores it and subscribes the five handlers to its synchronizer.
            set
            {
                if(this.annotationEditor != null && value == null)
                {
                    this.annotationEditor.Synchronizer.VideoChanged -= new VideoChangedHandler(this.Synchronizer_VideoChanged);
                    this.annotationEditor.Synchronizer.AudioChanged -= 
                        new AudioChangedHandler(this.Synchronizer_AudioChanged);
                    this.annotationEditor.Synchronizer.PlaybackStarted -= 
                        new PlaybackStartedHandler(this.Synchronizer_PlaybackStarted);
                    this.annotationEditor.Synchronizer.PlaybackStopped -= 
                        new PlaybackStoppedHandler(this.Synchronizer_PlaybackStopped);
                    this.annotationEditor.Synchronizer.CursorPositionChanged -= 
                        new CursorPositionChangedHandler(this.Synchronizer_CursorPositionChanged);

                    this.annotationEditor = null;
                }
                else if(value != null)
                {
                    this.annotationEditor = value;
                    this.annotationEditor.Synchronizer.VideoChanged += new VideoChangedHandler(this.Synchronizer_VideoChanged);
                    this.annotationEditor.Synchronizer.AudioChanged += 
                        new AudioChangedHandler(this.Synchronizer_AudioChanged);
                    this.annotationEditor.Synchronizer.PlaybackStarted += 
                        new PlaybackStartedHandler(this.Synchronizer_PlaybackStarted);
                    this.annotationEditor.Synchronizer.PlaybackStopped += 
                        new PlaybackStoppedHandler(this.Synchronizer_PlaybackStopped);
                    this.annotationEditor.Synchronizer.CursorPositionChanged += 
                        new CursorPositionChangedHandler(this.Synchronizer_CursorPositionChanged);
                }
            }
        }

        /// <summary>
        /// Only acts in Embed mode: an empty video path closes the player, otherwise the path is
        /// opened and the player seeks to the current selection.
        /// </summary>
        private void Synchronizer_VideoChanged(object sender, EventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.annotationEditor == null ||
                this.annotationEditor.Synchronizer == null)
            {
                return;
            }
            Logic.Video video = this.annotationEditor.Synchronizer.DataServer.Video;

            if (this.Placement == VideoPlacement.Embed)
            {
                if (string.IsNullOrEmpty(video.FilePath))
                {
                    this.CloseVideoPlayer();
                }
                else
                {
                    this.OpenVideoInPlayer(
                        this.annotationEditor.Synchronizer.DataServer.Video.FilePath);
                }
            }
        }

        /// <summary>
        /// Re-seeks the player to the audio selection unless the video is embedded and hidden; the
        /// trace is written only while not playing.
        /// </summary>
        private void Synchronizer_CursorPositionChanged(object sender, AudioEventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.AnnotationEditor == null)
            {
                return;
            }
            if (!playing)
            {
                Trace.TraceInformation("VideoPreview: Synchronizer_CursorPositionChanged");
            }

            if (this.AnnotationEditor.VideoVisible == false &&
                this.Placement == VideoPlacement.Embed)
            {
                return;
            }
            this.UpdateVideoPosition();
        }

        /// <summary>
        /// Clearing playing before pausing means later play-state changes get paused by
        /// MediaPlayer_PlayStateChange and cursor moves seek again.
        /// </summary>
        private void Synchronizer_PlaybackStopped(object sender, EventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.AnnotationEditor == null)
            {
                return;
            }
            Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStopped");

            if (this.AnnotationEditor.VideoVisible == false &&
                this.Placement == VideoPlacement.Embed)
            {
                return;
            }

            playing = false;
            mediaPlayer.Ctlcontrols.pause();
            Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStopped - PAUSED");
        }

        /// <summary>
        /// The order matters: UpdateVideoPosition runs while playing is still false, so it seeks to
        /// the selection start; if playing were set first, the seek would be skipped because
        /// opening is false.
        /// </summary>
        private void Synchronizer_PlaybackStarted(object sender, EventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.AnnotationEditor == null)
            {
                return;
            }
            Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStarted");

            if (this.AnnotationEditor.VideoVisible == false &&
                this.Placement == VideoPlacement.Embed)
            {
                return;
            }
            this.UpdateVideoPosition();
            playing = true;
            mediaPlayer.Ctlcontrols.play();
            Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStarted - STARTED");
        }

        /// <summary>
        /// In Embed mode, a visible video triggers a search for a video matching the new audio;
        /// when hidden, the player is closed only if the audio path is empty.
        /// </summary>
        private void Synchronizer_AudioChanged(object sender, EventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.AnnotationEditor == null)
            {
                return;
            }
            Trace.TraceInformation("VideoPreview: Synchronizer_AudioChanged");

            if (this.Placement == VideoPlacement.Embed)
            {
                if (this.AnnotationEditor.VideoVisible)
                {
                    this.DetectVideo();
                }
                else if (string.IsNullOrEmpty(
                    this.AnnotationEditor.Synchronizer.DataServer.Audio.FilePath))
                {
                    this.CloseVideoPlayer();
                }
            }
        }

        /// <summary>
        /// A null result closes the player directly, without raising VideoInPlayerChanged as
        /// CloseVideoPlayer does; a found file is opened through the data server's Video rather
        /// than the player itself.
        /// </summary>
        private void DetectVideo()
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            Trace.TraceInformation("VideoPreview: DetectVideo");

            if (this.Placement == VideoPlacement.Embed)
            {
                string videoFileName = annotationEditor.Synchronizer.DataServer.FindVideoFileForAudio();
                if(videoFileName == null)
                {
                    this.mediaPlayer.close();
                }
                else
                {
                    this.annotationEditor.Synchronizer.DataServer.Video.Open(videoFileName);
                }
            }
        }

        private void CloseVideoPlayer()
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            Trace.TraceInformation("VideoPreview: CloseVideo");
            this.mediaPlayer.close();
            this.VideoInPlayerChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The player's current URL, or an empty string when there is no player.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (!this.HasMediaPlayer)
                {
                    return string.Empty;
                }
                return this.mediaPlayer.URL;
            }
        }

        /// <summary>
        /// Searches for a video only when none is loaded, so an already loaded video is not
        /// reopened.
        /// </summary>
        public void ReloadVideo()
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.mediaPlayer.URL))
            {
                this.DetectVideo();
            }
        }

        /// <summary>
        /// Without a player this shows the missing-player dialog every time, bypassing the
        /// once-per-process flag. In Embed mode the file goes through the data server, which needs
        /// AnnotationEditor to be set; in Window mode it is played directly.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (!this.HasMediaPlayer)
            {
                this.ShowWindowsMediaPlayerMissingDialog();
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Video Files (*.mp4,*.mpeg,*.mpg,*.avi)|*.mp4;*.mpeg;*.mpg;*.avi"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (this.Placement == VideoPlacement.Embed)
                {
                    annotationEditor.Synchronizer.DataServer.Video.Open(dialog.FileName);
                }
                else
                {
                    this.OpenVideoInPlayer(dialog.FileName);
                }

            }
        }
        /// <summary>
        /// True between the synchronizer's PlaybackStarted and PlaybackStopped.
        /// </summary>
        bool playing = false;

        /// <summary>
        /// While the synchronizer is not playing, any switch into the playing state is paused at
        /// once, so the play calls made after a seek leave the player paused at that position.
        /// </summary>
        private void MediaPlayer_PlayStateChange(object sender,
            AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            Trace.TraceInformation("VideoPreview: MediaPlayer_PlayStateChange - " +
                mediaPlayer.playState.ToString());
            if (playing == false)
            {
                if(mediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    mediaPlayer.Ctlcontrols.pause();
                    Trace.TraceInformation("VideoPreview: MediaPlayer_PlayStateChange - PAUSED");
                }
            }
        }

        /// <summary>
        /// Sets the URL and plays, then calls UpdateVideoPosition with opening set so the seek
        /// happens even while the synchronizer is playing; the flag is cleared again before the
        /// event is raised.
        /// </summary>
        private void OpenVideoInPlayer(string fileName)
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            Trace.TraceInformation("VideoPreview: OpenVideo - " + fileName);
            mediaPlayer.URL = fileName;
            mediaPlayer.Ctlcontrols.play();
            opening = true;
            this.UpdateVideoPosition();
            opening = false;
            this.VideoInPlayerChanged?.Invoke(this, EventArgs.Empty);
        }

        bool opening = false;
        /// <summary>
        /// Skips when there is no editor, no loaded URL, or the video is embedded and hidden. Seeks
        /// only when not playing or while opening, so cursor updates during playback do not make
        /// the video jump. Position in seconds is SelectionStart divided by Samplerate, for example
        /// 441000 / 44100 gives 10.
        /// </summary>
        private void UpdateVideoPosition()
        {
            if (!this.HasMediaPlayer)
            {
                return;
            }

            if (this.AnnotationEditor == null)
            {
                return;
            }
            if (!playing)
            {
                Trace.TraceInformation("VideoPreview: UpdateVideoPosition");
            }
            if (string.IsNullOrEmpty(mediaPlayer.URL))
            {
                return;
            }
            if (this.AnnotationEditor.VideoVisible == false &&
                this.Placement == VideoPlacement.Embed)
            {
                return;
            }
            if ((playing == false) || opening)
            {
                Logic.Audio audio = 
                    this.annotationEditor.Synchronizer.DataServer.Audio;
                double currentPosition = audio.SelectionStart / audio.Samplerate;
                mediaPlayer.Ctlcontrols.currentPosition = currentPosition;
                mediaPlayer.Ctlcontrols.play();
                Trace.TraceInformation("VideoPreview: UpdateVideoPosition - UPDATED");
            }
        }

        private void buttonAddVideoWindow_Click(object sender, EventArgs e)
        {
            this.AddVideoWindow();
        }

        /// <summary>
        /// Each click opens a new FormVideo bound to the same editor.
        /// </summary>
        private void AddVideoWindow()
        {
            FormVideo form = new FormVideo(this.AnnotationEditor);
            form.Show();
        }
    }
}
