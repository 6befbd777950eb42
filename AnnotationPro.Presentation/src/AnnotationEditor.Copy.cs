/*
 * Adds import, export, search, clipboard, statistics and display commands to the editor control.
 * Most of them pass work to the synchronizer's data server: a dialog collects files or options,
 * the annotation object parses or writes the data, and any returned layers go to the layers view
 * through AddNewLayer. Batch imports loop over the chosen files through single-file methods and
 * refresh the segment display once, after the loop. Imports that need a sample rate read it from
 * the loaded audio, and several refuse to run until audio is open. The statistics commands build
 * working copies of the selected layers, split them into groups, add result layers and then raise
 * SelectionChanged.
 */
namespace AnnotationPro.Presentation
{
    #region Class Members And Constructors

    using AnnotationPro.Logic;
    using AnnotationPro.Shared;
    using static AnnotationPro.Shared.EventHandlers;
    using AnnotationPro.Statistics;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Control that bring all together.
    /// <para>
    /// This inherits from TableLayoutPanel because it's easy to design in Visual Studio and
    /// south anchoring was important here because each control can have fixed height according
    /// to it's content and walevorm is the one that needs to fill the rest of the empty space.
    /// </para>
    /// <para>
    /// Every change is captured and writen to histoy which is used for UNDO/REDO. Storing just above syncronizer lets this function. 
    /// Key events and mouse events are captured and handeled here. 
    /// </para>
    /// </summary>
    public partial class AnnotationEditor : UserControl
	{
		#endregion

		#region Import/export

		/// <summary>
		/// Imports one XRA file using the audio sample rate. It has no exception handling of its
		/// own, so errors reach the caller; the dialog-driven ImportXRA overload catches them and
		/// shows the message.
		/// </summary>
		public void ImportXRA(string fileName)
		{
			var layers = this.Synchronizer.DataServer.Annotation.ImportLayersFromXRA(fileName, this.Synchronizer.DataServer.Audio.Samplerate);
			// A null result means the file held nothing to import, so the user is told and no
			// layer is added.
			if (layers == null)
			{
				Utils.Info("There are no layers in this XRA file.");
				return;
			}

			// Each parsed layer is added to the layers view separately. The display is not
			// refreshed here; the batch caller does that once, after all files.
			foreach (LayerObject layer in layers)
			{
				this.annotationLayers1.AddNewLayer(layer);
			}
		}

		/// <summary>
		/// Same flow as the XRA import, but failures are caught here, so one bad file shows its
		/// message and the batch caller goes on to the next file.
		/// </summary>
		public void ImportEAF(string fileName)
		{
			try
			{
				var layers = this.Synchronizer.DataServer.Annotation.ImportLayersFromEAF(fileName, this.Synchronizer.DataServer.Audio.Samplerate);
				if (layers == null)
				{
					Utils.Info("There are no layers in EAF file: " + fileName);
					return;
				}

				foreach (LayerObject layer in layers)
				{
					this.annotationLayers1.AddNewLayer(layer);
				}
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		/// <summary>
		/// Shows a BVH options form for every file before parsing. Cancelling that form returns
		/// from this method only, so in a batch the remaining files are still offered.
		/// </summary>
		public void ImportBVH(string fileName)
		{
			try
			{
				FormImportBvh frm = new FormImportBvh(fileName);
				if (frm.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// The options chosen in the form are passed to the parser together with the audio
				// sample rate.
				var layers = this.Synchronizer.DataServer.Annotation.ImportLayersFromBVH(fileName, frm.ImportOptions, this.Synchronizer.DataServer.Audio.Samplerate);
				if (layers == null)
				{
					Utils.Info("There are no layers in BVH file: " + fileName);
					return;
				}

				foreach (LayerObject layer in layers)
				{
					this.annotationLayers1.AddNewLayer(layer);
				}
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		/// <summary>
		/// Needs loaded audio because the imported times are tied to the audio. Each chosen file
		/// goes through the single-file ImportTextGrid, and the display is refreshed once at the
		/// end.
		/// </summary>
		public void ImportTextGrid()
		{
			if (!this.Synchronizer.DataServer.Audio.IsSound) { Utils.Info("Open audio before annotation please."); return; }

			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			dlg.Filter = "Praat Files (*.TextGrid)|*.TextGrid";
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			foreach (string file in dlg.FileNames)
			{
				this.ImportTextGrid(file);
			}

			this.annotationLayers1.ShowSelectedSegments(false, true, true);
		}

		/// <summary>
		/// Multi-file XRA import. The try block covers the whole loop, so an exception from one
		/// file stops the remaining files and only shows its message.
		/// </summary>
		public void ImportXRA()
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Multiselect = true;
				dlg.Filter = "Sppas Files (*.xra)|*.xra";
				if (dlg.ShowDialog() != DialogResult.OK) { return; }

				foreach (string file in dlg.FileNames)
				{
					this.ImportXRA(file);
				}

				this.annotationLayers1.ShowSelectedSegments(false, true, true);
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		/// <summary>
		/// Multi-file EAF import. The single-file method already catches its own errors, so this
		/// outer handler mainly covers the dialog and the display refresh.
		/// </summary>
		public void ImportEAF()
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Multiselect = true;
				dlg.Filter = "ELAN Files (*.eaf)|*.eaf";
				if (dlg.ShowDialog() != DialogResult.OK) { return; }

				foreach (string file in dlg.FileNames)
				{
					this.ImportEAF(file);
				}

				this.annotationLayers1.ShowSelectedSegments(false, true, true);
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		/// <summary>
		/// Multi-file BVH import. Each file gets its own options form through the single-file
		/// overload.
		/// </summary>
		public void ImportBVH()
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Multiselect = true;
				dlg.Filter = "BVH Files (*.bvh)|*.bvh";
				if (dlg.ShowDialog() != DialogResult.OK) { return; }

				foreach (string file in dlg.FileNames)
				{
					this.ImportBVH(file);
				}

				this.annotationLayers1.ShowSelectedSegments(false, true, true);
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		/// <summary>
		/// Imports pitch data from files of any extension. The wait cursor covers the whole file
		/// loop.
		/// </summary>
		public void ImportPraatF0()
		{
            if (!this.Synchronizer.DataServer.Audio.IsSound) { Utils.Info("Open audio before annotation please."); return; }

            OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			dlg.Filter = "All Files (*.*)|*.*";
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			this.Cursor = Cursors.WaitCursor;

			foreach (string file in dlg.FileNames)
			{
				var layers = this.Synchronizer.DataServer.Annotation.ImportLayersFromPraatF0(file, this.Synchronizer.DataServer.Audio.Samplerate);
				// A file that gives no layers ends the whole batch: later files are skipped and
				// the final refresh does not run, but layers already added from earlier files
				// stay. The cursor is restored first, so the message box is not shown under the
				// wait cursor.
				if (layers == null)
				{
					this.Cursor = Cursors.Default;
					Utils.Info("There are no layers in this file.");
					return;
				}

				foreach (LayerObject layer in layers)
				{
					this.annotationLayers1.AddNewLayer(layer);
				}
			}

			this.annotationLayers1.ShowSelectedSegments(false, true, true);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Works the same way as ImportPraatF0, using the formant parser, including stopping the
		/// batch at the first file that gives no layers.
		/// </summary>
		public void ImportPraatFormants()
		{
            if (!this.Synchronizer.DataServer.Audio.IsSound) { Utils.Info("Open audio before annotation please."); return; }

            OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			dlg.Filter = "All Files (*.*)|*.*";
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			this.Cursor = Cursors.WaitCursor;

			foreach (string file in dlg.FileNames)
			{
				var layers = this.Synchronizer.DataServer.Annotation.ImportLayersFromPraatFormants(file, this.Synchronizer.DataServer.Audio.Samplerate);
				if (layers == null)
				{
					this.Cursor = Cursors.Default;
					Utils.Info("There are no layers in this file.");
					return;
				}

				foreach (LayerObject layer in layers)
				{
					this.annotationLayers1.AddNewLayer(layer);
				}
			}

			this.annotationLayers1.ShowSelectedSegments(false, true, true);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Builds one layer per text file, starting at the cursor position. Unlike most imports
		/// here, it does not check for loaded audio.
		/// </summary>
		public void ImportText()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Text Files (*.txt)|*.txt";
			dlg.Multiselect = true;
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			// The duration form accepts 1 to 60000 milliseconds and starts at 60. Cancelling it
			// drops the whole import, even though files were already chosen.
			FormNumber frm = new FormNumber();
			frm.Minimum = 1;
			frm.Maximum = 60000;
			frm.Increment = 1;
			frm.Information = "Enter line duration in miliseconds.";
			frm.Value = 60;
			int duration = (int)frm.Value;
			if (frm.ShowDialog() != DialogResult.OK) { return; }

			// The value is read again after the form closes, because the earlier read only held
			// the default. The sample count is cast to int, so any fraction is dropped.
			duration = (int)frm.Value;
			int durationInSamples = (int)this.Synchronizer.MilisecondsToSamples(duration);

			foreach (string fileName in dlg.FileNames)
			{
				// Files are read in the system's default ANSI encoding, so text saved in another
				// encoding may come out garbled.
				string text = File.ReadAllText(fileName, Encoding.Default);
				LayerObject layer = this.Synchronizer.DataServer.Annotation.ImportLayerFromText((int)this.synchronizer1.CursorPosition, durationInSamples, text);
				// The layer is named after the file, so importing "chapter1.txt" gives a layer
				// called chapter1.
				layer.Name = Path.GetFileNameWithoutExtension(fileName);
				this.annotationLayers1.AddNewLayer(layer);
			}

			this.annotationLayers1.ShowSelectedSegments(false, true, true);
		}

		/// <summary>
		/// BLF import does not check for audio or pass a sample rate, and each file's single layer
		/// is added directly.
		/// </summary>
		public void ImportBLF()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Blf Files (*.blf)|*.blf";
			dlg.Multiselect = true;
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			foreach (string fileName in dlg.FileNames)
			{
				this.annotationLayers1.AddNewLayer(this.Synchronizer.DataServer.Annotation.ImportLayerFromBLF(fileName));
			}

			this.annotationLayers1.ShowSelectedSegments(false, true, true);
		}

        /// <summary>
        /// TRS import needs loaded audio for its sample rate. Each file gives one layer.
        /// </summary>
        public void ImportTRS()
        {
            if (!this.Synchronizer.DataServer.Audio.IsSound) { Utils.Info("Open audio before annotation please."); return; }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "TRS Files (*.trs)|*.trs";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() != DialogResult.OK) { return; }

            foreach (string fileName in dlg.FileNames)
            {
                this.annotationLayers1.AddNewLayer(this.Synchronizer.DataServer.Annotation.ImportLayerFromTRS(fileName, this.Synchronizer.DataServer.Audio.Samplerate));
            }

            this.annotationLayers1.ShowSelectedSegments(false, true, true);
        }


        /// <summary>
        /// Exports only when a data server exists. The true argument is passed to the server's
        /// export call.
        /// </summary>
        public void ExportCSV()
		{
			if (this.Synchronizer.DataServer == null) { return; }
			this.Synchronizer.DataServer.ExportToCSV(true);
		}

		public void ExportTextGrid()
		{
			if (this.Synchronizer.DataServer == null) { return; }
			this.Synchronizer.DataServer.ExportToTextGrid(true);
		}

		/// <summary>
		/// Same guard as the other exports; any exception from the XRA writer is shown as a message
		/// instead of being thrown.
		/// </summary>
		public void ExportXRA()
		{
			if (this.Synchronizer.DataServer == null) { return; }
			try
			{
				this.Synchronizer.DataServer.ExportToXRA(true);
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

		public void ExportEAF()
		{
			if (this.Synchronizer.DataServer == null) { return; }
			try
			{
				this.Synchronizer.DataServer.ExportToEAF(true);
			}
			catch (Exception ex)
			{
				Utils.Info(ex.Message);
			}
		}

        /// <summary>
        /// Writes one WAV clip and one text file for every segment of the selected layer into a new
        /// folder, then opens that folder.
        /// </summary>
        public void ExportSplitIntoTextAndAudioFiles()
        {
            LayerObject layer = this.annotationLayers1.SelectedLayer;
            if (layer == null) { Utils.Info("Select layer."); return; }

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() != DialogResult.OK) { return; }

            // An unsaved annotation has an empty file name, so "New annotation" is used as the
            // name prefix.
            string annotationName = Path.GetFileNameWithoutExtension(this.Synchronizer.DataServer.Annotation.FilePath);
            if (annotationName == string.Empty) { annotationName = "New annotation"; }

            // The folder name joins the annotation name and the cleaned layer name, for example
            // "Talk_Words" for annotation Talk and layer Words.
            string folder = Path.Combine(dlg.SelectedPath, annotationName + "_" + Utils.RemoveFileNameIllegalChars(layer.Name));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            else if (!Utils.Question("Output folder exists in this location. Overwrite?.\n\n***Layer name is used automaticly to create part of the export folder***"))
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // Sorting changes the order of the layer's own segments, which it keeps after the
            // export. The file numbers follow this sorted order.
            layer.Segments.Sort();

            int index = 1;
            string indexFormat = "0000";
            // The index is padded to four digits, so segment 7 becomes 0007. Layers with more than
            // 10000 segments use six digits (000007), which keeps file names sorting in numeric
            // order.
            if (layer.Segments.Count > 10000) { indexFormat = "000000"; }

            foreach (SegmentObject segment in layer.Segments)
            {
                // Only the first space-separated word of the label goes into the file name. A
                // label "hello world" adds "hello".
                string[] words = segment.Label.Split(' ');
                string firstWord = "-empty-";
                if (words.Length != 0) { firstWord = words[0]; }

                // For annotation Talk, layer Words and the third segment labelled "hello world",
                // the name is built from Talk, Words, 0003 and hello, joined by underscores, after
                // illegal characters are stripped from the layer name and the word.
                string baseName = annotationName + "_" + Utils.RemoveFileNameIllegalChars(layer.Name) + "_" + index.ToString(indexFormat) + "_" + Utils.RemoveFileNameIllegalChars(firstWord);
                string textFileName = Path.Combine(folder, baseName + ".txt");
                string waveFileName = Path.Combine(folder, baseName + ".wav");

                // The clip runs from the segment start to start plus duration, with both sample
                // positions cast to int.
                this.Synchronizer.DataServer.Audio.SaveSubWave(waveFileName, (int)segment.Start, (int)(segment.Start + segment.Duration));
                File.WriteAllText(textFileName, segment.Label, Encoding.Default);
                index++;
            }

            this.Cursor = Cursors.Default;
            this.Cursor = Cursors.WaitCursor;
            // Opens the output folder in the system shell.
            Process.Start(folder);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a tab-separated table for the selected layer: a header row, then one row per
        /// segment in its current, unsorted order.
        /// </summary>
        public void ExportLayerToCSV()
        {
            LayerObject layer = this.annotationLayers1.SelectedLayer;
            if (layer == null) { Utils.Info("Select layer."); return; }

            this.Cursor = Cursors.WaitCursor;
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(SegmentObject.GetHeaderRow("\t"));

            foreach (SegmentObject segment in layer.Segments)
            {
                // Each row includes the annotation's file name and uses the annotation's sample
                // rate, which may differ from the audio rate used by the imports.
                builder.AppendLine(segment.GetCSVRow(Path.GetFileName(this.Synchronizer.DataServer.Annotation.FilePath), this.Synchronizer.DataServer.Annotation.Samplerate, "\t"));
            }

            this.Cursor = Cursors.Default;

            // The save dialog opens only after the whole table is built, so cancelling throws that
            // work away. The saved file is then opened with its default program.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = layer.Name + ".csv";
            dlg.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*||";
            if (dlg.ShowDialog() != DialogResult.OK) { return; }
            this.Cursor = Cursors.WaitCursor;
            File.WriteAllText(dlg.FileName, builder.ToString());
            Process.Start(dlg.FileName);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the labels of the selected layer, one per line, in sorted order. Sorting changes
        /// the layer's own segment order.
        /// </summary>
        public void ExportLayerToText()
        {
            LayerObject layer = this.annotationLayers1.SelectedLayer;
            if (layer == null) { Utils.Info("Select layer."); return; }

            this.Cursor = Cursors.WaitCursor;
            StringBuilder builder = new StringBuilder();

            layer.Segments.Sort();

            foreach (SegmentObject segment in layer.Segments)
            {
                // Each label is followed by a space before the line break.
                builder.AppendLine(segment.Label + " ");
            }

            this.Cursor = Cursors.Default;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = layer.Name + ".txt";
            dlg.Filter = "TXT Files (*.txt)|*.txt|All Files (*.*)|*.*||";
            if (dlg.ShowDialog() != DialogResult.OK) { return; }
            this.Cursor = Cursors.WaitCursor;
            File.WriteAllText(dlg.FileName, builder.ToString());
            Process.Start(dlg.FileName);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only layers drawn as charts are accepted, because their segment values are written out
        /// as audio samples.
        /// </summary>
        public void ExportLayerAsWave()
        {
            LayerObject layer = this.annotationLayers1.SelectedLayer;
            if (layer == null || !layer.ShowAsChart) { Utils.Info("Select chart layer with number values."); return; }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = layer.Name + ".wav";
            dlg.Filter = "WAV Files (*.wav)|*.wav|All Files (*.*)|*.*||";
            if (dlg.ShowDialog() != DialogResult.OK) { return; }
           
            this.Cursor = Cursors.WaitCursor;
            this.Synchronizer.DataServer.Annotation.ExportChartLayerAsWAV(dlg.FileName, layer);        
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Converts each chosen TextGrid into an .ant file with the same base name in the same
        /// folder, by loading it into a fresh annotation and saving it.
        /// </summary>
        public void ConvertTextGridToAnt()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Select files you want to convert";
			dlg.Filter = "TextGrid Files (*.TextGrid)|*.TextGrid|All Files (*.*)|*.*";
			dlg.Multiselect = true;
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			string folder = string.Empty;
			StringBuilder log = new StringBuilder();
			foreach (string fileName in dlg.FileNames)
			{
				folder = Path.GetDirectoryName(fileName);
				string fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
				string newFileName = Path.Combine(folder, fileNameWithoutExt + ".ant");

				// If NewAnnotation returns false, the whole batch stops at once, before the folder
				// is opened and before any log is written.
				if (!this.NewAnnotation()) { return; }
				this.ImportTextGrid(fileName);

				// Existing .ant files are never overwritten; the clash goes to the log. The
				// TextGrid is still imported into the editor before this check.
				if (File.Exists(newFileName))
				{
					log.AppendLine("CAN'T CONVERT, EXISTS: " + newFileName);
				}
				else
				{
					this.Synchronizer.DataServer.Annotation.Save(newFileName);
				}
			}

			// Opens the folder of the last file processed. Files chosen from different folders
			// therefore show only that last folder.
			Process.Start(folder);

			if (log.Length > 0)
			{
				// The log is written with a timestamped name in that same last folder and opened
				// only if some file could not be converted.
				string logFileName = Path.Combine(folder, DateTime.Now.ToString(Utils.TimestampFormat) + " Log.txt");
				File.WriteAllText(logFileName, log.ToString(), Encoding.Default);
				Process.Start(logFileName);
			}
		}
		#endregion

        #region Undo/Redo
        /// <summary>
        /// UNDO.
        /// </summary>
        public void Undo()
		{
			this.Synchronizer.Undo();
		}

		/// <summary>
		/// REDO.
		/// </summary>
		public void Redo()
		{
			this.Synchronizer.Redo();
		}
		#endregion

		#region Find/Replace
		/// <summary>
		/// Small and efficient enough to find everything without timer.
		/// </summary>
		public SegmentObject Find(string searchText, FindReplaceOptions options)
		{
			// The search runs in the annotation, and then the segment view is redrawn with all
			// three display flags off, so the matching selection appears.
			SegmentObject result = this.Synchronizer.DataServer.Annotation.Find(searchText, options);
			this.AnnotationLayers.ShowSelectedSegments(false, false, false);
			return result;
		}

		public List<SegmentObject> FindAll(string findText, FindReplaceOptions options, bool selectInEditor = true)
		{
			// Returns every matching segment. selectInEditor is passed through to the annotation's
			// search, which decides whether the matches get selected.
			return this.Synchronizer.DataServer.Annotation.FindAll(findText, options, selectInEditor);
		}

		public void Replace(string findText, string replaceText, FindReplaceOptions options)
		{
			this.Synchronizer.DataServer.Annotation.Replace(findText, replaceText, options);
			// When exactly one segment is selected, a Find runs again with the same text and
			// options. With several selected, no search follows.
			if (this.SelectedSegments.Count == 1) { this.Find(findText, options); }
		}

		/// <summary>
		/// Replaces through the annotation only, with no Find or display call afterwards.
		/// </summary>
		public void ReplaceAll(string findText, string replaceText, FindReplaceOptions options)
		{
			this.Synchronizer.DataServer.Annotation.ReplaceAll(findText, replaceText, options);
		}
		#endregion

		#region Find form
		private void buttonFindReplace_Click(object sender, EventArgs e)
		{
			this.FindReplace();
		}

		public void FindReplace()
		{
			// The form is modeless and given this editor, so the user can keep editing while it
			// stays open.
			var frm = new FormFindReplace();
			frm.AnnotationEditor = this;
			frm.Show();
		}
		#endregion

		#region Clipoard

		/// <summary>
		/// Copy and cut act on the selection held by the annotation, not on the editor's own
		/// selection properties.
		/// </summary>
		public void Copy()
		{
			this.Synchronizer.DataServer.Annotation.CopyToClipboard();
		}

        public void Cut()
		{
			this.Synchronizer.DataServer.Annotation.CutToClipboard();
		}

		public void Paste()
		{
			// Pastes into the selected layer at the cursor position. The last sample index is
			// passed as the upper limit; with 44100 samples that is 44099.
			this.Synchronizer.DataServer.Annotation.PasteFromClipboard(this.SelectedLayer, this.Synchronizer.CursorPosition, this.Synchronizer.DataServer.Audio.SamplesCount - 1);
		}
		#endregion

        #region Statistics

        /// <summary>
        /// Builds a parameters chart from the selected layer. The form starts with the layer's
        /// parameter names filled in.
        /// </summary>
        public void StatisticsParameters()
        {
            if (this.SelectedLayer == null)
            {
                Utils.Info("You haven't selected any layer or segments.");
                return;
            }

            FormStatisticsParameters frm = new FormStatisticsParameters();
            frm.StatisticsParametersProperties.ChartName = "Parameters Chart...";
            frm.StatisticsParametersProperties.Parameter1Name = this.SelectedLayer.Parameter1Name;
            frm.StatisticsParametersProperties.Parameter2Name = this.SelectedLayer.Parameter2Name;
            frm.StatisticsParametersProperties.Parameter3Name = this.SelectedLayer.Parameter3Name;

            if (frm.ShowDialog() != DialogResult.OK) { return; }

            // Chart times are worked out from the annotation's sample rate.
            Charts charts = new Charts(this.Synchronizer.DataServer.Annotation.Samplerate);

            SegmentObject chartSegment = charts.ParametersChart(
                this.SelectedLayer, frm.StatisticsParametersProperties.ChartName,
                frm.StatisticsParametersProperties.IsParameter1, frm.StatisticsParametersProperties.IsParameter2, frm.StatisticsParametersProperties.IsParameter3,
                frm.StatisticsParametersProperties.ShowPointLabels, frm.StatisticsParametersProperties.UsePositionInsteadOfTimestamp);

            // A null chart segment means there is nothing to plot, so no layer is added.
            if (chartSegment == null) { return; }

            // The chart is stored as the single segment of a new layer. Only the parameters chosen
            // in the form get names on that layer, each wrapped in "Mean( )".
            LayerObject layer = this.AnnotationLayers.AddNewLayer();
            layer.Segments.Add(chartSegment);

            if (frm.StatisticsParametersProperties.IsParameter1) { layer.Parameter1Name = "Mean( " + frm.StatisticsParametersProperties.Parameter1Name + " )"; }
            if (frm.StatisticsParametersProperties.IsParameter2) { layer.Parameter2Name = "Mean( " + frm.StatisticsParametersProperties.Parameter2Name + " )"; }
            if (frm.StatisticsParametersProperties.IsParameter3) { layer.Parameter3Name = "Mean( " + frm.StatisticsParametersProperties.Parameter3Name + " )"; }
        }

        /// <summary>
        /// Runs time-group analysis once for each selected layer. It returns early when neither
        /// segments nor layers are selected.
        /// </summary>
        public void StatisticsTimeGroupAnalysis()
        {
            if (this.SelectedSegments.Count == 0 && this.SelectedLayers.Count == 0) { return; }

            TimeGroupAnalysis tg = new TimeGroupAnalysis();

            foreach (LayerObject layer in this.SelectedLayers)
            {
                LayerObject tempLayer = new LayerObject();

                // If any segment is selected anywhere, each layer contributes only its own
                // selected segments, copied one by one onto Copy(false) of the layer. Otherwise
                // the layer is copied whole with Copy(true). The loop runs only when layers are
                // selected, so one of the two branches is taken.
                if (this.SelectedSegments.Count > 0)
                {
                    tempLayer = layer.Copy(false);

                    foreach (SegmentObject segment in layer.SelectedSegments)
                    {
                        SegmentObject copy = segment.Copy();
                        tempLayer.Segments.Add(copy);
                    }
                }
                else if (this.SelectedLayers.Count > 0)
                {
                    tempLayer = layer.Copy(true);
                }

                // The working copy is added to the editor and given the three input parameter
                // names, so the data used for the analysis can be seen next to the results.
                this.AnnotationLayers.AddNewLayer(tempLayer);
                tempLayer.Parameter1Name = "Timestamp";
                tempLayer.Parameter2Name = "Duration";
                tempLayer.Parameter3Name = "Δ Duration";

                LayerObject layerResults = this.AnnotationLayers.AddNewLayer();
                layerResults.Parameter1Name = "Slope";
                layerResults.Parameter2Name = "Intercept";
                layerResults.Parameter3Name = "nPVI";

                // The copy is split into groups at pauses, and each group gives one regression
                // result segment in a separate results layer.
                List<SegmentCollection> collections = this.Synchronizer.DataServer.Annotation.SplitByPauses(tempLayer);

                foreach (SegmentCollection collection in collections)
                {
                    SegmentObject result = tg.LinearRegression(collection, this.Synchronizer.DataServer.Annotation.Samplerate);
                    layerResults.Segments.Add(result);
                    // Labels use the zero-based position of the group, so the first one is "TG 0".
                    result.Label = "TG " + collections.IndexOf(collection);
                }
            }

            // SelectionChanged is raised once after all layers are processed, so listeners see the
            // new layers.
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        /// <summary>
        /// Builds duration spectra from groups of segments. Unlike the time-group analysis, the
        /// working copy is used only as input and is never added to the editor.
        /// </summary>
        public void StatisticsDurationSpectrumAnalysis()
        {
            if (this.SelectedSegments.Count == 0 && this.SelectedLayers.Count == 0) { return; }

            DurationSpectrumAnalysis ds = new DurationSpectrumAnalysis();

            foreach (LayerObject layer in this.SelectedLayers)
            {
                LayerObject tempLayer = new LayerObject();

                if (this.SelectedSegments.Count > 0)
                {
                    tempLayer = layer.Copy(false);

                    foreach (SegmentObject segment in layer.SelectedSegments)
                    {
                        SegmentObject copy = segment.Copy();
                        tempLayer.Segments.Add(copy);
                    }
                }
                else if (this.SelectedLayers.Count > 0)
                {
                    tempLayer = layer.Copy(true);
                }

                LayerObject layerResults = this.AnnotationLayers.AddNewLayer();
                // The results layer gets empty parameter names.
                layerResults.Parameter1Name = "";
                layerResults.Parameter2Name = "";
                layerResults.Parameter3Name = "";

                int groupSize = 64;
                // Segments are split into groups of 64. With 150 segments, any group shorter than
                // 64 produces no spectrum and is skipped.
                List<SegmentCollection> collections = this.Synchronizer.DataServer.Annotation.SplitByCount(tempLayer, groupSize);

                foreach (SegmentCollection collection in collections)
                {
                    if (collection.Count == groupSize)
                    {
                        SegmentObject result = ds.CreateSpectrum(collection, this.Synchronizer.DataServer.Annotation.Samplerate);
                        layerResults.Segments.Add(result);
                        // The label uses the group's zero-based position among all groups, so
                        // skipped groups leave gaps in the numbering.
                        result.Label = "Spectrum " + collections.IndexOf(collection);
                    }
                }
            }

            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }
        #endregion

        #region Appearance
        /// <summary>
        /// Switches the spectrogram and waveform between a white background with black drawing and
        /// the default dark gray palette with highlight-colored boundaries. The inactive ruler
        /// color differs only in the dark palette.
        /// </summary>
        private void SetBlackAndWhiteColors(bool enabled)
		{
			if (enabled)
			{
				this.spectrogram1.BackgroundColor = Color.White;
				this.spectrogram1.SpectrogramColor = Color.Black;
				this.spectrogram1.RulerForeColor = Color.Black;
				this.spectrogram1.RullerBackColor = Color.White;
				this.spectrogram1.BoundariesColor = Color.Gray;

				this.waveform1.BackgroundColor = Color.White;
				this.waveform1.WaveformColor = Color.Black;
				this.waveform1.RullerBackColor = Color.White;
				this.waveform1.RullerBackColorInactive = Color.White;
				this.waveform1.RulerForeColor = Color.Black;
				this.waveform1.BoundariesColor = Color.Gray;
			}

			else
			{
				this.spectrogram1.BackgroundColor = Color.FromArgb(64, 64, 64);
				this.spectrogram1.SpectrogramColor = Color.FromArgb(224, 224, 224);
				this.spectrogram1.RullerBackColor = Color.FromArgb(67, 67, 67);
				this.spectrogram1.RulerForeColor = Color.FromArgb(167, 167, 167);
				this.spectrogram1.BoundariesColor = SystemColors.Highlight;

				this.waveform1.BackgroundColor = Color.FromArgb(64, 64, 64);
				this.waveform1.WaveformColor = Color.FromArgb(224, 224, 224);
				this.waveform1.RullerBackColor = Color.FromArgb(67, 67, 67);
				this.waveform1.RullerBackColorInactive = Color.FromArgb(80, 80, 80);
				this.waveform1.RulerForeColor = Color.FromArgb(167, 167, 167);
				this.waveform1.BoundariesColor = SystemColors.Highlight;
			}

			// Repaints the whole control so the new colors appear at once.
			this.Refresh();
		}

		private void buttonTakeAudioPhotoToClipboard_Click(object sender, EventArgs e)
		{
			this.TakeAudioScreenshoot();
		}

		/// <summary>
		/// Copies the screen area from the top of the spectrogram to the bottom of the waveform
		/// into the clipboard as an image.
		/// </summary>
		public void TakeAudioScreenshoot()
		{
			var spectroLocationOnScreen = this.spectrogram1.PointToScreen(Point.Empty);

			// When the spectrogram is hidden, the capture starts at the waveform's top edge
			// instead.
			if (!this.spectrogram1.Visible)
			{
				spectroLocationOnScreen = this.waveform1.PointToScreen(Point.Empty);
			}

			var waveformLocationOnScreen = this.waveform1.PointToScreen(Point.Empty);
			int width = this.waveform1.Width;
			// The height spans both views. With the spectrogram top at Y 100, the waveform top at
			// Y 300 and a waveform height of 200, the height is 300 + 200 - 100 = 400, and the
			// bitmap is 401 pixels tall because of the extra pixel added below.
			int height = waveformLocationOnScreen.Y + this.waveform1.Height - spectroLocationOnScreen.Y;

			Rectangle bounds = new Rectangle(spectroLocationOnScreen.X, spectroLocationOnScreen.Y, width + 1, height + 1);

			using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					// Pixels are taken straight from the screen, so any window lying over the
					// editor is captured as well.
					g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
					// Draws a light vertical line along the left edge of the image.
					g.DrawLine(SystemPens.ControlLight, 0, 0, 0, bounds.Height);
				}

				Clipboard.SetImage(bmp);
			}
		}

		#endregion

		#region Post work

		// save .ant AND export to .wav 
		private void buttonExportToAntAndAudioFiles_Click(object sender, EventArgs e)
		{
			this.ExportToAntAndAudioFiles();
		}

		#endregion
	}
}
