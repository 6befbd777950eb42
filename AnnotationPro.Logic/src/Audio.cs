/*
 * Keeps one Wave as the loaded sound and drives NAudio playback and recording over it from a
 * Windows Forms component. Play builds a new WaveOut for each run, starting at SelectionStart and
 * stopping at SelectionEnd or the end. While it runs, a 50 ms timer reports the stream position
 * through CursorPositionChanged, and Stop tears the player down and can report the pre-play
 * position back. Recording copies each incoming buffer into the Wave's data at the stream
 * position. Edits and recording set IsModified, which raises Modified, and Open and New ask to
 * save while it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NAudio.Wave;
using System.ComponentModel;
using AnnotationPro.Shared;

namespace AnnotationPro.Logic
{
    /// <summary>
    /// Wraps a Wave with NAudio playback and recording, a playback timer that reports the
    /// cursor, and the modified flag with its save prompt.
    /// </summary>
    public class Audio : System.ComponentModel.Component
    {
        #region Fields

        /// <summary>
        /// Empty means there is no saved location, so Save() asks for one through a dialog; New and
        /// Close reset it to empty.
        /// </summary>
        private string filePath = string.Empty;
        private NAudio.Wave.WaveOut waveOut;
        private NAudio.Wave.WaveIn waveIn;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerPlayback;
        /// <summary>
        /// Sample index where the last Play started; Stop reports it back when AutoRewind is on.
        /// </summary>
        private int beforePlayingCursorPosition;
        /// <summary>
        /// Used as the samplerate only while no audio data is loaded, because the Samplerate getter
        /// prefers the loaded wave.
        /// </summary>
        private int samplerate = 44100;

        #endregion

        /// <summary>
        /// Created once with the component, and Open, New, Close and the editing methods all call
        /// into this same instance; both constructors hook its Changed event.
        /// </summary>
        public Wave Wave { get; private set; } = new Wave();

        #region Events

        public event PlaybackStartedHandler PlaybackStarted;
        public event RecordingStartedHandler RecordingStarted;
        public event PlaybackStoppedHandler PlaybackStopped;
        public event CursorPositionChangedHandler CursorPositionChanged;
        public event AudioChangedHandler AudioChanged;
        public event AnnotationPro.Shared.EventHandlers.ModifiedHandler Modified;

        #endregion

        #region Constructors

        public Audio()
            : base()
        {
            InitializeComponent();
            this.Wave.Changed += Wave_Changed;
        }

        public Audio(System.ComponentModel.IContainer container)
        {
            // Adding to the container lets the container dispose this component along with its
            // other members.
            container.Add(this);
            InitializeComponent();
            this.Wave.Changed += Wave_Changed;
        }

        /// <summary>
        /// The finalizer only stops and releases an active player; the recorder and the timer are
        /// left alone here.
        /// </summary>
        ~Audio()
        {
            if(waveOut != null)
            {
                waveOut.Stop();
                waveOut.Dispose();
            }
        }

        #endregion

        #region Properties

        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Audio file path (xxx.wav)")]
        public string FilePath
        {
            get { return filePath; }
            private set { filePath = value; }
        }


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets selection start position.")]
        public float SelectionStart { get; set; }


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets selection end position.")]
        public float SelectionEnd{ get; set; } 


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets if sound is playing.")]
        public bool IsPlaying { get; private set; } = false;


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets if sound is recording.")]
        public bool IsRecording { get; private set; } = false;


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Get suggested file name for SaveFileDialog.")]
        public string SuggestedFileName { get; set; } = "New Audio";
                

        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets if playback should loop."), System.ComponentModel.DefaultValue(false)]
        public bool Loop { get; set; } = false;


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets if cursor position should go to previoua position after playing."), System.ComponentModel.DefaultValue(false)]
        public bool AutoRewind { get; set; } = true;


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets curent project samplerate."), System.ComponentModel.DefaultValue(44100)]
        public int Samplerate
        {
            get
            {
                // Loaded data wins over the stored value: with 48000 stored and a 22050 Hz file
                // open, this returns 22050.
                if (this.Wave != null && this.Wave.IsData) return this.Wave.Samplerate;
                return samplerate;
            }
            set
            {
                // With audio loaded the getter ignores this, so it matters mainly for recording
                // into an empty project.
                samplerate = value;
            }
        }
        

        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets curent audio bits per sample."), System.ComponentModel.DefaultValue(16)]
        public int BitsPerSample
        {
            get
            {
                if (this.Wave != null && this.Wave.IsData) return this.Wave.BitsPerSample;
                // 16 bits here and 2 channels below are the fallbacks used when recording with
                // nothing loaded.
                return 16;
            }
        }


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets curent audio channels."), System.ComponentModel.DefaultValue(2)]
        public int Channels
        {
            get
            {
                if (this.Wave != null && this.Wave.IsData) return this.Wave.Channels;
                return 2;
            }
        }


        [System.ComponentModel.Category("Audio"), System.ComponentModel.Description("Gets or sets curent audio samples count."), System.ComponentModel.DefaultValue(1)]
        public int SamplesCount
        {
            get
            {
                return this.Wave.SamplesCount;
            }
        }


        public string WaveFormat
        {
            get
            {
                return this.Wave.WaveFormat.ToString();
            }
        }


        /// <summary>
        /// The setter raises Modified on every assignment, including false and repeated true, so
        /// listeners should read the value rather than count calls.
        /// </summary>
        public bool IsModified
        {
            get { return isModified; }
            set
            {
                isModified = value;
                if (Modified != null) Modified(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Opens a separate Wave just to count samples, so the loaded audio and its stream position
        /// stay untouched.
        /// </summary>
        public static int ReadWaveSamplesCount(string audioFilePath)
        {
            Wave wave = new Wave();
            wave.Open(audioFilePath);
            return wave.SamplesCount;
        }

        #region Recording Methods

        /// <summary>
        /// Ignored while playing or recording. The input format copies Samplerate, BitsPerSample
        /// and Channels so that recorded bytes can be copied straight into the loaded data.
        /// </summary>
        public void StartRecording(string filePath)
        {
            if (IsPlaying || IsRecording) return;
            
            waveIn = new NAudio.Wave.WaveIn();
            waveIn.WaveFormat = new NAudio.Wave.WaveFormat(this.Samplerate, this.BitsPerSample, this.Channels); 
            waveIn.DataAvailable += WaveIn_DataAvailable;
            waveIn.RecordingStopped += WaveIn_RecordingStopped;

            // Recording overwrites the existing data, starting at the selection start.
            this.Wave.SetStreamPositionFromSample((int)this.SelectionStart);

            waveIn.StartRecording();

            // RecordingStarted fires before IsRecording becomes true, so its handlers still see
            // false.
            if (RecordingStarted != null) RecordingStarted(this, new EventArgs());
            IsRecording = true;
        }


        /// <summary>
        /// Only asks NAudio to stop; disposal and the state change happen later in
        /// WaveIn_RecordingStopped.
        /// </summary>
        public void StopRecording()
        {
            this.waveIn.StopRecording();
        }
        

        /// <summary>
        /// Listeners learn that recording ended through PlaybackStopped, and IsRecording is cleared
        /// only after they have run.
        /// </summary>
        private void WaveIn_RecordingStopped(object sender, NAudio.Wave.StoppedEventArgs e)
        {
            
            if (waveIn != null)
            {
                waveIn.Dispose();
                waveIn = null;
            }
            
            if (PlaybackStopped != null) PlaybackStopped(this, new EventArgs());
            IsRecording = false;
        }


        private void WaveIn_DataAvailable(object sender, NAudio.Wave.WaveInEventArgs e)
        {
            // When the room left after the stream position is smaller than the buffer, 1000 ms of
            // silence is appended first so the block copy stays inside Data.
            if(this.Wave.DataLength - this.Wave.StreamPosition < e.BytesRecorded)
            {
                this.Wave.AppendSilence(1000);
            }
            System.Buffer.BlockCopy(e.Buffer, 0, this.Wave.Data, this.Wave.StreamPosition, e.BytesRecorded);
            this.Wave.StreamPosition += e.BytesRecorded;
            this.IsModified = true;
            // Reports the sample under the write position; the -1 values leave the other
            // AudioEventArgs fields at zero.
            if (CursorPositionChanged != null)
                CursorPositionChanged(this, new Logic.AudioEventArgs(this.Wave.GetSampleFromStreamPosition(), -1, -1, -1, -1));
        }

        #endregion

        #region Playback Methods

        /// <summary>
        /// Returns false and keeps the current audio when the user cancels or a requested save
        /// fails; answering No discards the changes.
        /// </summary>
        public bool Open(string fileName)
        {
            if(isModified)
            {
                DialogResult result = MessageBox.Show("Audio has been modified. Save changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (Save() == false)
                        return false;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            if (IsPlaying == true) this.Stop();
            // Clearing the flag before loading means the newly opened file starts out unmodified.
            IsModified = false;

            FilePath = fileName;
            this.Wave.Open(fileName);
            return true;
        }


        /// <summary>
        /// Without a FilePath the user picks one, prefilled with SuggestedFileName; cancelling
        /// returns false and leaves IsModified as it was.
        /// </summary>
        public bool Save()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (FilePath == string.Empty)
            {
                dialog.Filter = "Audio Files (*.wav)|*.wav";
                dialog.FileName = SuggestedFileName;
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                FilePath = dialog.FileName;
            }

            return Save(FilePath);
        }


        public bool Save(string fileName)
        {
            // This overload still needs FilePath to be set, and it writes to fileName without
            // changing FilePath.
            if (FilePath == string.Empty) return false;
            try
            {

                this.Wave.Save(fileName);

            }
            catch (Exception e)
            {
                // Any exception while writing turns into a message and a false result, and
                // IsModified stays set.
                Utils.Info("Can't save audio file.\n\n" + e.Message);
                return false;
            }

            IsModified = false;
            return true;
        }


        /// <summary>
        /// Any running playback is stopped first, which raises PlaybackStopped and may report a
        /// rewind.
        /// </summary>
        public void Play()
        {
            if (waveOut != null)
            {
                this.Stop();
            }

            if (this.Wave == null || !this.Wave.IsData) return;

            waveOut = new NAudio.Wave.WaveOut();
            waveOut.PlaybackStopped += WaveOut_PlaybackStopped;
            // -1 selects the default output device in NAudio's WaveOut.
            waveOut.DeviceNumber = -1;
            waveOut.Init(this.Wave);

            this.Wave.SetStreamPositionFromSample((int)this.SelectionStart);

            // An empty selection plays to the end: with start and end both at 1000, playback runs
            // from sample 1000 to SamplesCount.
            if (this.SelectionStart != this.SelectionEnd)
                this.Wave.SetCustomStopFromSample((int)this.SelectionEnd);
            else
                this.Wave.SetCustomStopFromSample(this.SamplesCount);

            beforePlayingCursorPosition = (int)this.SelectionStart;

            waveOut.Play();
            if (PlaybackStarted != null) PlaybackStarted(this, new EventArgs());
            IsPlaying = true;

            // The timer is enabled last, so cursor updates begin only once the player is running.
            timerPlayback.Enabled = true;
        }
       

        public void Stop()
        {
            // Returns at once when no player exists, so repeated calls do nothing.
            if (waveOut == null) return;
            timerPlayback.Enabled = false;
            
            waveOut.Stop();
            IsPlaying = false;
            if (PlaybackStopped != null) PlaybackStopped(this, new EventArgs());
            // The handler is detached before disposal so this instance no longer reacts to the old
            // player.
            waveOut.PlaybackStopped -= WaveOut_PlaybackStopped;
            waveOut.Dispose();
            waveOut = null;

            // With AutoRewind on, listeners are told to move the cursor back to where the last
            // Play started.
            if (this.AutoRewind && CursorPositionChanged != null)
                CursorPositionChanged(this, new AudioEventArgs(beforePlayingCursorPosition, -1, -1, -1, -1));
        }


        public void Close()
        {
            // With no data loaded it returns early, so FilePath keeps its value in that case.
            if (this.Wave == null || !this.Wave.IsData) return;
            if (IsPlaying == true) this.Stop();
            this.Wave.Close();
            FilePath = string.Empty;
            AudioChanged?.Invoke(this, new EventArgs());
        }


        /// <summary>
        /// Returns true without creating anything when no audio is loaded. Otherwise it replaces
        /// the audio with seconds of silence (3 -&gt; 3000 ms) at the samplerate.
        /// </summary>
        public bool New(int seconds, int samplerate = 44100)
        {
            // Unlike Open, playback is stopped before the save prompt, so cancelling still leaves
            // the player stopped.
            if (this.Wave == null || !this.Wave.IsData) return true;
            if (IsPlaying == true) this.Stop();
            if (isModified)
            {
                DialogResult result = MessageBox.Show("Audio has been modified. Save changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (Save() == false)
                        return false;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // Clearing FilePath makes the next Save() ask where to write the new audio.
            FilePath = string.Empty;
            this.Wave.LoadEmptyWave(seconds * 1000, samplerate);
            return true;
        }


        public bool IsSound
        {
            get
            {
                if (this.Wave == null || !this.Wave.IsData) return false;
                return true;
            }
        }


        public void PlayStop()
        {
            if (IsPlaying == true)
            {
                this.Stop();
            }
            else
            {
                this.Play();
            }
        }

        #endregion

        #region Output

        /// <summary>
        /// Writes only the samples from start to end to a new file, without touching FilePath or
        /// IsModified.
        /// </summary>
        public void SaveSubWave(string waveFilePath, int start, int end)
        {
            this.Wave.GetSubWave(start, end).Save(waveFilePath);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on the UI thread every 50 ms, about 20 cursor updates a second, and skips ticks
        /// once the player is gone.
        /// </summary>
        private void timerPlayback_Tick(object sender, EventArgs e)
        {
            if (waveOut == null) return;
            if (CursorPositionChanged != null)
                CursorPositionChanged(this, new Logic.AudioEventArgs(this.Wave.GetSampleFromStreamPosition(), -1, -1, -1, -1));
        }


        /// <summary>
        /// Called when the player reports that it stopped: Stop tidies up, and with Loop set, Play
        /// starts again from SelectionStart.
        /// </summary>
        private void WaveOut_PlaybackStopped(object sender, NAudio.Wave.StoppedEventArgs e)
        {
            this.Stop();
            if (this.Loop) this.Play();
        }

        private void Wave_Changed(object sender, EventArgs e)
        {
            if (AudioChanged != null) AudioChanged(this, e);
        }

        #endregion

        #region Wave

        public int GetValue(int index, int channel)
        {
            return this.Wave.GetValue(index, channel);
        }


        public int Maximum
        {
            get
            {
                return this.Wave.MaximumRange;
            }
        }

        #endregion

        #region Tools

        /// <summary>
        /// Backing field for IsModified; Open and New read it directly, while assignments go
        /// through the property so that Modified is raised.
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// Both bounds must lie in 0..SamplesCount-1 and sampleTo must exceed sampleFrom, or
        /// nothing changes. The range is inclusive: 10.7 to 12 writes samples 10, 11 and 12 on
        /// every channel.
        /// </summary>
        public void ChangeToSilence(float sampleFrom, float sampleTo, bool insertNoise)
        {
            if (sampleFrom > SamplesCount - 1 || sampleFrom < 0 || sampleTo > SamplesCount - 1 || sampleTo < 0) return;
            if (sampleTo <= sampleFrom) return;

            Random r = new Random();
            // Noise writes a random value from 0 to 9 for each sample and channel instead of zero.
            if (insertNoise)
            {
                for (int i = (int)sampleFrom; i <= sampleTo; i++)
                {
                    for (int c = 0; c < Wave.WaveFormat.Channels; c++)
                    {
                        Wave.SetValue(i, c, r.Next(10));
                    }
                }
            }
            else
            {
                for (int i = (int)sampleFrom; i <= sampleTo; i++)
                {
                    for (int c = 0; c < Wave.WaveFormat.Channels; c++)
                    {
                        Wave.SetValue(i, c, 0);
                    }
                }
            }

            IsModified = true;
        }

        #endregion

        #region Public Wave Analazis

        public List<double[]> GetWindows(int startInSamples, int endInSamples, int channel, int windowSizeInMs, int stepInMs, bool normalized)
        {
            return this.Wave.GetWindows(startInSamples, endInSamples, channel, windowSizeInMs, stepInMs, normalized);
        }

        #endregion

        #region Wave Editor

        public void Convert(int samplerate, int bits, int channels)
        {
            this.Wave.Convert(samplerate, bits, channels);
            this.IsModified = true;
        }


        /// <summary>
        /// Seconds become milliseconds, so 3 appends 3000 ms. Nothing happens when no audio is
        /// loaded.
        /// </summary>
        public void AppendSilence(int seconds)
        {
            if (this.Wave == null || !this.Wave.IsData) return;

            this.Wave.AppendSilence(seconds * 1000);
            this.IsModified = true;
        }

        public void Crop(int start, int end)
        {
            if (this.Wave == null || !this.Wave.IsData) return;
            // Rejects reversed or out-of-range bounds; end may equal SamplesCount, whereas
            // ChangeToSilence stops at the last index.
            if (start > end || start < 0 || end > this.SamplesCount) return;

            this.Wave.Crop(start, end);
            this.IsModified = true;
        }
        #endregion

        #region Component Implementation

        protected override void Dispose(bool disposing)
        {
            // components owns the playback timer, so disposing it also stops and releases the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerPlayback = new System.Windows.Forms.Timer(components);
            // 
            // timerPlayback
            // 
            this.timerPlayback.Interval = 50;
            this.timerPlayback.Tick += new EventHandler(this.timerPlayback_Tick);

        }
        #endregion

       
    }
}
