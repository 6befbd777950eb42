using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.IO;

using AnnotationPro.Statistics;
using AnnotationPro.Logic;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Editor control.
    /// </summary>
    public partial class AnnotationEditor : UserControl
    {
        /// <summary>
        /// Exports the segments as separate .ant and sub wav files in the selected directory.
        /// </summary>
        public void ExportToAntAndAudioFiles()
        {
            LayerObject layer = annotationLayers1.SelectedLayer;
            if (layer == null)
            {
                Utils.Info("Select layer.");
                return;
            }

            //choose directory
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // An annotation without a file path yields an empty name. It then falls back to
                // "New annotation", so exports always go into a named subfolder of the chosen
                // directory.
                string fileName = Path.GetFileNameWithoutExtension(this.Synchronizer.DataServer.Annotation.FilePath);

                if (fileName == string.Empty)
                {
                    fileName = "New annotation";
                }
                string outputDir = Path.Combine(dlg.SelectedPath, fileName);

                // if direcotory doesn't exists - create
                if (!Directory.Exists(outputDir))
                {
                    Directory.CreateDirectory(outputDir);
                }
                else
                {
                    // Declining leaves the existing folder untouched and exports nothing.
                    // Accepting writes into it, and files from earlier exports whose names are not
                    // reused stay where they are.
                    if (!Utils.Question("Output folder exists in this location. Overwrite?.\n\n***Layer name is used automaticly to create part of the export folder***"))
                        return;
                }

                // The wait cursor is restored only after every segment has been written and the
                // folder has been opened.
                Cursor = Cursors.WaitCursor;

                // The layer's own segment list is sorted in place, so the order changes for the
                // whole layer and not only for this export. Export numbers follow this order,
                // except when a selection is exported: the selected segments are not sorted here.
                layer.Segments.Sort();

                SegmentCollection targetCollection = layer.Segments;
                // A non-empty segment selection takes precedence: only those segments are
                // exported. With nothing selected, every segment of the layer is exported.
                if (layer.SelectedSegments.Count > 0)
                {
                    targetCollection = layer.SelectedSegments;
                }

                int segmentNo = 1;
                string padding = "0000";
                // The padding width depends on the whole layer's segment count, even when only a
                // selection is exported. With 9 segments the first file is "0001_…". With 10001
                // segments it is "000001_…". The format sets a minimum width, so numbers longer
                // than the padding are still written in full.
                if (layer.Segments.Count > 10000)
                {
                    padding = "000000";
                }

                foreach (SegmentObject segment in targetCollection)
                {
                    string Transcription = segment.Label;
                    // The label is cut to 100 characters to keep the file name short. A
                    // 250-character label contributes only its first 100 characters.
                    if (Transcription.Length > 100)
                    {
                        Transcription = Transcription.Substring(0, 100);
                    }

                    // The running number keeps file names distinct even when two segments share a
                    // label or their labels become the same after illegal characters are removed.
                    string outputFileName = segmentNo.ToString(padding) + "_" + Utils.RemoveFileNameIllegalChars(Transcription);

                    string outputAntFile = Path.Combine(outputDir, outputFileName + ".ant");

                    string outputWavFile = Path.Combine(outputDir, outputFileName + ".wav");

                    //Save wave segment
                    this.Synchronizer.DataServer.Audio.SaveSubWave(outputWavFile, (int)segment.Start, (int)segment.End);

                    //Save ant annotation
                    this.Synchronizer.DataServer.Annotation.SaveSubAnnotation(outputAntFile, segment.Start, segment.End, false);

                    segmentNo++;
                }

                //open the directory in explorer
                Process.Start(outputDir);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the audio selection.
        /// </summary>
        public void ClearAudioSelection()
        {
            // Setting start and end to the cursor position leaves a zero-length selection at the
            // cursor.
            Synchronizer.SetSelection(this, this.Synchronizer.CursorPosition, this.Synchronizer.CursorPosition);
        }

        /// <summary>
        /// Clears the segment selection.
        /// </summary>
        public void ClearSegmentSelection()
        {
            this.Synchronizer.DataServer.Annotation.ClearSelection();
            AnnotationLayers.Invalidate();
        }

        #region Synchronizer Properties

        #region Checkable Properties

        /// <summary>
        /// Gets or sets a value indicating whether [follow cursor].
        /// </summary>
        /// <value><c>true</c> if [follow cursor]; otherwise, <c>false</c>.</value>
        public bool FollowCursor
        {
            get { return Synchronizer.FollowCursor; }
            set { Synchronizer.FollowCursor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto rewind].
        /// </summary>
        /// <value><c>true</c> if [auto rewind]; otherwise, <c>false</c>.</value>
        public bool AutoRewind
        {
            get { return Synchronizer.AutoRewind; }
            set { Synchronizer.AutoRewind = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [loop audio].
        /// </summary>
        /// <value><c>true</c> if [loop audio]; otherwise, <c>false</c>.</value>
        public bool LoopAudio
        {
            get { return Synchronizer.LoopAudio; }
            set { Synchronizer.LoopAudio = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AnnotationEditor"/> is magnify.
        /// </summary>
        /// <value><c>true</c> if magnify; otherwise, <c>false</c>.</value>
        public bool Magnify
        {
            get { return Synchronizer.Magnify; }
            set { Synchronizer.Magnify = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AnnotationEditor"/> has boundaries.
        /// </summary>
        /// <value><c>true</c> if boundaries; otherwise, <c>false</c>.</value>
        public bool Boundaries
        {
            get { return Synchronizer.Boundaries; }
            set { Synchronizer.Boundaries = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [black and white].
        /// </summary>
        /// <value><c>true</c> if [black and white]; otherwise, <c>false</c>.</value>
        public bool BlackAndWhite
        {
            get { return Synchronizer.BlackAndWhite; }
            set { Synchronizer.BlackAndWhite = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [snap to segments].
        /// </summary>
        /// <value><c>true</c> if [snap to segments]; otherwise, <c>false</c>.</value>
        public bool SnapToSegments
        {
            get { return Synchronizer.SnapToSegments; }
            set { Synchronizer.SnapToSegments = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [stick to neighbours].
        /// </summary>
        /// <value><c>true</c> if [stick to neighbours]; otherwise, <c>false</c>.</value>
        public bool StickToNeighbours
        {
            get { return Synchronizer.StickToNeighbours; }
            set { Synchronizer.StickToNeighbours = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto selection].
        /// </summary>
        /// <value><c>true</c> if [auto selection]; otherwise, <c>false</c>.</value>
        public bool AutoSelection
        {
            get { return Synchronizer.AutoSelection; }
            set { Synchronizer.AutoSelection = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AnnotationEditor"/> is quick edit.
        /// </summary>
        /// <value><c>true</c> if quick edit; otherwise, <c>false</c>.</value>
        public bool AutoEditMode
        {
            get { return Synchronizer.AutoEditMode; }
            set { Synchronizer.AutoEditMode = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [open current audio file].
        /// </summary>
        /// <value><c>true</c> if [open current audio file]; otherwise, <c>false</c>.</value>
        public bool RememberOpenAudioFiles
        {
            get { return Synchronizer.RememberOpenAudioFiles; }
            set { Synchronizer.RememberOpenAudioFiles = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [save open audio].
        /// </summary>
        /// <value><c>true</c> if [save open audio]; otherwise, <c>false</c>.</value>
        public bool SaveOpenAudio
        {
            // This property shares its setting with RememberOpenAudioFiles, so setting either one
            // changes both.
            get { return Synchronizer.RememberOpenAudioFiles; }
            set { Synchronizer.RememberOpenAudioFiles = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [border change with cursor].
        /// </summary>
        /// <value><c>true</c> if [border change with cursor]; otherwise, <c>false</c>.</value>
        public bool BorderChangeWithCursor
        {
            // This maps to the synchronizer's ShowEditBorders setting.
            get { return Synchronizer.ShowEditBorders; }
            set { Synchronizer.ShowEditBorders = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cursor follow edit].
        /// </summary>
        /// <value><c>true</c> if [cursor follow edit]; otherwise, <c>false</c>.</value>
        public bool CursorFollowEdit
        {
            get { return Synchronizer.CursorFollowEdit; }
            set { Synchronizer.CursorFollowEdit = value; }
        }

        #endregion

        #region Checkable Property Handlers

        private void buttonFollowCursor_Click(object sender, EventArgs e)
        {
            Synchronizer.FollowCursor = buttonFollowCursor.Checked;
        }

        private void buttonAutoRewind_Click(object sender, EventArgs e)
        {
            Synchronizer.AutoRewind = buttonAutoRewind.Checked;
        }

        private void buttonLoopAudio_Click(object sender, EventArgs e)
        {
            Synchronizer.LoopAudio = buttonLoopAudio.Checked;
        }

        private void buttonMagnify_Click(object sender, EventArgs e)
        {
            Synchronizer.Magnify = buttonMagnify.Checked;
        }

        private void buttonBoundaries_Click(object sender, EventArgs e)
        {
            Synchronizer.Boundaries = buttonBoundaries.Checked;
        }

        private void buttonSnapToSegments_Click(object sender, EventArgs e)
        {
            Synchronizer.SnapToSegments = buttonSnapToSegments.Checked;
        }

        private void buttonStickToNeighbours_Click(object sender, EventArgs e)
        {
            Synchronizer.StickToNeighbours = buttonStickToNeighbours.Checked;
        }

        private void buttonAutoSelection_Click(object sender, EventArgs e)
        {
            Synchronizer.AutoSelection = buttonAutoSelection.Checked;
        }

        private void buttonAutoEditMode_Click(object sender, EventArgs e)
        {
            Synchronizer.AutoEditMode = buttonAutoEditMode.Checked;
        }

        private void buttonShowEditBorders_Click(object sender, EventArgs e)
        {
            Synchronizer.ShowEditBorders = buttonShowEditBorders.Checked;
        }

        private void buttonCursorFollowEdit_Click(object sender, EventArgs e)
        {
            Synchronizer.CursorFollowEdit = buttonCursorFollowEdit.Checked;
        }

        #endregion

        #endregion

        #region Toolstrip property handlers

        /// <summary>
        /// Gets a value indicating whether this instance is selected segment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected segment; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedSegment { get { return SelectedSegment != null; } }

        /// <summary>
        /// Gets a value indicating whether [This methods checks if the pause/stop sound shortcut can be executed].
        /// </summary>
        /// <value><c>true</c> if [this methods checks if the pause/stop sound shortcut can be executed]; otherwise, <c>false</c>.</value>
        public bool CanPausePlaySound
        {
            // The result is false only when the annotation layers have focus and the selected
            // segment has a non-empty label. In every other case the pause/play shortcut may run.
            get
            {
                // if annotation layers not focused
                if (AnnotationLayers.Focused == false)
                    return true;
                // if there is no segment object
                SegmentObject segment = SelectedSegment;
                if (segment == null)
                    return true;
                // if transcription on layer segment is empty
                return segment.Label == string.Empty;
            }
        }

        private void buttonSaveOpenAudio_Click(object sender, EventArgs e)
        {
            this.RememberOpenAudioFiles = this.buttonAutoSaveOpenAudio.Checked;
        }

        #endregion

        #region SpaceSegmentsEqually

        /// <summary>
        /// Spaces the segments equally.
        /// </summary>
        public void SpaceSegmentsEqually()
        {
            this.annotationLayers1.SpaceSegmentsEqually();
        }

        #endregion

        private void menuFFT64_Click(object sender, EventArgs e)
        {
            // Each FFT menu entry sets a power-of-two window width from 64 to 1024.
            this.FFTWindowWidth = 64;
        }

        private void menuFFT128_Click(object sender, EventArgs e)
        {
            this.FFTWindowWidth = 128;
        }

        private void menuFFT256_Click(object sender, EventArgs e)
        {
            this.FFTWindowWidth = 256;
        }

        private void menuFFT512_Click(object sender, EventArgs e)
        {
            this.FFTWindowWidth = 512;
        }

        private void menuFFT1024_Click(object sender, EventArgs e)
        {
            this.FFTWindowWidth = 1024;
        }

        private void menuFFTHamming_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Hamming;
        }

        private void menuFFTBlackman_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Blackman;
        }

        private void menuFFTGauss_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Gauss;
        }

        private void menuFFTHann_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Hann;
        }

        private void menuFFTBartlett_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Bartlett;
        }

        private void menuFFTBartletHann_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.BartlettHann;
        }

        private void menuFFTTriangle_Click(object sender, EventArgs e)
        {
            this.FFTFilterWindow = FFTFilterWindow.Triangle;
        }

        private void menuBrightnessAndContrast_Click(object sender, EventArgs e)
        {
            spectrogram1.ShowBrightnessContrastForm();
        }

        #region Silence Changing

        /// <summary>
        /// Changes the selection to silence.
        /// </summary>
        public void ChangeSelectionToSilence()
        {
            // ask the user
            if (!Utils.QuestionWithCancel("Change the selected fragment of the audio file into silence?"))
                return;

            Cursor = Cursors.WaitCursor;

            // The range comes straight from the current selection. Whether noise or silence is
            // written depends on the global InsertNoiseAsSilence option.
            this.dataServer1.Audio.ChangeToSilence(
              Synchronizer.SelectionStart,
              Synchronizer.SelectionEnd,
              Options.Instance.InsertNoiseAsSilence);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Changes to silence using selected segments.
        /// </summary>
        public void ChangeToSilenceUsingSelectedSegments()
        {
            // The guard checks only for a selected segment, and then every segment in
            // SelectedSegments is processed, each range on its own.
            if (SelectedSegment == null)
            {
                Utils.Info("Select segment to change audio to silence using selected segments.");
                return;
            }

            // ask the user
            if (!Utils.QuestionWithCancel("Change to silence using selected segments?"))
                return;

            Cursor = Cursors.WaitCursor;

            foreach (SegmentObject so in SelectedSegments)
            {
                this.dataServer1.Audio.ChangeToSilence(
                  so.Start,
                  so.End,
                  Options.Instance.InsertNoiseAsSilence);
            }

            Cursor = Cursors.Default;
        }

        #endregion

        #region Annotation Changing

        /// <summary>
        /// Inverts the segment selection.
        /// </summary>
        public void InvertSegmentSelection()
        {
            Cursor = Cursors.WaitCursor;

            Synchronizer.DataServer.Annotation.InvertSegmentSelection();

            Cursor = Cursors.Default;
        }

        #endregion

        #region Next Annotation

        /// <summary>
        /// Gets the visible layers.
        /// </summary>
        /// <value>The visible layers.</value>
        public LayerCollection VisibleLayers { get { return annotationLayers1.VisibleLayers; } }

        /// <summary>
        /// Goes to previous layer.
        /// </summary>
        public void GoToPrevLayer()
        {
            // current annotation
            Annotation ann = Synchronizer.DataServer.Annotation;

            // segment object currently selected
            SegmentObject selectedSegment = SelectedSegment;

            // layer selection modification
            LayerObject selectedLayer = SelectedLayer;
            LayerCollection layers = VisibleLayers;

            // if null set first
            if (selectedLayer == null)
            {
                // With no layer selected, the first visible layer is selected and no segment is
                // chosen. An empty visible list leaves everything as it is.
                if (layers.Count > 0)
                {
                    ann.ClearSelection(true, true);
                    layers[0].IsSelected = true;
                }
                return;
            }

            // if current is the first - do nothing
            // current is not the first
            int index = layers.IndexOf(selectedLayer);
            if (index <= 0)
                return;

            // Clearing first ensures the new layer is the only one selected when the nearest
            // segment is chosen.
            ann.ClearSelection(true, true);
            selectedLayer = layers[index - 1];
            selectedLayer.IsSelected = true;

            // Get the nearest segment
            float timePoint = Synchronizer.StartViewPosition;

            // Capture of the selected segment happens before ClearSelection, because clearing
            // would drop it. The target time is the previous segment's midpoint: a segment from
            // 2.0 to 3.0 gives 2.5. Without a segment, the cursor is used if it lies after the
            // view start and no later than the view end. Otherwise the view start is used.
            if (selectedSegment != null)
                timePoint = selectedSegment.Start + selectedSegment.Duration / 2;
            else if ((Synchronizer.CursorPosition > Synchronizer.StartViewPosition) &&
              (Synchronizer.CursorPosition <= Synchronizer.EndViewPosition))
                timePoint = Synchronizer.CursorPosition;

            // select layer and segment
            annotationLayers1.SelectNearestVisibleSegment(timePoint, selectedLayer);
            // Moving between layers marks the annotation as modified even though no segment was
            // edited.
            ann.IsModified = true;
        }

        /// <summary>
        /// Goes to the next layer.
        /// </summary>
        public void GoToNextLayer()
        {
            // current annotation
            Annotation ann = Synchronizer.DataServer.Annotation;

            // segment object currently selected
            SegmentObject selectedSegment = SelectedSegment;

            // layer selection modification
            LayerObject selectedLayer = SelectedLayer;
            LayerCollection layers = VisibleLayers;

            // if null set last
            if (selectedLayer == null)
            {
                // With no layer selected, the last visible layer is selected and no segment is
                // chosen. An empty visible list leaves everything as it is.
                if (layers.Count > 0)
                {
                    ann.ClearSelection(true, true);
                    layers[layers.Count - 1].IsSelected = true;
                }
                return;
            }

            // if current is the last - do nothing
            // current is not the last
            int index = layers.IndexOf(selectedLayer);
            if (index == layers.Count - 1)
                return;

            // Clearing first ensures the new layer is the only one selected when the nearest
            // segment is chosen.
            ann.ClearSelection(true, true);
            selectedLayer = layers[index + 1];
            selectedLayer.IsSelected = true;

            // Get the nearest segment
            float timePoint = Synchronizer.StartViewPosition;

            // Same rule as in GoToPrevLayer. The midpoint of the previously selected segment comes
            // first, then a cursor inside the view, then the view start.
            if (selectedSegment != null)
                timePoint = selectedSegment.Start + selectedSegment.Duration / 2;
            else if ((Synchronizer.CursorPosition > Synchronizer.StartViewPosition) &&
              (Synchronizer.CursorPosition <= Synchronizer.EndViewPosition))
                timePoint = Synchronizer.CursorPosition;

            // select layer and segment
            annotationLayers1.SelectNearestVisibleSegment(timePoint, selectedLayer);
            // Moving between layers marks the annotation as modified even though no segment was
            // edited.
            ann.IsModified = true;
        }

        #endregion

        #region Segmentation Consisteny

        private void buttonSegmentationConsistency_Click(object sender, EventArgs e)
        {
            SegmentationConsistency();
        }

        #endregion

        #region OnDrag

        /// <summary>
        /// OnDragEnter.
        /// </summary>
        /// <param name="drgevent">Drag event args.</param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);

            // Only file drops get a drop effect.
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// OnDragDrop.
        /// </summary>
        /// <param name="drgevent">Drag event args.</param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            if (!drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            string[] fileNames = (string[])drgevent.Data.GetData(DataFormats.FileDrop);

            // if one file is dropped - open it
            if (fileNames.Length == 1)
            {
                string path = fileNames[0];

                // Extensions are compared case-sensitively, so ".WAV" or ".Ant" is ignored. A
                // single file with any other extension is ignored without a message.
                if (Path.GetExtension(path) == ".ant")
                {
                    OpenAnnotation(path);
                }
                else if (Path.GetExtension(path) == ".wav")
                {
                    OpenAudio(path, true);
                }
                else if (Path.GetExtension(path) == ".antw")
                {
                    Workspace.Open(path);
                }
            }
            // if there is more than one file, ask the question
            // maybe add to workspace?
            else if (fileNames.Length > 1)
            {
                // ask question...
                if (!Utils.QuestionWithCancel(
                  "More than one files have been dropped onto editor.\n\n" +
                  "Add these files to workspace?"))
                    return;

                // After confirmation, only .ant files are added to the workspace. Other dropped
                // files are skipped.
                foreach (string path in fileNames)
                {
                    if (Path.GetExtension(path) == ".ant")
                    {
                        Workspace.AddFile(path);
                    }
                }
            }
        }

        #endregion

        #region HighQuality Display handlers

        private void buttonHighQualityAudioDisplay_Click(object sender, EventArgs e)
        {
            HighQualityAudioDisplay = buttonHighQualityAudioDisplay.Checked;
        }

        private void buttonHighQualityAnnotationDisplay_Click(object sender, EventArgs e)
        {
            HighQualityAnnotationDisplay = buttonHighQualityAnnotationDisplay.Checked;
        }

        #endregion

        private void buttonMoreAudio_Click(object sender, EventArgs e)
        {
            Synchronizer.DataServer.Audio.AppendSilence(10);
        }

        /// <summary>
        /// Button auto aligner.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void buttonAutoAlign_Click(object sender, EventArgs e)
        {
            AutoAlign();
        }

        #region Cohen's Kappa

        /// <summary>
        /// Cohenses kappa agreement.
        /// </summary>
        public void CohensKappaAgreement()
        {

            LayerCollection layersToUse = SelectedLayers;

            // Agreement is computed only between exactly two selected layers.
            if (layersToUse.Count != 2)
            {
                Utils.Info("Select only 2 layers.");
                return;
            }

            try
            {
                LayerCollection layerList = new LayerCollection();
                // Without a segment selection, the two layers are compared in full. Otherwise,
                // temporary layers are built that hold only each layer's selected segments. The
                // segment objects are shared, not copied.
                if (SelectedSegments.Count == 0)
                {
                    layerList = layersToUse;
                }
                else
                {
                    foreach (LayerObject layer in layersToUse)
                    {
                        LayerObject layerToAdd = new LayerObject();
                        foreach (SegmentObject item in layer.SelectedSegments)
                        {
                            layerToAdd.Segments.Add(item);
                        }
                        layerList.Add(layerToAdd);
                    }
                }

                double finalValue = new Statistics.Consistency.Labelling.LabellingConsistencyAnalysis
                    (layerList).CalculateConsistency();

                // Create a new annotation (lable) visualizing Kappa's value.
                SegmentObject firstSegment = layerList[0].Segments[0], lastSegment = layerList[1].Segments[layerList[1].Segments.Count - 1];
                if (firstSegment != null && lastSegment != null)
                {
                    LayerObject layer = this.AnnotationLayers.AddNewLayer();
                    SegmentObject segment = new SegmentObject();
                    segment.Start = firstSegment.Start;
                    segment.End = lastSegment.End;
                    // double.ToString uses the current culture, so 0.75 may be shown as "0,75".
                    segment.Label = finalValue.ToString();
                    layer.Segments.Add(segment);
                }
            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }

        #endregion

        #region Export & Import

        /// <summary>
        /// Handles importing files as a layer of annotations for a given .ant file.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void buttonImportXra_Click(object sender, EventArgs e)
        {
            ImportXRA();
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
            CropSelected();
        }

        /// <summary>
        /// Spectrogram frequency, pass band handlers.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void menuFreqCutFull_Click(object sender, EventArgs e)
        {
            // -1 is the value the Full entry passes. The other entries pass the cut-off that
            // matches their menu name, for example menuFreqCut16 passes 16000.
            SpectrogramHighCutFrequency = -1;
        }

        private void menuFreqCut16_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 16000f;
        }

        private void menuFreqCut14_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 14000;
        }

        private void menuFreqCut12_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 12000;
        }

        private void menuFreqCut10_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 10000;
        }

        private void menuFreqCut8_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 8000;
        }

        private void menuFreqCut6_Click(object sender, EventArgs e)
        {
            SpectrogramHighCutFrequency = 6000;
        }

        #endregion

        /// <summary>
        /// Timers the GDI tick.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void timerGDI_Tick(object sender, EventArgs e)
        {
            // Disabling and re-enabling the timer restarts its interval, so the next tick comes a
            // full interval after this update.
            timerGDI.Enabled = false;
            labelGDI.Text = string.Format("GDI: {0}", Utils.GetGDIObjectCount());
            timerGDI.Enabled = true;
        }

        #region Layer offset

        /// <summary>
        /// Calls the layer offset form to manipulate the layer's segments.
        /// </summary>
        public void LayerOffset()
        {
            // Nothing is shown when no layer is selected.
            if (SelectedLayer == null)
                return;

            // Create a new instance.
            if (formLayerOffset == null)
                formLayerOffset = new FormLayerOffset();
            formLayerOffset.Synchronizer = Synchronizer;
            // Show the layer offset form.
            formLayerOffset.Show();
        }

        #endregion

        #region Video closure

        /// <summary>
        /// Closes the video.
        /// </summary>
        public void CloseVideo()
        {
            // Close the video.
            this.dataServer1.Video.Close();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
