/*
 * Part of the annotation editor control that handles importing layers, exporting layers and audio
 * slices, find/replace and clipboard editing, statistics layers, colour schemes and screen
 * captures of the audio views. Most imports follow one path: a dialog-driven method picks files, a
 * per-file method asks Synchronizer.DataServer.Annotation to parse them, passing the loaded
 * audio's sample rate where the parser takes one, and every returned layer goes into
 * annotationLayers1 through AddNewLayer, followed by one ShowSelectedSegments refresh per batch.
 * Exports work on annotationLayers1.SelectedLayer or hand off to DataServer. The shared state is
 * Synchronizer.DataServer (annotation and audio), annotationLayers1, synchronizer1.CursorPosition
 * and the control's mouse cursor, which long loops set to a wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using AnnotationPro.Shared;
using AnnotationPro.Logic;
using AnnotationPro.Statistics;

namespace AnnotationPro.Presentation
{
    public partial class AnnotationEditor : UserControl
    {
        //IMPORTING:
        public void ImportXRA(string fileName)
        {
            // Passes the loaded audio's sample rate so the XRA parser can place segments on the
            // audio's sample timeline. This per-file method has no try block, so a parse exception
            // reaches the dialog-driven ImportXRA and ends the rest of that batch.
            LayerCollection layerCollection = Synchronizer.DataServer.Annotation.ImportLayersFromXRA(fileName, Synchronizer.DataServer.Audio.Samplerate);
            // A null collection means the file gave no layers; the user is told and nothing is
            // added.
            if (layerCollection == null)
            {
                Utils.Info("There are no layers in this XRA file.");
                return;
            }

            // Each parsed layer is added separately, so a file with three tiers produces three
            // editor layers.
            foreach (LayerObject layerObject in layerCollection)
            {
                annotationLayers1.AddNewLayer(layerObject);
            }
        }

        public void ImportEAF(string fileName)
        {
            // The try wraps a single file, so a failing EAF is reported and the dialog-driven
            // batch goes on to the next file.
            try
            {
                LayerCollection layerCollection = Synchronizer.DataServer.Annotation.ImportLayersFromEAF(fileName, Synchronizer.DataServer.Audio.Samplerate);
                if (layerCollection == null)
                {
                    Utils.Info("There are no layers in EAF file: " + fileName);
                    return;
                }

                foreach (LayerObject layerObject in layerCollection)
                {
                    annotationLayers1.AddNewLayer(layerObject);
                }

            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }

        public void ImportBVH(string fileName)
        {
            try
            {
                // Options are asked for each file; cancelling only skips this file, because the
                // return leaves this method and the calling loop continues.
                FormImportBvh f = new FormImportBvh(fileName);
                if (f.ShowDialog() != DialogResult.OK) return;

                // The options chosen in the dialog decide how the motion data is turned into
                // layers.
                LayerCollection layerCollection = Synchronizer.DataServer.Annotation.ImportLayersFromBVH(fileName, f.ImportOptions, Synchronizer.DataServer.Audio.Samplerate);
                if (layerCollection == null)
                {
                    Utils.Info("There are no layers in BVH file: " + fileName);
                    return;
                }

                foreach (LayerObject layerObject in layerCollection)
                {
                    annotationLayers1.AddNewLayer(layerObject);
                }

            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }


        public void ImportTextGrid()
        {
            // TextGrid import needs loaded audio, because segment positions are tied to the
            // audio's sample rate.
            if (!Synchronizer.DataServer.Audio.IsSound)
            {
                Utils.Info("Open audio before annotation please.");
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = "Praat Files (*.TextGrid)|*.TextGrid";
            if (dialog.ShowDialog() != DialogResult.OK) return;

            // Each file is imported in turn; the display is refreshed once after the whole batch
            // rather than once per file.
            foreach (string fileName in dialog.FileNames)
            {
                ImportTextGrid(fileName);
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
        }

        public void ImportXRA()
        {
            try
            {
                // The try covers the whole batch, so an exception from any per-file XRA import
                // ends the loop and skips the final refresh.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                dialog.Filter = "Sppas Files (*.xra)|*.xra";
                if (dialog.ShowDialog() != DialogResult.OK) return;

                foreach (string fileName in dialog.FileNames)
                {
                    ImportXRA(fileName);
                }
                // Refreshes the layer view once after all selected files are imported.
                annotationLayers1.ShowSelectedSegments(false, true, true);

            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }

        public void ImportEAF()
        {
            try
            {
                // The per-file EAF method catches its own errors, so this outer handler only sees
                // failures from the dialog or the refresh.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                dialog.Filter = "ELAN Files (*.eaf)|*.eaf";
                if (dialog.ShowDialog() != DialogResult.OK) return;

                foreach (string fileName in dialog.FileNames)
                {
                    ImportEAF(fileName);
                }
                annotationLayers1.ShowSelectedSegments(false, true, true);

            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }

        public void ImportBVH()
        {
            try
            {
                // The per-file BVH method shows its own options dialog for every selected file.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                dialog.Filter = "BVH Files (*.bvh)|*.bvh";
                if (dialog.ShowDialog() != DialogResult.OK) return;

                foreach (string fileName in dialog.FileNames)
                {
                    ImportBVH(fileName);
                }
                annotationLayers1.ShowSelectedSegments(false, true, true);

            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }
        

        public void ImportPraatF0()
        {
            // Praat pitch files are converted to the audio's sample timeline, so audio must be
            // loaded first.
            if (!Synchronizer.DataServer.Audio.IsSound)
            {
                Utils.Info("Open audio before annotation please.");
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            // The filter accepts any extension.
            dialog.Filter = "All Files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK) return;

            this.Cursor = Cursors.WaitCursor;
            foreach (string fileName in dialog.FileNames)
            {
                // The wait cursor stays on across all files.
                LayerCollection layerCollection = Synchronizer.DataServer.Annotation.ImportLayersFromPraatF0(fileName, Synchronizer.DataServer.Audio.Samplerate);
                // A file with no layers ends the whole batch: the cursor is reset first, later
                // files are not read and the final refresh is skipped, though layers from earlier
                // files stay added.
                if (layerCollection == null)
                {
                    this.Cursor = Cursors.Default;
                    Utils.Info("There are no layers in this file.");
                    return;
                }

                foreach (LayerObject layerObject in layerCollection)
                {
                    annotationLayers1.AddNewLayer(layerObject);
                }
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
            this.Cursor = Cursors.Default;
        }

        public void ImportPraatFormants()
        {
            // Same gate as the pitch import: formant data needs the audio's sample rate.
            if (!Synchronizer.DataServer.Audio.IsSound)
            {
                Utils.Info("Open audio before annotation please.");
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = "All Files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK) return;

            this.Cursor = Cursors.WaitCursor;
            foreach (string fileName in dialog.FileNames)
            {
                // Follows the same per-file and stop-on-empty pattern as ImportPraatF0.
                LayerCollection layerCollection = Synchronizer.DataServer.Annotation.ImportLayersFromPraatFormants(fileName, Synchronizer.DataServer.Audio.Samplerate);
                if (layerCollection == null)
                {
                    this.Cursor = Cursors.Default;
                    Utils.Info("There are no layers in this file.");
                    return;
                }

                foreach (LayerObject layerObject in layerCollection)
                {
                    annotationLayers1.AddNewLayer(layerObject);
                }
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
            this.Cursor = Cursors.Default;
        }

        public void ImportText()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Text Files (*.txt)|*.txt";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            // The dialog accepts a line duration between 1 and 60000 ms in steps of 1, starting at
            // 60.
            FormNumber f = new FormNumber();
            f.Minimum = 1;
            f.Maximum = 60000;
            f.Increment = 1;
            f.Information = "Enter line duration in miliseconds.";
            f.Value = 60;

            int miliseconds = (int)f.Value;

            // Cancelling here drops the whole text import, even though files were already chosen.
            if (f.ShowDialog() != DialogResult.OK) return;
            miliseconds = (int)f.Value;

            // Every text line is given the same length in samples, derived from the chosen
            // milliseconds by the synchronizer.
            int lineSamples = (int)Synchronizer.MilisecondsToSamples(miliseconds);

            foreach (string fileName in dialog.FileNames)
            {
                // Files are read with the system's default encoding.
                string text = File.ReadAllText(fileName, Encoding.Default);

                // The generated layer starts at the current cursor sample, so text lines are laid
                // out one after another from there.
                LayerObject layerObject = Synchronizer.DataServer.Annotation.ImportLayerFromText((int)synchronizer1.CursorPosition, lineSamples, text);
                // The layer takes the file name without extension, so "words.txt" becomes layer
                // "words".
                layerObject.Name = Path.GetFileNameWithoutExtension(fileName);
                annotationLayers1.AddNewLayer(layerObject);
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
        }

        public void ImportBLF()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Blf Files (*.blf)|*.blf";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            foreach (string fileName in dialog.FileNames)
            {
                // The BLF importer takes no sample rate and no audio check is made before it runs.
                annotationLayers1.AddNewLayer(Synchronizer.DataServer.Annotation.ImportLayerFromBLF(fileName));
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
        }

        public void ImportTRS()
        {
            // TRS timing is converted with the audio's sample rate, so audio must be loaded.
            if (!Synchronizer.DataServer.Audio.IsSound)
            {
                Utils.Info("Open audio before annotation please.");
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "TRS Files (*.trs)|*.trs";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            foreach (string fileName in dialog.FileNames)
            {
                annotationLayers1.AddNewLayer(Synchronizer.DataServer.Annotation.ImportLayerFromTRS(fileName, Synchronizer.DataServer.Audio.Samplerate));
            }
            annotationLayers1.ShowSelectedSegments(false, true, true);
        }
        


        //EXPORTING:
        public void ExportCSV()
        {
            // With no data server there is nothing to export, so the call returns silently.
            if (Synchronizer.DataServer == null) return;
            Synchronizer.DataServer.ExportToCSV(true);
        }

        public void ExportTextGrid()
        {
            if (Synchronizer.DataServer == null) return;
            Synchronizer.DataServer.ExportToTextGrid(true);
        }

        public void ExportXRA()
        {
            if (Synchronizer.DataServer == null) return;
            try
            {
                // Exceptions from the XRA writer are shown to the user instead of escaping to the
                // caller.
                Synchronizer.DataServer.ExportToXRA(true);
            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }

        public void ExportEAF()
        {
            if (Synchronizer.DataServer == null) return;
            try
            {
                // Same handling as ExportXRA: an exception is reported as a message.
                Synchronizer.DataServer.ExportToEAF(true);
            }
            catch (Exception e)
            {
                Utils.Info(e.Message);
            }
        }


        public void ExportSplitIntoTextAndAudioFiles()
        {
            // Writes one WAV slice and one text file per segment of the selected layer into a new
            // folder.
            LayerObject layerObject = annotationLayers1.SelectedLayer;
            if (layerObject == null)
            {
                Utils.Info("Select layer.");
                return;
            }

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK) return;

            // The folder and file names start with the annotation's file name; an empty result
            // becomes "New annotation".
            string prefixAnnotation = Path.GetFileNameWithoutExtension(Synchronizer.DataServer.Annotation.FilePath);
            if (prefixAnnotation == string.Empty) prefixAnnotation = "New annotation";

            // The folder is named annotation-prefix_layer-name, so annotation "rec1.ant" with
            // layer "Words" gives folder "rec1_Words".
            string path = Path.Combine(dialog.SelectedPath, prefixAnnotation + "_" + Utils.RemoveFileNameIllegalChars(layerObject.Name));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            else
            {
                // An existing folder is reused only after the user agrees; files with the same
                // names in it are then overwritten.
                if (!Utils.Question("Output folder exists in this location. Overwrite?.\n\n***Layer name is used automaticly to create part of the export folder***")) return;
            }

            this.Cursor = Cursors.WaitCursor;

            StringBuilder csv = new StringBuilder();
            // Sorting first makes the running index follow the segments' order in the layer.
            layerObject.Segments.Sort();

            int index = 1;
            string padding = "0000";
            // Indexes are zero-padded to 4 digits, or 6 when the layer has more than 10000
            // segments: index 7 gives "0007", or "000007" in a large layer.
            if (layerObject.Segments.Count > 10000) padding = "000000";

            foreach (SegmentObject segmentObject in layerObject.Segments)
            {
                // Only the first space-separated word of the label is used in the file name, so
                // "ka ta" contributes "ka".
                string[] split = segmentObject.Label.Split(' ');
                string label = "-empty-";  
                if(split.Length > 0) label = split[0];

                // Example name: "rec1_Words_0003_ka", giving rec1_Words_0003_ka.wav and
                // rec1_Words_0003_ka.txt.
                string prefix = prefixAnnotation + "_" + Utils.RemoveFileNameIllegalChars(layerObject.Name) + "_" + index.ToString(padding) + "_" + Utils.RemoveFileNameIllegalChars(label);
                string filePathText = Path.Combine(path, prefix + ".txt");
                string filePathAudio = Path.Combine(path, prefix + ".wav");

                // The audio slice runs from the segment start to start plus duration, both in
                // samples.
                Synchronizer.DataServer.Audio.SaveSubWave(filePathAudio, (int)segmentObject.Start, (int)(segmentObject.Start + segmentObject.Duration));
                // The text file holds the full label, not only the first word used in the name.
                File.WriteAllText(filePathText, segmentObject.Label, Encoding.Default);

                index++;
            }

            this.Cursor = Cursors.Default;
            this.Cursor = Cursors.WaitCursor;
            // Opens the output folder with the shell once all files are written.
            Process.Start(path);
            this.Cursor = Cursors.Default;
        }

        public void ExportLayerToCSV()
        {
            LayerObject layerObject = annotationLayers1.SelectedLayer;
            if (layerObject == null)
            {
                Utils.Info("Select layer.");
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            StringBuilder csv = new StringBuilder();

            // Columns are separated by tabs even though the file is saved as .csv.
            csv.AppendLine(SegmentObject.GetHeaderRow("\t"));

            // Rows follow the layer's current segment order; unlike the text and split exports, no
            // sort is done here.
            foreach (SegmentObject segmentObject in layerObject.Segments)
            {
                // Each row gets the annotation's file name and sample rate, so the row can give
                // time values alongside the sample positions.
                csv.AppendLine(segmentObject.GetCSVRow(Path.GetFileName(Synchronizer.DataServer.Annotation.FilePath), Synchronizer.DataServer.Annotation.Samplerate, "\t"));
            }
            this.Cursor = Cursors.Default;

            // The rows are built before the save dialog, so cancelling discards the work done.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = layerObject.Name + ".csv";
            dialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*||";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            this.Cursor = Cursors.WaitCursor;
            File.WriteAllText(dialog.FileName, csv.ToString());
            // Opens the saved file with whatever program the shell associates with it.
            Process.Start(dialog.FileName);
            this.Cursor = Cursors.Default;
        }

        public void ExportLayerToText()
        {
            LayerObject layerObject = annotationLayers1.SelectedLayer;
            if (layerObject == null)
            {
                Utils.Info("Select layer.");
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            StringBuilder text = new StringBuilder();

            // Sorting makes the text read in segment order.
            layerObject.Segments.Sort();

            foreach (SegmentObject segmentObject in layerObject.Segments)
            {
                // Each label is followed by a space and a line break, giving one label per line.
                text.AppendLine(segmentObject.Label + " ");
            }
            this.Cursor = Cursors.Default;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = layerObject.Name + ".txt";
            dialog.Filter = "TXT Files (*.txt)|*.txt|All Files (*.*)|*.*||";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            this.Cursor = Cursors.WaitCursor;
            File.WriteAllText(dialog.FileName, text.ToString());
            Process.Start(dialog.FileName);
            this.Cursor = Cursors.Default;
        }



        public void ExportLayerAsWave()
        {
            LayerObject layerObject = annotationLayers1.SelectedLayer;
            // Only layers shown as charts are accepted, since their segment values are what gets
            // written as audio.
            if (layerObject == null || !layerObject.ShowAsChart)
            {
                Utils.Info("Select chart layer with number values.");
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = layerObject.Name + ".wav";
            dialog.Filter = "WAV Files (*.wav)|*.wav|All Files (*.*)|*.*||";
            if (dialog.ShowDialog() != DialogResult.OK) return;

            this.Cursor = Cursors.WaitCursor;
            // The annotation writes the chart values of the layer to the chosen WAV file.
            Synchronizer.DataServer.Annotation.ExportChartLayerAsWAV(dialog.FileName, layerObject);
            this.Cursor = Cursors.Default;
        }

        public void ConvertTextGridToAnt()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Select files you want to convert";
            dialog.Filter = "TextGrid Files (*.TextGrid)|*.TextGrid|All Files (*.*)|*.*";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            // Holds the folder of the last processed file, which is opened and receives the log at
            // the end.
            string dir = string.Empty;
            StringBuilder log = new StringBuilder();

            foreach (string pathTextGrid in dialog.FileNames)
            {
                dir = Path.GetDirectoryName(pathTextGrid);
                string name = Path.GetFileNameWithoutExtension(pathTextGrid);
                // The .ant file is written next to its TextGrid with the same base name, so
                // "a.TextGrid" becomes "a.ant".
                string pathAnt = Path.Combine(dir, name + ".ant");

                // Each file gets a fresh annotation; if NewAnnotation returns false the whole
                // batch stops, and neither the folder nor the log is opened.
                if (!NewAnnotation()) return;

                ImportTextGrid(pathTextGrid);

                // An existing .ant is never overwritten; the name is logged and the next file is
                // processed.
                if (File.Exists(pathAnt))
                {
                    log.AppendLine("CAN'T CONVERT, EXISTS: " + pathAnt);
                }
                else
                {
                    Synchronizer.DataServer.Annotation.Save(pathAnt);
                }
            }

            Process.Start(dir);

            if (log.Length > 0)
            {
                // The log file name starts with the current time in Utils.TimestampFormat, so
                // repeated runs write separate logs.
                string pathLog = Path.Combine(dir, DateTime.Now.ToString(Utils.TimestampFormat) + " Log.txt");
                File.WriteAllText(pathLog, log.ToString(), Encoding.Default);
                Process.Start(pathLog);
            }
        }


        //EDITING:
        public void Undo()
        {
            Synchronizer.Undo();
        }

        public void Redo()
        {
            Synchronizer.Redo();
        }



        public SegmentObject Find(string searchText, FindReplaceOptions options)
        {
            // The annotation performs the search; the layer view is then redrawn so the found
            // segment shows.
            SegmentObject foundSegmentObject = Synchronizer.DataServer.Annotation.Find(searchText, options);
            AnnotationLayers.ShowSelectedSegments(false, false, false);
            return foundSegmentObject;
        }

        public List<SegmentObject> FindAll(string findText, FindReplaceOptions options, bool selectInEditor = true)
        {
            // Unlike Find, no redraw is done here; selectInEditor is passed through to the
            // annotation.
            return Synchronizer.DataServer.Annotation.FindAll(findText, options, selectInEditor);
        }

        public void Replace(string findText, string replaceText, FindReplaceOptions options)
        {
            Synchronizer.DataServer.Annotation.Replace(findText, replaceText, options);
            // With exactly one segment selected after the replace, Find runs again to move on to
            // the next match.
            if (SelectedSegments.Count == 1) Find(findText, options);
        }

        public void ReplaceAll(string findText, string replaceText, FindReplaceOptions options)
        {
            Synchronizer.DataServer.Annotation.ReplaceAll(findText, replaceText, options);
        }

        private void buttonFindReplace_Click(object sender, EventArgs e)
        {
            FindReplace();
        }

        public void FindReplace()
        {
            // The form is modeless and keeps a reference to this editor, so it calls Find and
            // Replace while editing continues.
            new FormFindReplace() { AnnotationEditor = this }.Show();
        }

        public void Copy()
        {
            Synchronizer.DataServer.Annotation.CopyToClipboard();
        }

        public void Cut()
        {
            Synchronizer.DataServer.Annotation.CutToClipboard();
        }

        public void Paste()
        {
            // Pastes into the selected layer from the cursor position, with the last sample index
            // (SamplesCount - 1) as the upper bound.
            Synchronizer.DataServer.Annotation.PasteFromClipboard(SelectedLayer, synchronizer1.CursorPosition, synchronizer1.DataServer.Audio.SamplesCount - 1);
        }

        //STATISTICS:
        public void StatisticsParameters()
        {
            // Parameter charts are built from one layer, so a layer must be selected.
            if (SelectedLayer == null)
            {
                Utils.Info("You haven't selected any layer or segments.");
                return;
            }

            FormStatisticsParameters dialog = new FormStatisticsParameters();
            dialog.StatisticsParametersProperties.ChartName = "Parameters Chart...";
            // The dialog starts with the layer's own parameter names; the user may change them
            // before they are used below.
            dialog.StatisticsParametersProperties.Parameter1Name = SelectedLayer.Parameter1Name;
            dialog.StatisticsParametersProperties.Parameter2Name = SelectedLayer.Parameter2Name;
            dialog.StatisticsParametersProperties.Parameter3Name = SelectedLayer.Parameter3Name;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            // The chart is returned as a single segment built from the selected layer and the
            // options chosen in the dialog.
            SegmentObject segment = new Charts(Synchronizer.DataServer.Annotation.Samplerate).ParametersChart(SelectedLayer, dialog.StatisticsParametersProperties.ChartName, dialog.StatisticsParametersProperties.IsParameter1, dialog.StatisticsParametersProperties.IsParameter2, dialog.StatisticsParametersProperties.IsParameter3, dialog.StatisticsParametersProperties.ShowPointLabels, dialog.StatisticsParametersProperties.UsePositionInsteadOfTimestamp);
            // A null segment means no chart was built, and no layer is added.
            if (segment == null) return;

            // The chart goes into a new layer of its own, leaving the source layer unchanged.
            LayerObject layerObject = AnnotationLayers.AddNewLayer();
            layerObject.Segments.Add(segment);

            if (dialog.StatisticsParametersProperties.IsParameter1)
            {
                // The new layer's parameter names record that they hold means, e.g. "F0" becomes
                // "Mean( F0 )".
                layerObject.Parameter1Name = "Mean( " + dialog.StatisticsParametersProperties.Parameter1Name + " )";
            }

            if (dialog.StatisticsParametersProperties.IsParameter2)
            {
                layerObject.Parameter2Name = "Mean( " + dialog.StatisticsParametersProperties.Parameter2Name + " )";
            }

            if (dialog.StatisticsParametersProperties.IsParameter3)
            {
                layerObject.Parameter3Name = "Mean( " + dialog.StatisticsParametersProperties.Parameter3Name + " )";
            }
        }


        public void StatisticsTimeGroupAnalysis()
        {
            // Runs only when segments or layers are selected.
            if ((SelectedSegments.Count == 0) && (SelectedLayers.Count == 0)) return;

            TimeGroupAnalysis timeGroupAnalysis = new TimeGroupAnalysis();

            foreach (LayerObject layerObject in SelectedLayers)
            {
                LayerObject currentRawLayerObject = new LayerObject();

                // When any segments are selected, each layer contributes only its own selected
                // segments; a selected layer with none of them yields an empty raw copy.
                if (SelectedSegments.Count > 0)
                {
                    // Copy(false) keeps the layer's settings without segments, so only copies of
                    // the selected segments are added.
                    currentRawLayerObject = layerObject.Copy(false);

                    foreach (SegmentObject segmentObject in layerObject.SelectedSegments)
                    {
                        SegmentObject currentRawSegmentObject = segmentObject.Copy();
                        currentRawLayerObject.Segments.Add(currentRawSegmentObject);
                    }
                }
                else if (SelectedLayers.Count > 0)
                {
                    // With no segments selected, the whole layer is copied with its segments.
                    currentRawLayerObject = layerObject.Copy(true);
                }

                // The raw copy is added to the editor with parameter names describing the
                // per-segment values.
                AnnotationLayers.AddNewLayer(currentRawLayerObject);
                currentRawLayerObject.Parameter1Name = "Timestamp";
                currentRawLayerObject.Parameter2Name = "Duration";
                currentRawLayerObject.Parameter3Name = "Δ Duration";


                LayerObject currentResultLayerObject = AnnotationLayers.AddNewLayer();
                currentResultLayerObject.Parameter1Name = "Slope";
                currentResultLayerObject.Parameter2Name = "Intercept";
                currentResultLayerObject.Parameter3Name = "nPVI";

                // The raw layer is divided into groups at pauses; each group gets its own
                // regression.
                List<SegmentCollection> manySegmentCollections = Synchronizer.DataServer.Annotation.SplitByPauses(currentRawLayerObject);

                foreach (SegmentCollection segmentCollection in manySegmentCollections)
                {
                    // Each group becomes one result segment holding the slope, the intercept and
                    // the nPVI value named on the result layer.
                    SegmentObject currentResultSegmentObject = timeGroupAnalysis.LinearRegression(segmentCollection, Synchronizer.DataServer.Annotation.Samplerate);

                    currentResultLayerObject.Segments.Add(currentResultSegmentObject);
                    // Labels use the group's zero-based position, so the third group is "TG 2".
                    currentResultSegmentObject.Label = "TG " + manySegmentCollections.IndexOf(segmentCollection);
                }
            }
            // Raised once after all layers are processed so that listeners update to the new
            // layers.
            SelectionChanged?.Invoke(this, new AnnotationPro.Shared.EventHandlers.SelectionChangedEventArgs());
        }

        public void StatisticsDurationSpectrumAnalysis()
        {
            if ((SelectedSegments.Count == 0) && (SelectedLayers.Count == 0)) return;

            DurationSpectrumAnalysis durationSpectrumAnalysis = new DurationSpectrumAnalysis();

            foreach (LayerObject layerObject in SelectedLayers)
            {
                // Same selection rule as the time-group analysis, but the raw copy is not added to
                // the editor.
                LayerObject currentRawLayerObject = new LayerObject();

                if (SelectedSegments.Count > 0)
                {
                    currentRawLayerObject = layerObject.Copy(false);

                    foreach (SegmentObject segmentObject in layerObject.SelectedSegments)
                    {
                        SegmentObject currentRawSegmentObject = segmentObject.Copy();
                        currentRawLayerObject.Segments.Add(currentRawSegmentObject);
                    }
                }
                else if (SelectedLayers.Count > 0)
                {
                    currentRawLayerObject = layerObject.Copy(true);
                }


                LayerObject currentResultLayerObject = AnnotationLayers.AddNewLayer();
                currentResultLayerObject.Parameter1Name = "";
                currentResultLayerObject.Parameter2Name = "";
                currentResultLayerObject.Parameter3Name = "";

                // Spectra are computed from groups of 64 segment durations.
                int spectralResolution = 64;
                List<SegmentCollection> manySegmentCollections = Synchronizer.DataServer.Annotation.SplitByCount(currentRawLayerObject, spectralResolution);

                foreach (SegmentCollection segmentCollection in manySegmentCollections)
                {
                    // Only full groups of 64 are used; if SplitByCount returns groups of 64, 64
                    // and 22, only two spectra are created.
                    if (segmentCollection.Count == spectralResolution)
                    {
                        SegmentObject currentResultSegmentObject = durationSpectrumAnalysis.CreateSpectrum(segmentCollection, Synchronizer.DataServer.Annotation.Samplerate);

                        currentResultLayerObject.Segments.Add(currentResultSegmentObject);

                        // The label number is the group's position in the whole list, so skipped
                        // groups still count.
                        currentResultSegmentObject.Label = "Spectrum " + manySegmentCollections.IndexOf(segmentCollection);
                    }
                }
            }
            SelectionChanged?.Invoke(this, new AnnotationPro.Shared.EventHandlers.SelectionChangedEventArgs());
        }

        private void SetBlackAndWhiteColors(bool enabled)
        {
            // True selects white backgrounds with black drawing and gray boundaries for both the
            // spectrogram and the waveform.
            if (enabled)
            {
                spectrogram1.BackgroundColor = Color.White;
                spectrogram1.SpectrogramColor = Color.Black;
                spectrogram1.RulerForeColor = Color.Black;
                spectrogram1.RullerBackColor = Color.White;
                spectrogram1.BoundariesColor = Color.Gray;

                waveform1.BackgroundColor = Color.White;
                waveform1.WaveformColor = Color.Black;
                waveform1.RullerBackColor = Color.White;
                waveform1.RullerBackColorInactive = Color.White;
                waveform1.RulerForeColor = Color.Black;
                waveform1.BoundariesColor = Color.Gray;
            }
            else
            {
                // The other scheme is dark gray (64, 64, 64) with light gray drawing; the inactive
                // waveform ruler is a little lighter at (80, 80, 80).
                spectrogram1.BackgroundColor = Color.FromArgb(64, 64, 64);
                spectrogram1.SpectrogramColor = Color.FromArgb(224, 224, 224);
                spectrogram1.RullerBackColor = Color.FromArgb(67, 67, 67);
                spectrogram1.RulerForeColor = Color.FromArgb(167, 167, 167);
                spectrogram1.BoundariesColor = SystemColors.Highlight;

                waveform1.BackgroundColor = Color.FromArgb(64, 64, 64);
                waveform1.WaveformColor = Color.FromArgb(224, 224, 224);
                waveform1.RullerBackColor = Color.FromArgb(67, 67, 67);
                waveform1.RullerBackColorInactive = Color.FromArgb(80, 80, 80);
                waveform1.RulerForeColor = Color.FromArgb(167, 167, 167);
                waveform1.BoundariesColor = SystemColors.Highlight;
            }

            // Repaints the control so the new colours show at once.
            Refresh();
        }

        private void buttonTakeAudioPhotoToClipboard_Click(object sender, EventArgs e)
        {
            TakeAudioScreenshoot();
        }



        public void TakeAudioScreenshoot()
        {
            // The capture begins at the top-left of the spectrogram, or of the waveform when the
            // spectrogram is hidden.
            Point spectrogramLocation = spectrogram1.PointToScreen(Point.Empty);

            if (!spectrogram1.Visible)
            {
                spectrogramLocation = waveform1.PointToScreen(Point.Empty);
            }

            Point waveformLocation = waveform1.PointToScreen(Point.Empty);

            int width = waveform1.Width;

            // Height runs from the capture's top to the bottom of the waveform: spectrogram at
            // screen Y 100 and waveform at Y 300, 150 high, gives 350.
            int height = waveformLocation.Y + waveform1.Height - spectrogramLocation.Y;
            // One pixel is added to both sides so the last row and column are included, e.g. a
            // 351-pixel-high bitmap for a height of 350.
            Rectangle screenshotBounds = new Rectangle(spectrogramLocation.X, spectrogramLocation.Y, width + 1, height + 1);

            // create a bitmap and draw the screen capture into it
            using (var bmp = new Bitmap(screenshotBounds.Width, screenshotBounds.Height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // CopyFromScreen copies what is shown on the screen, so any window covering
                    // the views would be captured too.
                    g.CopyFromScreen(new Point(screenshotBounds.Left, screenshotBounds.Top), Point.Empty, screenshotBounds.Size);

                    // Draws a light line along the left edge of the image.
                    g.DrawLine(SystemPens.ControlLight, 0, 0, 0, screenshotBounds.Height);
                }

                // use the .Net framework to upload the bitmap to the clipboard! It gets a copy
                // that outlives this block, as Mono's X11 clipboard reads it only when asked.
                Clipboard.SetImage(new Bitmap(bmp));
            }
        }


        private void buttonExportToAntAndAudioFiles_Click(object sender, EventArgs e)
        {
            ExportToAntAndAudioFiles();
        }
    }
}
