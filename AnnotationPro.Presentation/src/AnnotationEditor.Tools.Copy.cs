/*
 * Connects this editor control's toolbar buttons and menu items to settings held by the
 * Synchronizer, and provides editor commands that act on the current layer, segment and audio
 * selection. Most boolean properties and click handlers only read or write a Synchronizer flag, so
 * the setting lives there and not in this control. The commands export a layer's segments as
 * paired audio and annotation files, turn audio ranges into silence, and move the selection
 * between visible layers. Other commands handle dropped files and write a labelling consistency
 * score for two layers into a new layer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using AnnotationPro.Logic;
using WMPLib;
using System.Runtime.InteropServices;
using AnnotationPro.Statistics.Consistency.Labelling;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
	public partial class AnnotationEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Needs a selected layer and an output folder chosen by the user. Each segment is written
		/// as one numbered .wav file and one .ant file covering the segment's span. The files go
		/// into a subfolder named after the current annotation file, and that folder is opened in
		/// the shell when all segments are written.
		/// </summary>
		public void ExportToAntAndAudioFiles()
		{
            var selLayer = annotationLayers1.SelectedLayer;
            if (selLayer == null)
            {
                Utils.Info("Select layer.");
                return;
            }

            var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var annFileName = Path.GetFileNameWithoutExtension(Synchronizer.DataServer.Annotation.FilePath);
            // When the annotation path gives an empty name, for example an annotation that was
            // never saved, the subfolder is named "New annotation".
            if (annFileName == string.Empty)
                annFileName = "New annotation";

            // If the subfolder already exists, the user must agree to overwrite it. Declining
            // returns before the cursor changes or any file is written.
            var outFolder = Path.Combine(dialog.SelectedPath, annFileName);
            if (!Directory.Exists(outFolder))
                Directory.CreateDirectory(outFolder);
            else
                if (!Utils.Question("Output folder exists in this location. Overwrite?.\n\n***Layer name is used automaticly to create part of the export folder***"))
                return;
           
            Cursor = Cursors.WaitCursor;
            //sort segments of the selected layer
            selLayer.Segments.Sort();
            // The layer is sorted first, so the running index follows segment order. The whole
            // layer is exported unless some of its segments are selected, and then only those
            // segments are exported.
            SegmentCollection segments = selLayer.Segments;
            if (selLayer.SelectedSegments.Count > 0)
            {
                //only selected segments of the layer
                segments = selLayer.SelectedSegments;
            }

            int i = 1;
            
            // The index width depends on the layer's total segment count, not on how many segments
            // are exported. For example, segment 12 gets "0012" in a layer of 500 segments and
            // "000012" in a layer of 20000. A fixed width makes the files sort by name in export
            // order.
            string fileIndexFormat = "0000";
            if (selLayer.Segments.Count > 10000)
                fileIndexFormat = "000000";

            foreach (SegmentObject segment in segments)
            {
                var label = segment.Label;
                // The label is cut to 100 characters before illegal characters are removed, which
                // keeps the file name short.
                if (label.Length > 100)
                    label = label.Substring(0, 100); //max allowed number of chars in filename under win xp is 260

                // The index prefix keeps the names distinct even when labels repeat. For example,
                // the third segment labelled "hello" gives "0003_hello.wav" and "0003_hello.ant".
                var fileName = i.ToString(fileIndexFormat) + "_" + Utils.RemoveFileNameIllegalChars(label);
                string outFilePathAnt = Path.Combine(outFolder, fileName + ".ant");
                string outFilePathWav = Path.Combine(outFolder, fileName + ".wav");
                // The audio save receives the bounds cast to int, which drops any fractional part.
                // The annotation save on the next line receives the bounds unchanged.
                Synchronizer.DataServer.Audio.SaveSubWave(outFilePathWav, (int)segment.Start, (int)segment.End);
                Synchronizer.DataServer.Annotation.SaveSubAnnotation(outFilePathAnt, segment.Start, segment.End, false);
                i++;
            }
            // Passing a folder path to Process.Start opens that folder in the shell's file
            // browser.
            Process.Start(outFolder);
            Cursor = Cursors.Default;
		}

        public void ClearAudioSelection()
        {
            // Clears the audio selection by collapsing its start and end onto the current cursor
            // position.
            Synchronizer.SetSelection(this, Synchronizer.CursorPosition, Synchronizer.CursorPosition);
        }

        public void ClearSegmentSelection()
        {
            Synchronizer.DataServer.Annotation.ClearSelection();
            // Clearing the selection changes only the data, so the layers view is invalidated to
            // repaint without the highlight.
            annotationLayers1.Invalidate();
        }

		/// <summary>
		/// This property and the ones after it forward straight to the Synchronizer and keep no
		/// copy in the control.
		/// </summary>
		public bool FollowCursor
		{
			get { return Synchronizer.FollowCursor; }
			set { Synchronizer.FollowCursor = value; }
		}

		public bool AutoRewind
		{
			get { return Synchronizer.AutoRewind; }
			set { Synchronizer.AutoRewind = value; }
		}

		public bool LoopAudio
		{
			get { return Synchronizer.LoopAudio; }
			set { Synchronizer.LoopAudio = value; }
		}

		public bool Magnify
		{
			get { return Synchronizer.Magnify; }
			set { Synchronizer.Magnify = value; }
		}

		public bool Boundaries
		{
			get { return Synchronizer.Boundaries; }
			set { Synchronizer.Boundaries = value;}
		}

		public bool BlackAndWhite
		{
			get { return Synchronizer.BlackAndWhite; }
			set { Synchronizer.BlackAndWhite = value; }
		}

		public bool SnapToSegments
		{
			get { return Synchronizer.SnapToSegments; }
			set { Synchronizer.SnapToSegments = value; }
		}

		public bool StickToNeighbours
		{
			get { return Synchronizer.StickToNeighbours; }
			set { Synchronizer.StickToNeighbours = value;}
		}

		public bool AutoSelection
		{
			get { return Synchronizer.AutoSelection; }
			set { Synchronizer.AutoSelection = value; }
		}

		public bool AutoEditMode
		{
			get { return Synchronizer.AutoEditMode; }
			set { Synchronizer.AutoEditMode = value; }
		}

        public bool RememberOpenAudioFiles
        {
            get { return Synchronizer.RememberOpenAudioFiles; }
            set { Synchronizer.RememberOpenAudioFiles = value; }
        }

		/// <summary>
		/// Reads and writes the same Synchronizer flag as RememberOpenAudioFiles, so the two
		/// properties always agree.
		/// </summary>
		public bool SaveOpenAudio
		{
			get { return Synchronizer.RememberOpenAudioFiles; }
			set { Synchronizer.RememberOpenAudioFiles = value; }
		}

		/// <summary>
		/// Maps onto the Synchronizer's ShowEditBorders flag, whose name differs from this
		/// property's.
		/// </summary>
		public bool BorderChangeWithCursor
		{
			get { return Synchronizer.ShowEditBorders; }
			set { Synchronizer.ShowEditBorders = value; }
		}

		public bool CursorFollowEdit
		{
			get { return Synchronizer.CursorFollowEdit; }
			set { Synchronizer.CursorFollowEdit = value; }
		}

		/// <summary>
		/// This handler and the ones like it copy the toggle button's Checked state into the
		/// matching Synchronizer flag.
		/// </summary>
		private void buttonFollowCursor_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.FollowCursor = this.buttonFollowCursor.Checked;
		}

		private void buttonAutoRewind_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.AutoRewind = this.buttonAutoRewind.Checked;
		}

		private void buttonLoopAudio_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.LoopAudio = this.buttonLoopAudio.Checked;
		}

		private void buttonMagnify_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.Magnify = this.buttonMagnify.Checked;
		}

		private void buttonBoundaries_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.Boundaries = this.buttonBoundaries.Checked;
		}

		private void buttonSnapToSegments_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.SnapToSegments = this.buttonSnapToSegments.Checked;
		}

		private void buttonStickToNeighbours_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.StickToNeighbours = this.buttonStickToNeighbours.Checked;
		}

		private void buttonAutoSelection_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.AutoSelection = this.buttonAutoSelection.Checked;
		}

		private void buttonAutoEditMode_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.AutoEditMode = this.buttonAutoEditMode.Checked;
		}

		private void buttonShowEditBorders_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.ShowEditBorders = this.buttonShowEditBorders.Checked;
		}

		private void buttonCursorFollowEdit_Click(object sender, System.EventArgs e)
		{
			this.Synchronizer.CursorFollowEdit = this.buttonCursorFollowEdit.Checked;
		}

        public bool IsSelectedSegment
        {
            get { return SelectedSegment != null; }
        }

        /// <summary>
        /// Returns false only when the layers view has focus and the selected segment has a
        /// non-empty label. With no focus, no selected segment, or an empty label, the result is
        /// true.
        /// </summary>
        public bool CanPausePlaySound
        {
            get 
            {
                if (!AnnotationLayers.Focused)
                    return true;

                var seg = this.SelectedSegment;
                if (seg == null)
                    return true;

                return seg.Label == string.Empty;
            }
        }

		private void buttonSaveOpenAudio_Click(object sender, System.EventArgs e)
		{
            // Writes through the property, so this button sets the same flag as
            // RememberOpenAudioFiles and SaveOpenAudio.
            RememberOpenAudioFiles = this.buttonAutoSaveOpenAudio.Checked;
		}

		public void SpaceSegmentsEqually()
		{
			this.annotationLayers1.SpaceSegmentsEqually();
		}

        /// <summary>
        /// These handlers set the FFT window width to a power of two from 64 to 1024.
        /// </summary>
        private void menuFFT64_Click(object sender, EventArgs e)
        {
            FFTWindowWidth = 64;
        }

        private void menuFFT128_Click(object sender, EventArgs e)
        {
            FFTWindowWidth = 128;
        }

        private void menuFFT256_Click(object sender, EventArgs e)
        {
            FFTWindowWidth = 256;
        }

        private void menuFFT512_Click(object sender, EventArgs e)
        {
            FFTWindowWidth = 512;
        }

        private void menuFFT1024_Click(object sender, EventArgs e)
        {
            FFTWindowWidth = 1024;
        }

        /// <summary>
        /// These handlers choose the window function that FFTFilterWindow applies.
        /// </summary>
        private void menuFFTHamming_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Hamming;
        }

        private void menuFFTBlackman_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Blackman;
        }

        private void menuFFTGauss_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Gauss;
        }

        private void menuFFTHann_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Hann;
        }

        private void menuFFTBartlett_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Bartlett;
        }

        private void menuFFTBartletHann_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.BartlettHann;
        }

        private void menuFFTTriangle_Click(object sender, EventArgs e)
        {
            FFTFilterWindow = FFTFilterWindow.Triangle;
        }

        private void menuBrightnessAndContrast_Click(object sender, EventArgs e)
        {
			// Opens the spectrogram's brightness and contrast form.
			spectrogram1.ShowBrightnessContrastForm();
        }

		/// <summary>
		/// changes selected wave chunk into zeros
		/// </summary>
		public void ChangeSelectionToSilence()
		{
			// Nothing changes unless the user confirms.
			if (!Utils.QuestionWithCancel("Change the selected fragment of the audio file into silence?"))
				return;
			Cursor = Cursors.WaitCursor;
			// Works on the current audio selection from the Synchronizer and passes the global
			// InsertNoiseAsSilence option to the audio object.
			dataServer1.Audio.ChangeToSilence(Synchronizer.SelectionStart, Synchronizer.SelectionEnd, Options.Instance.InsertNoiseAsSilence);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Needs a selected segment. Once confirmed, each selected segment's time span is passed in
		/// turn to the same ChangeToSilence call that the audio-selection version uses.
		/// </summary>
		public void ChangeToSilenceUsingSelectedSegments()
		{
			if (SelectedSegment == null)
			{
				Utils.Info("Select segment to change audio to silence using selected segments.");
				return;
			}
			if (!Utils.QuestionWithCancel("Change to silence using selected segments?"))
				return;

			Cursor = Cursors.WaitCursor;

			foreach (SegmentObject s in SelectedSegments)
			{
				dataServer1.Audio.ChangeToSilence(s.Start, s.End, Options.Instance.InsertNoiseAsSilence);
			}

			Cursor = Cursors.Default;
		}

		public void InvertSegmentSelection()
		{
			Cursor = Cursors.WaitCursor;
			// The wait cursor stays on while the annotation inverts its segment selection.
			this.Synchronizer.DataServer.Annotation.InvertSegmentSelection();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Both layer-navigation methods step through this list, so hidden layers are never
		/// reached.
		/// </summary>
		public LayerCollection VisibleLayers
		{
			get { return annotationLayers1.VisibleLayers; }
		}

		/// <summary>
		/// Moves the selection to the visible layer above the current one and selects the segment
		/// nearest to an anchor time in it. With no layer selected, the first visible layer is
		/// selected, no segment is chosen, and the method returns.
		/// </summary>
		public void GoToPrevLayer()
		{
            var anno = this.Synchronizer.DataServer.Annotation;
			var seg = this.SelectedSegment;
			LayerObject selectedLayer = this.SelectedLayer;
			LayerCollection layers = this.VisibleLayers;

			if (selectedLayer == null)
			{
				if (layers.Count > 0)
				{
					anno.ClearSelection(true, true);
					layers[0].IsSelected = true;
				}
				return;
			}

			int index = layers.IndexOf(selectedLayer);
			// IndexOf returns -1 when the selected layer is not visible, so this check also stops
			// in that case.
			if (index <= 0)//if this is the first layer, do nothing
				return;

			// The old layer and segment selection is cleared first, so only the new layer stays
			// selected.
			anno.ClearSelection(true, true);
			selectedLayer = layers[index - 1]; //for convenience
			selectedLayer.IsSelected = true;

			//select nearest segment in this layer
			float pos = this.Synchronizer.StartViewPosition;
			if (seg != null) //use current segment position/time
				pos = seg.Start + seg.Duration / 2;
			else if (this.Synchronizer.CursorPosition > this.Synchronizer.StartViewPosition &&
				this.Synchronizer.CursorPosition <= this.Synchronizer.EndViewPosition)//use cursor position if cursor is visible...
				pos = this.Synchronizer.CursorPosition;

			annotationLayers1.SelectNearestVisibleSegment(pos, selectedLayer);

			// The annotation is marked modified after the selection change.
			anno.IsModified = true;
		}

		/// <summary>
		/// Mirrors GoToPrevLayer but moves down the visible list. With no layer selected, the last
		/// visible layer is selected and no segment is chosen.
		/// </summary>
		public void GoToNextLayer()
		{
            var anno = this.Synchronizer.DataServer.Annotation;
			var seg = this.SelectedSegment;
			LayerObject selectedLayer = this.SelectedLayer;
			LayerCollection layers = this.VisibleLayers;

			if (selectedLayer == null)
			{
				if (layers.Count > 0)
				{
					anno.ClearSelection(true, true);
					layers[layers.Count - 1].IsSelected = true;
				}
				return;
			}

			int index = layers.IndexOf(selectedLayer);
			// Only the last layer is caught here. An index of -1 from a hidden layer passes this
			// check and moves to layers[0].
			if (index == layers.Count - 1)////if this is the last layer, do nothing
				return;

			anno.ClearSelection(true, true);
			selectedLayer = layers[index + 1]; //for convenience
			selectedLayer.IsSelected = true;

			//select nearest segment in this layer
			float pos = this.Synchronizer.StartViewPosition;
			if (seg != null) //use current segment position/time
				pos = seg.Start + seg.Duration / 2;
			else if (this.Synchronizer.CursorPosition > this.Synchronizer.StartViewPosition &&
				this.Synchronizer.CursorPosition <= this.Synchronizer.EndViewPosition)//use cursor position if cursor is visible...
				pos = this.Synchronizer.CursorPosition;

			annotationLayers1.SelectNearestVisibleSegment(pos, selectedLayer);
			
			anno.IsModified = true;
		}

		private void buttonSegmentationConsistency_Click(object sender, System.EventArgs e)
		{
			SegmentationConsistency();
		}

        /// <summary>
        /// Offers the Move effect only when the dragged data contains files.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                drgevent.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (!drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            // A single .ant, .wav or .antw file is opened according to its extension. The
            // comparison is exact, so an extension such as ".WAV" matches none of them and the
            // drop does nothing.
            var paths = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
            
            if (paths.Length == 1)
            {
                var path = paths[0];
                if (Path.GetExtension(path) == ".ant")
                    OpenAnnotation(path);
                else if (Path.GetExtension(path) == ".wav")
                    OpenAudio(path, true);
                else if (Path.GetExtension(path) == ".antw")
                    this.Workspace.Open(path);
            }
            else if (paths.Length > 1)
            {
                // With several files, the user must confirm, and then only the .ant files are
                // added to the workspace. All other files are ignored.
                if (!Utils.QuestionWithCancel("More than one files have been dropped onto editor.\n\nAdd these files to workspace?"))
                    return;

                foreach (var path in paths)
                {
                    if (Path.GetExtension(path) == ".ant")
                        Workspace.AddFile(path);
                }
            }
        }

        private void buttonHighQualityAudioDisplay_Click(object sender, EventArgs e)
        {
            this.HighQualityAudioDisplay = this.buttonHighQualityAudioDisplay.Checked;
        }

        private void buttonHighQualityAnnotationDisplay_Click(object sender, EventArgs e)
        {
            this.HighQualityAnnotationDisplay = this.buttonHighQualityAnnotationDisplay.Checked;
        }

		private void buttonMoreAudio_Click(object sender, EventArgs e)
		{
			this.Synchronizer.DataServer.Audio.AppendSilence(10);
		}

		private void buttonAutoAlign_Click(object sender, EventArgs e)
		{
			AutoAlign();
		}

		/// <summary>
		/// Needs exactly two selected layers. When segments are selected, each layer is replaced by
		/// a new layer holding only its selected segments, the same segment objects and not copies.
		/// The score from LabellingConsistencyAnalysis is written as the label of one segment on a
		/// newly added layer.
		/// </summary>
		public void CohensKappaAgreement()
		{
			LayerCollection selLayers = this.SelectedLayers;
			if (selLayers.Count != 2)
			{
				Utils.Info("Select only 2 layers.");
				return;
			}
			try
			{
                var selLayersCopy = new LayerCollection();

                if (this.SelectedSegments.Count == 0)
                {
                    selLayersCopy = selLayers;
                }
                else
                {
                    //make copy of selected Layers that contains only selected segments
                    foreach (var l in selLayers)
                    {
                        var lCopy = new LayerObject();
                        foreach (var s in l.SelectedSegments)
                        {
                            lCopy.Segments.Add(s);
                        }
                        selLayersCopy.Add(lCopy);
                    }
                }

                double t = new LabellingConsistencyAnalysis(selLayersCopy).CalculateConsistency();

				//get boundaries of whole selection                
				SegmentObject seg1 = selLayersCopy[0].Segments[0]; 
				// The result segment runs from the first segment of the first layer to the last
				// segment of the second layer. An empty layer makes this indexing throw, and the
				// catch below shows the message.
				SegmentObject seg2 = selLayersCopy[1].Segments[selLayersCopy[1].Segments.Count - 1];              
				if (seg1 != null && seg2 != null)
				{
                    LayerObject newLayer = this.AnnotationLayers.AddNewLayer();
                    SegmentObject newSegment = new SegmentObject();
                    newSegment.Start = seg1.Start;
                    newSegment.End = seg2.End;
                    newSegment.Label = t.ToString();
                    newLayer.Segments.Add(newSegment);
				}
			}
			catch (Exception ex)
			{
				// Any failure in the analysis or in building the result is shown as a message and
				// does not propagate.
				Utils.Info(ex.Message);
			}
		}

		private void buttonImportXra_Click(object sender, EventArgs e)
		{
			this.ImportXRA();
		}

		private void buttonExportToXRA_Click(object sender, EventArgs e)
		{
			this.ExportXRA();
		}

		private void buttonImportEAF_Click(object sender, EventArgs e)
		{
			this.ImportEAF();
		}

		private void buttonImportBVH_Click(object sender, EventArgs e)
		{
			this.ImportBVH();
		}

		private void buttonExportToEAF_Click(object sender, EventArgs e)
		{
			this.ExportEAF();
		}

		private void buttonCrop_Click(object sender, EventArgs e)
		{
			this.CropSelected();
		}

		private void menuFreqCutFull_Click(object sender, EventArgs e)
		{
			// -1 selects the full frequency range. The other menu items set a cut-off in hertz.
			this.SpectrogramHighCutFrequency = -1;
		}

		private void menuFreqCut16_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 16000;
		}

		private void menuFreqCut14_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 14000;
		}

		private void menuFreqCut12_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 12000;
		}

		private void menuFreqCut10_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 10000;
		}

		private void menuFreqCut8_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 8000;
		}

		private void menuFreqCut6_Click(object sender, EventArgs e)
		{
			this.SpectrogramHighCutFrequency = 6000;
		}

		private void timerGDI_Tick(object sender, EventArgs e)
		{
			// The timer is stopped while the label updates with the current GDI object count and
			// is started again afterwards.
			this.timerGDI.Enabled = false;
			this.labelGDI.Text = string.Format("GDI: {0}", Utils.GetGDIObjectCount());
			this.timerGDI.Enabled = true;
		}

		public void LayerOffset()
		{
			if (SelectedLayer == null)
				return;
			// The offset form is created on the first call and reused after that. Its Synchronizer
			// is assigned again before each Show.
			if (formLayerOffset == null)
				formLayerOffset = new FormLayerOffset();
			formLayerOffset.Synchronizer = this.Synchronizer;
			formLayerOffset.Show();
		}

        public void CloseVideo()
        {
            this.dataServer1.Video.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true, meaning Dispose
            // was called explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
