/*
 * Wires the editor's toolbar, menus and synchronizer callbacks to the audio, annotation and view
 * state held by the Synchronizer and its DataServer. Synchronizer handlers update button images,
 * check marks and status labels, then pass the same notification on through the control's own
 * public events, so a hosting form can react. Click handlers mostly forward to public methods such
 * as ZoomIn, SplitSegment or FillPauses. Those methods act on annotationLayers1 or call into
 * DataServer.Annotation and DataServer.Audio. Positions passed between these pieces are sample
 * indices, and seconds appear only where dialogs show or accept them, converted with a sample
 * rate. RefreshState is the shared refresh step after audio, annotation and selection changes.
 */
using AnnotationPro.Logic;
using AnnotationPro.Shared;
using static AnnotationPro.Shared.EventHandlers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class AnnotationEditor : UserControl
    {
        /// <summary>
        /// Rebuilds the four status labels from the current audio format, total duration, segment
        /// counts, rates and the global compression level, then re-marks the convert menu. The
        /// audio, annotation and selection handlers below call it, so the labels show whatever the
        /// Synchronizer holds at that moment.
        /// </summary>
        private void RefreshState()
        {
            labelStatusAudio.Text = "Audio: " + this.Synchronizer.DataServer.Audio.WaveFormat;
            // SamplesCount is turned into text by the Synchronizer, so the label follows whatever
            // time format SamplesToTimeString produces.
            labelStatusDuration.Text = "Duration: " + this.Synchronizer.SamplesToTimeString(this.Synchronizer.DataServer.Audio.SamplesCount);
            // The compression level comes from the global Options instance, not from the open
            // annotation, so it is the same for every file.
            labelStatusAnnotation.Text = "Annotation: " + annotationLayers1.GetSegmentsStatus() + " segments, Comp: " + Options.Instance.FileCompressionLevel.ToString();
            // The netto rate is printed first and the gross rate follows in parentheses, each with
            // two decimals; for example, 3.456 shows as 3.46.
            labelStatusRate.Text = "Rate: " + annotationLayers1.GetSegmentRateNetto().ToString("0.00") + " (" + annotationLayers1.GetSegmentRateGross().ToString("0.00") + ") seg/s";

            // The convert menu marks depend on the same audio format shown above, so they are
            // refreshed together with the labels.
            LoadConvertMenu();
        }

        /// <summary>
        /// Puts a bullet image on the sample-rate, bit-depth and channel items that match the
        /// current audio. All thirteen images are cleared first, which removes the mark left by a
        /// previous format. A value with no item, such as 24 bits or six channels, leaves that
        /// group unmarked.
        /// </summary>
        private void LoadConvertMenu()
        {
            var audio = this.Synchronizer.DataServer.Audio;

            menuSamplerate8.Image = null;
            menuSamplerate11.Image = null;
            menuSamplerate16.Image = null;
            menuSamplerate22.Image = null;
            menuSamplerate32.Image = null;
            menuSamplerate44.Image = null;
            menuSamplerate48.Image = null;
            menuSamplerate88.Image = null;
            menuSamplerate96.Image = null;
            menuBits8.Image = null;
            menuBits16.Image = null;
            menuChannelsMono.Image = null;
            menuChannelsStereo.Image = null;

            // Exact equality is used, so 44100 Hz marks only the 44 item, and a rate such as 44000
            // marks nothing in the rate group.
            if (audio.Samplerate == 8000)
                menuSamplerate8.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 11025)
                menuSamplerate11.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 16000)
                menuSamplerate16.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 22050)
                menuSamplerate22.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 32000)
                menuSamplerate32.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 44100)
                menuSamplerate44.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 48000)
                menuSamplerate48.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 88200)
                menuSamplerate88.Image = Properties.Resources.bullet_black;
            if (audio.Samplerate == 96000)
                menuSamplerate96.Image = Properties.Resources.bullet_black;
            if (audio.BitsPerSample == 8)
                menuBits8.Image = Properties.Resources.bullet_black;
            if (audio.BitsPerSample == 16)
                menuBits16.Image = Properties.Resources.bullet_black;
            if (audio.Channels == 1)
                menuChannelsMono.Image = Properties.Resources.bullet_black;
            if (audio.Channels == 2)
                menuChannelsStereo.Image = Properties.Resources.bullet_black;
        }

        /// <summary>
        /// Shared Click handler for all thirteen convert items; sender picks the item. Only the
        /// chosen property changes, and the other two are passed through from the current audio.
        /// The visible range is captured against the old rate before Convert, so it can be restored
        /// at the new rate afterwards.
        /// </summary>
        private void menuConvert_Click(object sender, EventArgs e)
        {
            // Declining the confirmation returns before any audio, view or annotation state is
            // read or changed.
            if (!Utils.QuestionWithCancel("This operation will change audio, and cannot be undone. Backup is recommended. Continue?"))
                return;

            var audio = this.Synchronizer.DataServer.Audio;
            // Both ends are divided by the rate before Convert changes it. For example, a view
            // from sample 441000 to 882000 at 44100 Hz becomes 10 to 20.
            var start = this.Synchronizer.StartViewPosition / audio.Samplerate;
            var end = this.Synchronizer.EndViewPosition / audio.Samplerate;

            // A sender that matches none of the items falls through with no conversion, but the
            // view and annotation updates below still run.
            if (sender == menuSamplerate8)
                audio.Convert(8000, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate11)
                audio.Convert(11025, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate16)
                audio.Convert(16000, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate22)
                audio.Convert(22050, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate32)
                audio.Convert(32000, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate44)
                audio.Convert(44100, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate48)
                audio.Convert(48000, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate88)
                audio.Convert(88200, audio.BitsPerSample, audio.Channels);
            else if (sender == menuSamplerate96)
                audio.Convert(96000, audio.BitsPerSample, audio.Channels);
            else if (sender == menuBits8)
                audio.Convert(audio.Samplerate, 8, audio.Channels);
            else if (sender == menuBits16)
                audio.Convert(audio.Samplerate, 16, audio.Channels);
            else if (sender == menuChannelsMono)
                audio.Convert(audio.Samplerate, audio.BitsPerSample, 1);
            else if (sender == menuChannelsStereo)
                audio.Convert(audio.Samplerate, audio.BitsPerSample, 2);

            // After Convert, audio.Samplerate is the new rate, so (end - start) * Samplerate is
            // the old visible span measured in new samples. Width divided by that span is the zoom
            // for the same range. Continuing the 10 to 20 example at 16000 Hz with an 800-pixel
            // control, the span is 160000 samples and the zoom is 800 / 160000 = 0.005.
            this.Synchronizer.SetZoomFactorX(this, this.ClientSize.Width / ((end - start) * audio.Samplerate));
            // The start is rebuilt at the new rate, so 10 * 16000 puts the view start at sample
            // 160000.
            this.Synchronizer.SetStartViewPosition(this, start * audio.Samplerate);

            // The annotation keeps its own sample rate, which is set to the converted audio's rate
            // and flagged modified because its stored rate changed.
            this.Synchronizer.DataServer.Annotation.Samplerate = audio.Samplerate;
            this.Synchronizer.DataServer.Annotation.IsModified = true;
        }

        /// <summary>
        /// Moves the cursor to sample 0. Playback is stopped before the move and restarted only if
        /// it was running on entry.
        /// </summary>
        public void GoToStart()
        {
            // The playing flag is read before Stop, so the restart decision reflects the state on
            // entry.
            var wasPlaying = this.Synchronizer.DataServer.Audio.IsPlaying;

            this.Synchronizer.DataServer.Audio.Stop();
            this.Synchronizer.SetCursorPosition(this, 0);

            if (wasPlaying)
                this.Synchronizer.DataServer.Audio.Play();
        }

        public void GoToEnd()
        {
            var wasPlaying = this.Synchronizer.DataServer.Audio.IsPlaying;

            this.Synchronizer.DataServer.Audio.Stop();
            // SamplesCount is used as the end position; FundamentalFrequencyEstimation below
            // treats SamplesCount - 1 as the last sample.
            this.Synchronizer.SetCursorPosition(this, this.Synchronizer.DataServer.Audio.SamplesCount);

            if (wasPlaying)
                this.Synchronizer.DataServer.Audio.Play();
        }

        /// <summary>
        /// A null segment returns without raising SelectionChanged. The segment is flagged selected
        /// here without touching other selections, and listeners get default
        /// SelectionChangedEventArgs.
        /// </summary>
        public void SelectSegment(SegmentObject segment)
        {
            if (segment == null)
                return;

            segment.IsSelected = true;

            if (this.SelectionChanged != null)
                this.SelectionChanged(this, new SelectionChangedEventArgs());
        }

        public void OpenRPlotsFolder()
        {
            // Process.Start hands the path to the shell, which opens it with the system's default
            // handler for a folder.
            System.Diagnostics.Process.Start(Utils.RPlotsPath);
        }

        public void Close()
        {
            // Only the annotation held by the DataServer is closed; the audio is left as it is.
            this.Synchronizer.DataServer.Annotation.Close();
        }

        /// <summary>
        /// Public events let a hosting form react to editor changes. Most of them are raised again
        /// from the matching synchronizer handlers below, with the sender and args received there.
        /// </summary>
        public event SessionModeChangedHandler SessionModeChanged;
        
        public event StateChangedHandler StateChanged;

        public event AnnotationChangedHandler AnnotationChanged;
        public event ModifiedHandler AnnotationModified;

        public event ChangedHandler AudioChanged;
        public event ChangedHandler AudioModified;

        public event ChangedHandler VideoChanged;

        /// <summary>
        /// Raised from SelectSegment, LockLayer and the annotation selection handler. Each caller
        /// tests it for null first because no handler may be attached.
        /// </summary>
        public event SelectionChangedHandler SelectionChanged;

        /// <summary>
        /// While audio plays, the play button turns into a stop button and recording is disabled,
        /// so the toolbar cannot start both at once.
        /// </summary>
        private void synchronizer_PlaybackStarted(object sender, EventArgs e)
        {
            buttonPlay.Image = Properties.Resources.control_stop_blue;
            buttonPlay.Text = "Stop";
            buttonRecord.Enabled = false;
        }

        /// <summary>
        /// Recording mirrors the playback case: play and auto-rewind are disabled while the record
        /// button shows Stop.
        /// </summary>
        private void synchronizer1_RecordingStarted(object sender, EventArgs e)
        {
            buttonRecord.Image = Properties.Resources.control_stop_blue;
            buttonRecord.Text = "Stop";
            buttonPlay.Enabled = false;
            buttonAutoRewind.Enabled = false;
        }

        /// <summary>
        /// Resets the play button, the record button and auto-rewind to their idle look and enabled
        /// state, which undoes the changes made by either start handler.
        /// </summary>
        private void synchronizer_PlaybackStopped(object sender, EventArgs e)
        {
            buttonPlay.Image = Properties.Resources.control_play_blue;
            buttonPlay.Text = "Play";
            buttonPlay.Enabled = true;
            buttonRecord.Image = Properties.Resources.stop;
            buttonRecord.Text = "REC";
            buttonRecord.Enabled = true;
            buttonAutoRewind.Enabled = true;
        }

        private void synchronizer_AudioChanged(object sender, EventArgs e)
        {
            // New audio resets the session listen count to zero; the AudioModified handler below
            // leaves it unchanged.
            SessionListenCount = 0;

            RefreshState();

            // The event is passed on with the sender and args received here, so listeners see the
            // original source.
            if (this.AudioChanged != null)
                this.AudioChanged(sender, e);
        }

        private void synchronizer1_AudioModified(object sender, EventArgs e)
        {
            RefreshState();

            if (this.AudioModified != null)
                this.AudioModified(sender, e);
        }

        private void synchronizer_ZoomFactorXChanged(object sender, AnnotationPro.Logic.AudioEventArgs e)
        {
        }

        private void synchronizer_StartViewPositionChanged(object sender, AnnotationPro.Logic.AudioEventArgs e)
        {
        }

        /// <summary>
        /// Highlights the insert button while a range is selected, that is, while start differs
        /// from end. Otherwise Color.Empty hands both colors back to the control's defaults.
        /// </summary>
        private void synchronizer_CursorPositionChanged(object sender, AnnotationPro.Logic.AudioEventArgs e)
        {
            if (this.Synchronizer.SelectionStart != this.Synchronizer.SelectionEnd)
            {
                buttonInsertSegment.BackColor = SystemColors.MenuHighlight;
                buttonInsertSegment.ForeColor = Color.White;
            }
            else
            {
                buttonInsertSegment.BackColor = Color.Empty;
                buttonInsertSegment.ForeColor = Color.Empty;
            }
        }

        private void synchronizer_AnnotationSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var segment = this.SelectedSegment;

            // With AutoSelection on and at least one segment selected, the audio selection is
            // widened from the leftmost selected start to the rightmost selected end. For example,
            // segments at 1000-2000 and 5000-6000 give a selection of 1000-6000.
            if (this.AutoSelection && this.SelectedSegments.Count > 0)
            {
                // upon selecting a segment in a layer, go to its start

                if (e.UpdateCursorPosition)
                {                 
                    // This uses SelectedSegment, which is not necessarily MostLeftSegment, so with
                    // several segments selected the cursor may land inside the new selection.
                    this.Synchronizer.SetCursorPosition(this, segment.Start);                    
                }

                this.Synchronizer.SetSelection(this, this.SelectedSegments.MostLeftSegment.Start, this.SelectedSegments.MostRightSegment.End);
            }

            // Status labels are refreshed and the event is passed on even when AutoSelection is
            // off or nothing is selected.
            RefreshState();

            if (SelectionChanged != null)
                SelectionChanged(sender, e);
        }

        /// <summary>
        /// Copies each Synchronizer toggle onto its toolbar button's Checked state, so the buttons
        /// follow a change made from any source. StateChanged is then raised again for the host.
        /// </summary>
        private void synchronizer_StateChanged(object sender, EventArgs e)
        {
            buttonFollowCursor.Checked = this.Synchronizer.FollowCursor;

            buttonAutoRewind.Checked = this.Synchronizer.AutoRewind;
            buttonLoopAudio.Checked = this.Synchronizer.LoopAudio;
            buttonMagnify.Checked = this.Synchronizer.Magnify;
            buttonBoundaries.Checked = this.Synchronizer.Boundaries;
            buttonAutoSaveOpenAudio.Checked = this.Synchronizer.RememberOpenAudioFiles;
            buttonSnapToSegments.Checked = this.Synchronizer.SnapToSegments;
            buttonStickToNeighbours.Checked = this.Synchronizer.StickToNeighbours;
            buttonAutoSelection.Checked = this.Synchronizer.AutoSelection;

            buttonAutoEditMode.Checked = this.Synchronizer.AutoEditMode;
            buttonAutoSaveOpenAudio.Checked = this.Synchronizer.RememberOpenAudioFiles;
            buttonShowEditBorders.Checked = this.Synchronizer.ShowEditBorders;
            buttonCursorFollowEdit.Checked = this.Synchronizer.CursorFollowEdit;

            // Besides being checked, auto edit mode is flagged with a red background while it is
            // on.
            if (buttonAutoEditMode.Checked)
                buttonAutoEditMode.BackColor = Color.Red;
            else
                buttonAutoEditMode.BackColor = Color.Empty;

            // The color scheme is reapplied from the BlackAndWhite flag on every state change.
            SetBlackAndWhiteColors(this.Synchronizer.BlackAndWhite);

            if (this.StateChanged != null)
                this.StateChanged(sender, e);
        }

        /// <summary>
        /// Rebuilds the FFT menu checks and the button caption from the spectrogram's current
        /// window width and filter window. Every item is unchecked first, and each test is exact
        /// equality, so at most one width and one window end up checked.
        /// </summary>
        private void spectrogram1_FFTParametersChanged(object sender, EventArgs e)
        {
            menuFFT64.Checked = false;
            menuFFT128.Checked = false;
            menuFFT256.Checked = false;
            menuFFT512.Checked = false;
            menuFFT1024.Checked = false;

            if (this.FFTWindowWidth == 64)
                menuFFT64.Checked = true;

            if (this.FFTWindowWidth == 128)
                menuFFT128.Checked = true;

            if (this.FFTWindowWidth == 256)
                menuFFT256.Checked = true;

            if (this.FFTWindowWidth == 512)
                menuFFT512.Checked = true;

            if (this.FFTWindowWidth == 1024)
                menuFFT1024.Checked = true;

            menuFFTBartlett.Checked = false;
            menuFFTBartletHann.Checked = false;
            menuFFTBlackman.Checked = false;
            menuFFTGauss.Checked = false;
            menuFFTHamming.Checked = false;
            menuFFTHann.Checked = false;
            menuFFTTriangle.Checked = false;

            // Holds a four-letter label for the caption; a window matching none of the branches
            // leaves it empty.
            String filtName = String.Empty;

            if (this.FFTFilterWindow == FFTFilterWindow.Bartlett)
            {
                filtName = "Bart";
                menuFFTBartlett.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.BartlettHann)
            {
                filtName = "BaHa";
                menuFFTBartletHann.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.Blackman)
            {
                filtName = "Blac";
                menuFFTBlackman.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.Gauss)
            {
                filtName = "Gaus";
                menuFFTGauss.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.Hamming)
            {
                filtName = "Hamm";
                menuFFTHamming.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.Hann)
            {
                filtName = "Hann";
                menuFFTHann.Checked = true;
            }
            else if (this.FFTFilterWindow == FFTFilterWindow.Triangle)
            {
                filtName = "Tria";
                menuFFTTriangle.Checked = true;
            }

            // For example, width 512 with Hamming gives the caption "FFT: 512 | Hamm".
            buttonFFTParameters.Text = "FFT: " + this.FFTWindowWidth.ToString() + " | " + filtName;
        }

        /// <summary>
        /// Checks the frequency-cut item matching SpectrogramHighCutFrequency after clearing all
        /// seven. Each match returns at once because the values are mutually exclusive.
        /// </summary>
        private void Spectrogram1_FrequencyFiltersChanged(object sender, EventArgs e)
        {
            menuFreqCutFull.Checked = false;
            menuFreqCut16.Checked = false;
            menuFreqCut14.Checked = false;
            menuFreqCut12.Checked = false;
            menuFreqCut10.Checked = false;
            menuFreqCut8.Checked = false;
            menuFreqCut6.Checked = false;

            // The value is compared in Hz with exact equality, so 16000 checks the 16 item.
            if (this.SpectrogramHighCutFrequency == 16000)
            {
                menuFreqCut16.Checked = true;
                return;
            }
            if (this.SpectrogramHighCutFrequency == 14000)
            {
                menuFreqCut14.Checked = true;
                return;
            }
            if (this.SpectrogramHighCutFrequency == 12000)
            {
                menuFreqCut12.Checked = true;
                return;
            }
            if (this.SpectrogramHighCutFrequency == 10000)
            {
                menuFreqCut10.Checked = true;
                return;
            }

            if (this.SpectrogramHighCutFrequency == 8000)
            {
                menuFreqCut8.Checked = true;
                return;
            }

            if (this.SpectrogramHighCutFrequency == 6000)
            {
                menuFreqCut6.Checked = true;
                return;
            }
        }

        private void buttonAddNewLayer_Click(object sender, EventArgs e)
        {
            AddNewLayer();
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            PlayStop();
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            RecordStop();
        }

        /// <summary>
        /// A replaced annotation refreshes the status labels before the event is passed on.
        /// </summary>
        private void synchronizer_AnnotationChanged(object sender, AnnotationChangedEventArgs e)
        {
            RefreshState();

            if (AnnotationChanged != null)
                AnnotationChanged(sender, e);
        }

        private void synchronizer_AnnotationModified(object sender, EventArgs e)
        {
            // The layers view is invalidated first so it repaints the edited segments, then the
            // status labels and listeners are updated.
            this.AnnotationLayers.Invalidate();

            RefreshState();

            if (AnnotationModified != null)
                AnnotationModified(sender, e);
        }

        private void buttonExportFFTData_Click(object sender, EventArgs e)
        {
        }

        private void buttonInsertSegment_Click(object sender, EventArgs e)
        {
            InsertSegment();
        }

        private void buttonAutoSize_Click(object sender, EventArgs e)
        {
            AutoResizeSegments();
        }

        public void AutoResizeSegments()
        {
            annotationLayers1.AutoResizeSegments();
        }

        /// <summary>
        /// Picks a CSV file and passes its path to FormCSVImport, which runs modally. Unlike
        /// ImportCSV, this handler adds no layer itself.
        /// </summary>
        private void buttonImportCSVFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CSV Files (*.csv)|*.csv";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            FormCSVImport fCSV = new FormCSVImport(ofd.FileName);
            fCSV.ShowDialog();
        }

        private void buttonImportTxt_Click(object sender, EventArgs e)
        {
            ImportText();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void buttonShowSpectrogram_Click(object sender, EventArgs e)
        {
            // Spectrogram visibility takes the button's Checked state as read when the click
            // arrives; the waveform and layer list handlers below follow the same pattern.
            SpectrogramVisible = buttonShowSpectrogram.Checked;
        }

        private void buttonShowWaveform_Click(object sender, EventArgs e)
        {
            WaveformVisible = buttonShowWaveform.Checked;
        }

        private void buttonLayerList_Click(object sender, EventArgs e)
        {
            LayerListVisible = buttonLayerList.Checked;
        }

        private void buttonResizeToAudioSelection_Click(object sender, EventArgs e)
        {
            ResizeToAudioSelection();
        }

        /// <summary>
        /// Sets the selected segment's bounds to the audio selection. For example, a selection of
        /// 8000-12000 gives Start 8000 and Duration 4000. It returns unchanged when there is no
        /// synchronizer, the selection is empty or no segment is selected.
        /// </summary>
        public void ResizeToAudioSelection()
        {
            if (synchronizer1 == null)
                return;

            if (synchronizer1.SelectionStart == synchronizer1.SelectionEnd || this.annotationLayers1.SelectedSegment == null)
                return;

            var mySegment = annotationLayers1.SelectedSegment;
            mySegment.Start = synchronizer1.SelectionStart;
            mySegment.Duration = (synchronizer1.SelectionEnd - synchronizer1.SelectionStart);
            // The annotation is flagged modified here, and the layers view is repainted to show
            // the new bounds.
            this.Synchronizer.DataServer.Annotation.IsModified = true;

            annotationLayers1.Invalidate();
        }

        /// <summary>
        /// Keeps only the selected range of both the annotation and the audio. The annotation is
        /// cropped with float bounds and the audio with the same bounds cast to int. Afterwards the
        /// selection covers all remaining audio and the view zooms to it.
        /// </summary>
        public void CropSelected()
        {
            if (synchronizer1 == null)
                return;

            if (synchronizer1.SelectionStart == synchronizer1.SelectionEnd)
                return;

            float start = synchronizer1.SelectionStart;
            float end = synchronizer1.SelectionEnd;

            // This also rejects a reversed range, which the equality test above lets through.
            if (start >= end)
                return;

            if (!Utils.Question("This operatation changes audio and annotation. Audio modification can't be undone. Are you sure?"))
                return;

            // The annotation is cropped before the audio, and both use the selection values
            // captured above, not values read after the first crop.
            annotationLayers1.Crop(start, end);

            audio1.Crop((int)start, (int)end);

            // After cropping, SamplesCount is the new, shorter length, so the selection spans all
            // of the remaining audio.
            this.Synchronizer.SetSelection(this, 0, this.Synchronizer.DataServer.Audio.SamplesCount);
            this.Synchronizer.ZoomToSelection();
        }

        private void AnnotationEditor_Load(object sender, EventArgs e)
        {
            RefreshEditorWidth();
        }

        /// <summary>
        /// The synchronizer's screen width is taken from the waveform view's client width, not the
        /// editor's. Setting the zoom to its current value passes the new width through
        /// SetZoomFactorX. Load and Resize both call this.
        /// </summary>
        private void RefreshEditorWidth()
        {
            if (this.Synchronizer != null)
            {
                this.Synchronizer.ScreenWidth = this.waveform2.ClientSize.Width;
                this.Synchronizer.SetZoomFactorX(this, this.Synchronizer.ZoomFactorX);
            }
        }

        public void FundamentalFrequencyEstimation()
        {
            // Uses 40 ms windows and 20 ms steps as defaults and shows the parameter dialog.
            FundamentalFrequencyEstimation(40, 20, true);
        }

        public void DetectSoundSilence()
        {
            // The form is created on first use and the same instance is shown again on later
            // calls.
            if (formDetectSilence == null)
                formDetectSilence = new FormDetectSilence(this);

            formDetectSilence.Show();
        }

        /// <summary>
        /// Estimates fundamental frequency over the selected range, or from 0 to SamplesCount - 1
        /// when nothing is selected, and adds the result as a new annotation layer.
        /// </summary>
        public void FundamentalFrequencyEstimation(int windowSizeInMs, int stepInMs, bool showParameters)
        {
            var samplesFrom = 0.0f;
            float samplesTo = this.Synchronizer.DataServer.Audio.SamplesCount - 1;

            // if any range selected - set it

            if (this.Synchronizer.SelectionStart != this.Synchronizer.SelectionEnd)
            {
                samplesFrom = this.Synchronizer.SelectionStart;
                samplesTo = this.Synchronizer.SelectionEnd;
            }

            // When the dialog is shown, only WindowSize is pre-filled, and Step is read back from
            // the form, so stepInMs takes effect only when showParameters is false.
            int windowSize = windowSizeInMs;
            int step = stepInMs;

            if (showParameters)
            {
                FormFundamentalFrequency form = new FormFundamentalFrequency();
                form.WindowSize = windowSize;

                if (form.ShowDialog() != DialogResult.OK)
                    return;

                windowSize = form.WindowSize;
                step = form.Step;
            }

            // The wait cursor covers the estimate and the layer insertion, both of which run on
            // the calling thread.
            this.Cursor = Cursors.WaitCursor;

            // The range bounds are cast to whole sample indices before estimation.
            var layer = new Statistics.FundamentalFrequencyEstimator(this.Synchronizer.DataServer.Audio).Estimate((int)samplesFrom, (int)samplesTo, windowSize, step);

            this.AnnotationLayers.AddNewLayer(layer);

            this.Cursor = Cursors.Default;
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void buttonZoomToSelected_Click(object sender, EventArgs e)
        {
            ZoomToSelectedSegments();
        }

        public void ZoomIn()
        {
            // The zoom methods return quietly when synchronizer1 is null.
            if (this.synchronizer1 == null)
                return;

            synchronizer1.ZoomIn();
        }

        public void ZoomOut()
        {
            if (this.synchronizer1 == null)
                return;

            synchronizer1.ZoomOut();
        }

        public void ZoomToSelectedSegments()
        {
            // Same call as ZoomToAllSegments except for the third flag; SelectAudioFromSegment
            // passes the first flag instead.
            annotationLayers1.ShowSelectedSegments(false, true, false);
        }

        private void buttonSelectAudio_Click(object sender, EventArgs e)
        {
            SelectAudioFromSegment();
        }

        public void SelectAudioFromSegment()
        {
            annotationLayers1.ShowSelectedSegments(true, false, false);
        }

        private void buttonZoomToAllSegments_Click(object sender, EventArgs e)
        {
            ZoomToAllSegments();
        }

        public void ZoomToAllSegments()
        {
            annotationLayers1.ShowSelectedSegments(false, true, true);
        }

        public void ZoomToAudioSelection()
        {
            if (this.synchronizer1 == null)
                return;

            this.synchronizer1.ZoomToSelection();
        }

        public void ZoomToFullAudio()
        {
            if (this.synchronizer1 == null)
                return;

            synchronizer1.ZoomToFullAudio();
        }

        private void buttonImportBLF_Click(object sender, EventArgs e)
        {
            ImportBLF();
        }

        private void buttonImportTRS_Click(object sender, EventArgs e)
        {
            ImportTRS();
        }

        private void buttonImportTextGrid_Click(object sender, EventArgs e)
        {
            ImportTextGrid();
        }

        private void buttonImportPraatF0_Click(object sender, EventArgs e)
        {
            ImportPraatF0();
        }

        private void buttonImportPraatFormants_Click(object sender, EventArgs e)
        {
            ImportPraatFormants();
        }

        private void buttonZoomToFullWave_Click(object sender, EventArgs e)
        {
            ZoomToFullAudio();
        }

        private void buttonZoomToSelection_Click(object sender, EventArgs e)
        {
            ZoomToAudioSelection();
        }

        private void AnnotationEditor_Resize(object sender, EventArgs e)
        {
            RefreshEditorWidth();
        }

        private void buttonNewAnnotation_Click(object sender, EventArgs e)
        {
            NewAnnotation();
        }

        private void buttonExportLayerToCSVFile_Click(object sender, EventArgs e)
        {
            ExportLayerToCSV();
        }

        private void buttonExportLayerToTextFile_Click(object sender, EventArgs e)
        {
            ExportLayerToText();
        }

        private void buttonExportChartLayerAsWAVFile_Click(object sender, EventArgs e)
        {
            ExportLayerAsWave();
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            Settings();
        }

        private void menuExportToCSV_Click(object sender, EventArgs e)
        {
            ExportCSV();
        }

        private void buttonExportToTextGrid_Click(object sender, EventArgs e)
        {
            ExportTextGrid();
        }

        private void buttonExportLayerToTextAndAudioFiles_Click(object sender, EventArgs e)
        {
            ExportSplitIntoTextAndAudioFiles();
        }

        private void buttonDuplicateLayer_Click(object sender, EventArgs e)
        {
            DuplicateLayer();
        }

        private void buttonAutoSegmentation_Click(object sender, EventArgs e)
        {
            AutoSegmentation();
        }

        private void button44to16_Click(object sender, EventArgs e)
        {
        }

        private void wave1_Changed(object sender, EventArgs e)
        {
            // A change in the audio component refreshes the status labels only, and no public
            // event is raised from here.
            RefreshState();
        }

        private void buttonSplitSegment_Click(object sender, EventArgs e)
        {
            SplitSegment();
        }

        public void SplitSegment()
        {
            annotationLayers1.SplitSegment();
        }

        private void buttonConsolidateSegments_Click(object sender, EventArgs e)
        {
            ConsolidateSegments();
        }

        public void ConsolidateSegments()
        {
            annotationLayers1.ConsolidateSegments();
        }

        private void buttonSegmentList_Click(object sender, EventArgs e)
        {
            // formSegmentList is shown here, not created, so it must already exist when the button
            // is used.
            formSegmentList.Show();
        }

        private void labelCopyright_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address with the system's default handler.
            System.Diagnostics.Process.Start("http://author.example/");
        }

        private void buttonImportCSVLabelStartStop_Click(object sender, EventArgs e)
        {
            ImportCSV();
        }

        private void menuRateExceptionList_Click(object sender, EventArgs e)
        {
            // The list is written back after the dialog closes, whichever button closed it.
            FormRateExceptionList form = new FormRateExceptionList();
            form.RateExceptionList = this.annotationLayers1.RateExceptionList;
            form.ShowDialog();

            this.annotationLayers1.RateExceptionList = form.RateExceptionList;
        }

        private void buttonGoToStart_Click(object sender, EventArgs e)
        {
            GoToStart();
        }

        private void buttonGroup_Click(object sender, EventArgs e)
        {
            Group();
        }

        public void Group()
        {
            // Grouping acts on whatever segments the annotation holds as selected; Ungroup below
            // is the counterpart.
            this.Synchronizer.DataServer.Annotation.GroupSelectedSegments();
        }

        private void buttonUngroup_Click(object sender, EventArgs e)
        {
            Ungroup();
        }

        public void Ungroup()
        {
            this.Synchronizer.DataServer.Annotation.UngroupSelectedSegments();
        }

        private void buttonTimeGroupAnalysis_Click(object sender, EventArgs e)
        {
            StatisticsTimeGroupAnalysis();
        }

        private void buttonOpenRPlotsFolder_Click(object sender, EventArgs e)
        {
            OpenRPlotsFolder();
        }

        public void AutoGroup()
        {
            // Declining the confirmation leaves the selected layers untouched.
            if (!Utils.Question("Group automatically segments on selected layers?"))
                return;

            this.Synchronizer.DataServer.Annotation.AutoGroup(this.SelectedLayers);
        }

        /// <summary>
        /// Requires a selected layer but passes all SelectedLayers. The second argument tells the
        /// annotation whether a segment is currently selected.
        /// </summary>
        public void ClearParameters()
        {
            if (this.SelectedLayer == null)
                return;

            if (!Utils.Question("You want clear parameters from segments. Are you sure?"))
                return;

            this.Synchronizer.DataServer.Annotation.ClearParameters(this.SelectedLayers, this.AnnotationLayers.SelectedSegment != null);
        }

        /// <summary>
        /// Collects the range in seconds and the pause limits in milliseconds through
        /// FormFillPauses. These are converted to samples at the annotation's rate for
        /// Annotation.FillPauses.
        /// </summary>
        public void FillPauses()
        {
            var annotation = this.Synchronizer.DataServer.Annotation;

            var form = new FormFillPauses(annotation.Layers);
            // Gives the audio length in seconds; for example, 441000 samples at 44100 Hz gives
            // 10.0.
            form.RangeMaximum = (float)this.Synchronizer.DataServer.Audio.SamplesCount / (float)this.Synchronizer.DataServer.Audio.Samplerate;
            // The seconds are cut to a whole number before scaling to milliseconds, so 12.7 s
            // gives 12 * 1000 = 12000.
            form.PauseMaximum = (int)(form.RangeMaximum) * 1000;

            // An existing selection pre-fills the range and turns whole-file mode off; otherwise
            // the full length is offered.
            if (this.Synchronizer.SelectionStart != this.Synchronizer.SelectionEnd)
            {
                form.RangeStart = this.Synchronizer.SelectionStart / annotation.Samplerate;
                form.RangeEnd = this.Synchronizer.SelectionEnd / annotation.Samplerate;
                form.WholeFile = false;
            }
            else
            {
                form.RangeStart = 0;
                form.RangeEnd = form.RangeMaximum;
            }

            if (form.ShowDialog() != DialogResult.OK)
                return;

            // The whole-file and all-pauses choices override any range or limits typed into the
            // dialog.
            if (form.WholeFile)
            {
                form.RangeStart = 0;
                form.RangeEnd = form.RangeMaximum;
            }

            if (form.AllPauses)
            {
                form.PauseMinimum = 0;
                form.PauseMaximum = (int)(form.RangeMaximum) * 1000;
            }

            var layers = form.SelectedLayers;

            // AllLayers replaces the layers picked in the form with every layer of the annotation.
            if (form.AllLayers)
                layers = this.Synchronizer.DataServer.Annotation.Layers;

            // Seconds times rate and milliseconds / 1000 times rate give samples. For example, a
            // 250 ms minimum at 16000 Hz becomes 4000 samples.
            this.Synchronizer.DataServer.Annotation.FillPauses(layers, form.Label, form.RangeStart * annotation.Samplerate, form.RangeEnd * annotation.Samplerate, form.PauseMinimum / 1000.0f * annotation.Samplerate, form.PauseMaximum / 1000.0f * annotation.Samplerate);
        }

        public void Consolidate()
        {
            // The label typed into the dialog is passed with the selected layers; cancelling
            // changes nothing.
            var form = new FormLabel();
            form.Information = "Enter a label to consolidate";
            if (form.ShowDialog() != DialogResult.OK)
                return;

            this.Synchronizer.DataServer.Annotation.Consolidate(this.SelectedLayers, form.Label);
        }

        public void Settings()
        {
            // A non-empty options password must be confirmed through FormPassword before the
            // options dialog opens, and cancelling stops there.
            if (Options.Instance.OptionsPassword != String.Empty)
            {
                FormPassword form = new FormPassword(Options.Instance.OptionsPassword);
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }

            FormOptions fo = new FormOptions();
            fo.ShowDialog();
        }

        public void LockLayer()
        {
            // Toggles the lock on the selected layer and raises SelectionChanged so listeners can
            // re-read SelectedLayerIsLocked.
            if (this.SelectedLayer == null)
                return;

            this.SelectedLayer.IsLocked = !this.SelectedLayer.IsLocked;

            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs());
        }

        public int SelectedLayersCount
        {
            get
            {
                return this.SelectedLayers.Count;
            }
        }

        /// <summary>
        /// Returns false when no layer is selected.
        /// </summary>
        public bool SelectedLayerIsLocked
        {
            get
            {
                if (this.SelectedLayer != null)
                    return this.SelectedLayer.IsLocked;
                else
                    return false;
            }
        }

        /// <summary>
        /// Imports rows in label, start, stop form, converted at the open audio's rate. A null
        /// result means nothing is added. After adding, the view zooms to all segments.
        /// </summary>
        public void ImportCSV()
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "CSV Files (*.csv)|*.csv";

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var newLayer = this.Synchronizer.DataServer.Annotation.ImportLayerFromCSVLabelStartStop(dialog.FileName, this.Synchronizer.DataServer.Audio.Samplerate);

            if (newLayer == null)
                return;

            this.annotationLayers1.AddNewLayer(newLayer);
            this.annotationLayers1.ShowSelectedSegments(false, true, true);
        }

        public void ImportTextGrid(String filePath)
        {
            // Seconds become samples at the annotation's own rate, which a new annotation (TextGrid
            // To ANT) keeps at 44100 Hz whatever the open audio's rate.
            var newLayers = this.Synchronizer.DataServer.Annotation.ImportLayersFromTextGrid(filePath, this.Synchronizer.DataServer.Annotation.Samplerate);

            // A null result shows a message and adds nothing; otherwise each returned layer is
            // added in order.
            if (newLayers == null)
            {
                Utils.Info("There are no layers in this TextGrid file.");
                return;
            }

            foreach (LayerObject layer in newLayers)
                this.annotationLayers1.AddNewLayer(layer);
        }
    }
}
