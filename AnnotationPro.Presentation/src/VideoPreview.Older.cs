/*
 * A WinForms user control that shows video in an embedded Windows Media Player ActiveX control and
 * keeps it in step with an annotation editor's synchronizer. Setting AnnotationEditor subscribes
 * handlers to the synchronizer's video, audio, playback and cursor events. Those handlers open or
 * close the player's file, seek it to the audio selection start, and play or pause it. The playing
 * flag is shared by UpdateVideoPosition and the player's own state-change handler: while it is
 * false, seeks are applied and any playback the player starts is paused again. Placement decides
 * whether the player follows the synchronizer's video (Embed) or only plays files opened from its
 * own toolbar (Window, the default).
 */
using System;

namespace AnnotationPro.Presentation
{
    using System.Windows.Forms;

    using AnnotationPro.Logic;
    using static AnnotationPro.Shared.EventHandlers;

    public class VideoPreview : UserControl
    {
        #region fields
        /// <summary>
        /// Backing field for AnnotationEditor; while null, no synchronizer handlers are attached.
        /// </summary>
        private AnnotationEditor annotationEditor;
        /// <summary>
        /// True between PlaybackStarted and PlaybackStopped. While false, UpdateVideoPosition seeks
        /// and MediaPlayer_PlayStateChange pauses any playback.
        /// </summary>
        private bool playing;
        /// <summary>
        /// True only for the UpdateVideoPosition call inside OpenVideoInPlayer, so a newly opened
        /// file is positioned even during playback.
        /// </summary>
        private bool opening;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton buttonOpen;
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton buttonAddVideoWindow;
        #endregion

        /// <summary>
        /// Embed ties the player to the synchronizer's video and to VideoVisible; Window skips the
        /// video and audio change handling.
        /// </summary>
        public enum VideoPlacement
        {
            Embed,
            Window,
        }

        public VideoPlacement Placement { get; set; } = VideoPlacement.Window;

        public VideoPreview()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because mediaPlayer is created there.
            InitVideo();
        }

        private void InitVideo()
        {
            if (DesignMode)
                return;
            // The player is muted, so it adds no sound of its own.
            mediaPlayer.settings.volume = 0;
            mediaPlayer.PlayStateChange += MediaPlayer_PlayStateChange;
        }

        public event ChangedHandler VideoInPlayerChanged;
 
        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set {
                // Assigning null while an editor is set removes all five handlers and clears the
                // field. Assigning null when none is set does nothing. Any non-null value is
                // stored and the handlers are added to its synchronizer.
                if (annotationEditor != null && value == null)
                {
                    // Unsubscribe
                    annotationEditor.Synchronizer.VideoChanged -= Synchronizer_VideoChanged;
                    annotationEditor.Synchronizer.AudioChanged -= Synchronizer_AudioChanged;
                    annotationEditor.Synchronizer.PlaybackStarted -= Synchronizer_PlaybackStarted;
                    annotationEditor.Synchronizer.PlaybackStopped -= Synchronizer_PlaybackStopped;
                    annotationEditor.Synchronizer.CursorPositionChanged -= Synchronizer_CursorPositionChanged;

                    annotationEditor = null;
                }
                else if (value != null)
                {
                    // Subscribe
                    annotationEditor = value;
                    annotationEditor.Synchronizer.VideoChanged += Synchronizer_VideoChanged;
                    annotationEditor.Synchronizer.AudioChanged += Synchronizer_AudioChanged;
                    annotationEditor.Synchronizer.PlaybackStarted += Synchronizer_PlaybackStarted;
                    annotationEditor.Synchronizer.PlaybackStopped += Synchronizer_PlaybackStopped;
                    annotationEditor.Synchronizer.CursorPositionChanged += Synchronizer_CursorPositionChanged;
                }
            }
        }

        /// <summary>
        /// Acts only in Embed mode. An empty video path closes the player; otherwise the path is
        /// loaded into the player.
        /// </summary>
        private void Synchronizer_VideoChanged(object sender, EventArgs e)
        {
            if (annotationEditor == null || annotationEditor.Synchronizer == null)
                return;
            var video = annotationEditor.Synchronizer.DataServer.Video;

            if (Placement == VideoPlacement.Embed)
            {
                if (string.IsNullOrEmpty(video.FilePath))
                {
                    CloseVideoPlayer();
                    return;
                }
                // open video in player, player takes care of file existence test
                OpenVideoInPlayer(annotationEditor.Synchronizer.DataServer.Video.FilePath);
            }
        }

        /// <summary>
        /// Cursor moves only change the video's position while not playing, because
        /// UpdateVideoPosition skips the seek during playback.
        /// </summary>
        private void Synchronizer_CursorPositionChanged(object sender, AudioEventArgs e)
        {
            if (AnnotationEditor == null)
                return;
            // Logs only while not playing, so cursor updates during playback write no trace line.
            if (!playing)
                System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_CursorPositionChanged");

            // Only used for video player embedded in up window
            if (AnnotationEditor.VideoVisible == false && Placement == VideoPlacement.Embed)
                return;

            UpdateVideoPosition();
        }

        private void Synchronizer_PlaybackStopped(object sender, EventArgs e)
        {
            if (AnnotationEditor == null)
                return;
            System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStopped");

            // Only used for video player embedded in up window
            if (AnnotationEditor.VideoVisible == false && Placement == VideoPlacement.Embed)
                return;

            // Cleared before pausing, so later cursor events seek again and self-started playback
            // is paused.
            playing = false;
            mediaPlayer.Ctlcontrols.pause();
            System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStopped - PAUSED");
        }

        private void Synchronizer_PlaybackStarted(object sender, EventArgs e)
        {
            if (AnnotationEditor == null)
                return;
            System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStarted");

            // Only used for video player embedded in up window
            if (AnnotationEditor.VideoVisible == false && Placement == VideoPlacement.Embed)
                return;

            // Runs while playing is still false, so the video is first seeked to the selection
            // start. Setting the flag first would skip that seek.
            UpdateVideoPosition();
            playing = true;
            // Started only after playing is true, so the state-change handler does not pause it
            // again.
            mediaPlayer.Ctlcontrols.play();
            System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_PlaybackStarted - STARTED");
        }

        private void Synchronizer_AudioChanged(object sender, EventArgs e)
        {
            if (AnnotationEditor == null)
                return;
            System.Diagnostics.Trace.TraceInformation("VideoPreview: Synchronizer_AudioChanged");

            // If the embedded player is used, open matching video
            if (Placement == VideoPlacement.Embed)
            {
                // With the video visible, a matching video is looked up. Otherwise the player is
                // closed only when the audio path is empty.
                if (AnnotationEditor.VideoVisible)
                    DetectVideo();
                else if (String.IsNullOrEmpty(AnnotationEditor.Synchronizer.DataServer.Audio.FilePath))
                    CloseVideoPlayer();
            }

        }

        /// <summary>
        /// Detect video for loaded audio and open it, close player if none
        /// </summary>
        private void DetectVideo()
        {
            System.Diagnostics.Trace.TraceInformation("VideoPreview: DetectVideo");
            // A null result closes the player directly, without raising VideoInPlayerChanged as
            // CloseVideoPlayer does. A found path is opened through the data server's video, not
            // the player.
            if (Placement == VideoPlacement.Embed)
            {
                // if embedded player is used, open video that matches loaded audio
                var videoFilePath = annotationEditor.Synchronizer.DataServer.FindVideoFileForAudio();
                if (videoFilePath == null)
                {
                    mediaPlayer.close();
                    return;
                }
                annotationEditor.Synchronizer.DataServer.Video.Open(videoFilePath);
            }
        }

        private void CloseVideoPlayer()
        {
            System.Diagnostics.Trace.TraceInformation("VideoPreview: CloseVideo");
            mediaPlayer.close();

            // Raise event video changed
            VideoInPlayerChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the player's URL, which is empty when nothing is loaded.
        /// </summary>
        public string FilePath
        {
            get { return mediaPlayer.URL; }
        }

        /// <summary>
        /// Reload video in player if none
        /// </summary>
        public void ReloadVideo()
        {
            // Acts only when the player holds no file, and DetectVideo does nothing outside Embed
            // mode.
            if (String.IsNullOrEmpty(mediaPlayer.URL))
                DetectVideo();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Video Files (*.mp4,*.mpeg,*.mpg,*.avi)|*.mp4;*.mpeg;*.mpg;*.avi";
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult != DialogResult.OK)
                return;

            // In Embed mode the file goes through the data server's video. In Window mode it is
            // loaded straight into the player.
            if (Placement == VideoPlacement.Embed)
            {
                // Use video synchronizer function if embedded video player connects to window
                annotationEditor.Synchronizer.DataServer.Video.Open(openFileDialog.FileName);
                return;
            }

            OpenVideoInPlayer(openFileDialog.FileName);
         }

        /// <summary>
        /// Fires on every player state change, including the automatic play that starts when a URL
        /// is assigned.
        /// </summary>
        private void MediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            System.Diagnostics.Trace.TraceInformation("VideoPreview: MediaPlayer_PlayStateChange - " + mediaPlayer.playState.ToString());

            // Compensate for video player playing hard on Open()
            if (!playing && mediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                mediaPlayer.Ctlcontrols.pause();
                System.Diagnostics.Trace.TraceInformation("VideoPreview: MediaPlayer_PlayStateChange - PAUSED");
            }
        }

        private  void OpenVideoInPlayer(string fileName)
        {
            System.Diagnostics.Trace.TraceInformation("VideoPreview: OpenVideo - " + fileName);
            // Assigning the URL loads the file. Play is then requested so the seek below has a
            // running stream to act on.
            mediaPlayer.URL = fileName;
            mediaPlayer.Ctlcontrols.play();
            // Forces UpdateVideoPosition to seek even if playing is already true, then is reset at
            // once.
            opening = true;
            UpdateVideoPosition();
            opening = false;

            // Raise event video changed
            VideoInPlayerChanged?.Invoke(this, EventArgs.Empty);
        }
        private  void UpdateVideoPosition()
        {
            if (AnnotationEditor == null)
                return;
            if (!playing)
                System.Diagnostics.Trace.TraceInformation("VideoPreview: UpdateVideoPosition");

            // No URL, return
            if (string.IsNullOrEmpty(mediaPlayer.URL))
                return;

            // video window was closed, do nothing
            if (AnnotationEditor.VideoVisible == false && Placement == VideoPlacement.Embed)
                return;

            // synchronize, during game with restart, otherwise let the video play plainly
            if (!playing || opening)
            {
                var audio = annotationEditor.Synchronizer.DataServer.Audio;
                // The sample index is divided by the sample rate to get seconds. For example, a
                // SelectionStart of 88200 at 44100 gives position 2.
                Double pos = audio.SelectionStart / audio.Samplerate;
                mediaPlayer.Ctlcontrols.currentPosition = pos;
                // When playing is false, this play is paused again by MediaPlayer_PlayStateChange
                // once the player reports playing, leaving the frame at the new position.
                mediaPlayer.Ctlcontrols.play();
                System.Diagnostics.Trace.TraceInformation("VideoPreview: UpdateVideoPosition - UPDATED");
            }
        }

        private void buttonAddVideoWindow_Click(object sender, EventArgs e)
        {
            AddVideoWindow();
        }

        private void AddVideoWindow()
        {
            // Each click opens a separate FormVideo window bound to the same editor.
            FormVideo video = new FormVideo(this.AnnotationEditor);
            video.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then lets the base class dispose its
            // child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbar sits at the top and the player fills the rest. The two
        /// toolbar click handlers are wired here, and the player's saved state comes from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPreview));
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.buttonOpen = new ToolStripButton();
            this.buttonAddVideoWindow = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.buttonOpen,
                this.toolStripSeparator1,
                this.buttonAddVideoWindow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(459, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 24);
            this.toolStripLabel1.Text = "Video ";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Dock = DockStyle.Fill;
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(0, 27);
            this.mediaPlayer.Margin = new Padding(4, 4, 4, 4);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(459, 339);
            this.mediaPlayer.TabIndex = 1;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Image = global::AnnotationPro.Presentation.Properties.Resources.folder;
            this.buttonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(69, 24);
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            // 
            // buttonAddVideoWindow
            // 
            this.buttonAddVideoWindow.Alignment = ToolStripItemAlignment.Right;
            this.buttonAddVideoWindow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.buttonAddVideoWindow.Image = global::AnnotationPro.Presentation.Properties.Resources.image_add;
            this.buttonAddVideoWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddVideoWindow.Name = "buttonAddVideoWindow";
            this.buttonAddVideoWindow.Size = new System.Drawing.Size(29, 24);
            this.buttonAddVideoWindow.Text = "Add Video Window";
            this.buttonAddVideoWindow.Click += new EventHandler(this.buttonAddVideoWindow_Click);
            // 
            // VideoPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mediaPlayer);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "VideoPreview";
            this.Size = new System.Drawing.Size(459, 366);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
