/*
 * Drives the editor's analysis and editing dialogs the way a user would and checks the layers they
 * leave in editor.Synchronizer.DataServer.Annotation. Each test builds its input with AddLayer and
 * starts an editor command. A modeless dialog is then found with Open and its buttons are pressed;
 * a modal dialog blocks the command, so WithDialog fills it in and presses OK from a timer. Every
 * test starts from a shown form with a new annotation and audio, and Dispose closes whatever forms
 * a test left open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static AnnotationPro.Tests.Ui;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The editor's dialogs driven through their own controls, with a real editor in a form holding
    /// a new annotation and new audio, as FormApp starts it.
    /// </summary>
    public class AnalysisDialogsTests : LogicTestBase, IDisposable
    {
        private readonly Form host = new Form { Width = 1000, Height = 700 };
        private readonly AnnotationEditor editor = new AnnotationEditor { Dock = DockStyle.Fill };

        /// <summary>
        /// Showing the form before NewAnnotation and NewAudio gives the editor its window handles.
        /// Both calls must report success or the test fails here. DoEvents then handles the
        /// messages they queued before the test body runs.
        /// </summary>
        public AnalysisDialogsTests()
        {
            host.Controls.Add(editor);
            host.Show();
            Assert.True(editor.NewAnnotation());
            Assert.True(editor.NewAudio());
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the base Dispose. The open forms are copied to a list first, so disposing them
        /// cannot change the collection being walked.
        /// </summary>
        public new void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Segments are given as start and duration in samples, not start and end.
        /// </summary>
        private LayerObject AddLayer(string name, params (float start, float duration, string label)[] segments)
        {
            var layer = new LayerObject { Name = name };
            foreach (var s in segments)
                layer.Segments.Add(new SegmentObject(s.start, s.duration, s.label));
            editor.AnnotationLayers.AddNewLayer(layer);
            return layer;
        }

        /// <summary>
        /// Single throws unless the command left exactly one visible form of that type, so a
        /// missing or duplicated dialog fails the test here.
        /// </summary>
        private static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single(f => f.Visible);

        /// <summary>Runs the job; the modal dialog it opens is driven from a timer and closed with OK.</summary>
        private static void WithDialog<T>(Action job, Action<T> drive) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread. While job blocks in the modal dialog,
            // the ticks run inside that dialog's own message loop and can reach it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopped before driving the dialog so a later tick cannot act on it a second
                // time; pressing OK closes it and lets job return.
                timer.Stop();
                drive?.Invoke(dialog);
                Find<Button>(dialog, "buttonOK").PerformClick();
            };
            timer.Start();
            job();
            timer.Dispose();
        }

        private int LayerCount => editor.Synchronizer.DataServer.Annotation.Layers.Count;

        [Fact]
        public void FindReplaceButtonsRelabelTheMatchingSegments()
        {
            // The later steps rely on matching that ignores case and matches part of a label.
            // "Cats" is found for "cat", and Replace All turns it into "birds" while "dog" is left
            // alone.
            LayerObject layer = AddLayer("Words", (0, 4410, "cat"), (4410, 4410, "dog"), (8820, 4410, "Cats"));

            editor.FindReplace();
            var form = Open<FormFindReplace>();
            Find<TextBox>(form, "textBoxFind").Text = "cat";
            Find<TextBox>(form, "textBoxReplace").Text = "bird";

            Find<Button>(form, "buttonFind").PerformClick();
            Assert.True(layer.Segments[0].IsSelected);
            Find<Button>(form, "buttonReplace").PerformClick();
            Assert.Equal("bird", layer.Segments[0].Label);
            Assert.True(layer.Segments[2].IsSelected);

            Find<Button>(form, "buttonReplaceAll").PerformClick();
            Assert.Equal(new[] { "bird", "dog", "birds" }, layer.Segments.Select(s => s.Label));
        }

        [Fact]
        public void DetectSoundAddsALayerOfSoundSegments()
        {
            editor.OpenAudio(WriteWav("tone.wav", 44100, 1, Tone(44100, 2.5, 200, 0.5, 1.5, 10000)), false);

            editor.DetectSoundSilence();
            Find<Button>(Open<FormDetectSilence>(), "buttonDetect").PerformClick();

            LayerObject layer = editor.Synchronizer.DataServer.Annotation.Layers.Single(l => l.Name == "Sound detection");
            SegmentObject sound = layer.Segments.Single();
            Assert.Equal("SOUND", sound.Label);
            Assert.InRange(sound.Start, 17630, 17650);
            Assert.InRange(sound.End, 70550, 70570);
        }

        [Fact]
        public void F0EstimationAddsAnF0Layer()
        {
            editor.OpenAudio(WriteWav("tone.wav", 44100, 1, Tone(44100, 0.5, 200, 0, 0.5, 10000)), false);

            WithDialog<FormFundamentalFrequency>(editor.FundamentalFrequencyEstimation, f => Find<NumericUpDown>(f, "numericStep").Value = 100);

            LayerObject f0 = editor.Synchronizer.DataServer.Annotation.Layers.Single(l => l.Name == "F0");
            Assert.NotEmpty(f0.Segments);
            Assert.All(f0.Segments, s => Assert.InRange(double.Parse(s.Label), 199, 201));
        }
            [Fact]
        public void TimeGroupAnalysisAddsTheRawAndResultLayers()
        {
            // The 100-sample gap before "f" is 2 ms, under the pause that parts two groups.
            AddLayer("Words", (0, 4410, "a"), (4410, 8820, "b"), (13230, 4410, "c"), (44100, 4410, "d"), (48510, 4410, "e"), (53020, 4410, "f"));
            // Between "c", which ends at 17640, and "d" at 44100 lies a gap of 26460 samples. It
            // is the only large gap, so it parts the words into the two groups TG 0 and TG 1.
            int layers = LayerCount;

            editor.StatisticsTimeGroupAnalysis();

            // The analysis adds two layers, and the last of them carries the per-group result with
            // a Slope parameter.
            Assert.Equal(layers + 2, LayerCount);
            LayerObject result = editor.Synchronizer.DataServer.Annotation.Layers.Last();
            Assert.Equal("Slope", result.Parameter1Name);
            Assert.Equal(new[] { "TG 0", "TG 1" }, result.Segments.Select(s => s.Label));
        }

        [Fact]
        public void DurationSpectrumAddsASpectrumLayer()
        {
            AddLayer("Syllables", Enumerable.Range(0, 64).Select(i => (i * 4410f, 4410f, "s")).ToArray());

            editor.StatisticsDurationSpectrumAnalysis();

            Assert.Equal("Spectrum 0", editor.Synchronizer.DataServer.Annotation.Layers.Last().Segments.Single().Label);
        }

        [Fact]
        public void ParametersChartThroughItsDialogAddsAChartLayer()
        {
            LayerObject layer = AddLayer("Words", (0, 4410, "a"), (4410, 4410, "b"));
            layer.Segments[0].Parameter1 = "2";
            // With Parameter1 values 2 and 4, the chart's single segment holds their mean, (2 + 4)
            // / 2 = 3.0.
            layer.Segments[1].Parameter1 = "4";

            // The grid's check box for the first parameter edits this property.
            WithDialog<FormStatisticsParameters>(editor.StatisticsParameters, f => f.StatisticsParametersProperties.IsParameter1 = true);

            LayerObject chart = editor.Synchronizer.DataServer.Annotation.Layers.Last();
            Assert.Equal("Mean( Parameter 1 )", chart.Parameter1Name);
            Assert.Equal(3.0, double.Parse(chart.Segments.Single().Parameter1));
        }

        [Fact]
        public void CohensKappaAddsALayerWithTheAgreement()
        {
            LayerObject first = AddLayer("A", (0, 4410, "a"), (4410, 4410, "b"), (8820, 4410, "a"));
            AddLayer("B", (0, 4410, "a"), (4410, 4410, "b"), (8820, 4410, "a"));
            // Both layers label the same three spans identically, so the agreement is 1.0. The
            // kappa segment runs from the first start, 0, to the last end, 8820 + 4410 = 13230.
            first.IsSelected = true;

            editor.CohensKappaAgreement();

            SegmentObject kappa = editor.Synchronizer.DataServer.Annotation.Layers.Last().Segments.Single();
            Assert.Equal(1.0, double.Parse(kappa.Label));
            Assert.Equal((0f, 13230f), (kappa.Start, kappa.End));
        }

        [Fact]
        public void AutoSegmentationRunsAnExternalModuleAndAddsItsSegments()
        {
            // A fresh name per run keeps this module from clashing with any other folder under
            // Utils.SegmentationModulesPath, where the dialog's combo box lists it by name.
            string moduleName = "analysis-dialogs-" + Guid.NewGuid();
            string folder = Path.Combine(Utils.SegmentationModulesPath, moduleName);
            new SegmentationModuleObject { Name = "Test", WordsExecuteCommand = "words.sh", SupportedModes = { SegmentationMode.Words } }.Save(folder);
            // The script writes output.csv as tab-separated start, duration and label in seconds:
            // "one" from 0 for 0.5 s, and "two" from 0.5 s for 0.5 s.
            File.WriteAllText(Path.Combine(folder, "words.sh"), "#!/bin/sh\nprintf '0\\t0.5\\tone\\n0.5\\t0.5\\ttwo\\n' > output.csv\n");
            Process.Start("chmod", "+x \"" + Path.Combine(folder, "words.sh") + "\"").WaitForExit();
            // Kept so the finally block can restore the current module after the dialog has
            // selected the test one.
            string savedModule = Options.Instance.CurrentSegmentationModuleName;
            LayerObject layer = AddLayer("Words", (44100, 44100, "one two"));
            // The selected segment is the one the module segments, and its 44100-sample start is
            // added to the module's times. So 0.5 s becomes 22050 samples, and "two" starts at
            // 44100 + 22050 = 66150.
            layer.Segments[0].IsSelected = true;
            // Progress reports come back through the UI thread's messages, as under Application.Run.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            try
            {
                // The module writes its times with a dot, whatever the program's culture.
                InCulture("de-DE", () =>
                {
                    editor.AutoSegmentation();
                    var form = Open<FormAutoSegmentation>();
                    Find<RadioButton>(form, "radioOperationSegmentate").PerformClick();
                    Find<ComboBox>(form, "comboSegmentationModule").SelectedItem = moduleName;
                    Find<Button>(form, "buttonStart").PerformClick();
                });
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                Options.Instance.CurrentSegmentationModuleName = savedModule;
                Directory.Delete(folder, true);
            }

            Assert.Equal(new[] { (44100f, 22050f, "one"), (66150f, 22050f, "two") }, layer.Segments.Select(s => (s.Start, s.Duration, s.Label)));
        }

        [Fact]
        public void BvhImportThroughItsDialogAddsTheCheckedJoint()
        {
            // A two-joint hierarchy, Hip with child Chest, followed by two motion frames of six
            // channel values each.
            string bvh = Write("m.bvh", "HIERARCHY\nROOT Hip\n{\n OFFSET 0 0 0\n CHANNELS 3 Xposition Yposition Zposition\n JOINT Chest\n {\n" +
                "  OFFSET 0 10 0\n  CHANNELS 3 Zrotation Xrotation Yrotation\n  End Site\n  {\n   OFFSET 0 5 0\n  }\n }\n}\n" +
                "MOTION\nFrames: 2\nFrame Time: 0.01\n1 2 3 0 0 0\n4 5 6 0 0 0\n");

            string[] joints = null;
            WithDialog<FormImportBvh>(() => editor.ImportBVH(bvh), f =>
            {
                var list = Find<CheckedListBox>(f, "checkedListJoints");
                joints = list.Items.Cast<string>().ToArray();
                // Index 1 is Chest, the second joint listed, so Chest's positions are imported.
                list.SetItemChecked(1, true);
            });

            Assert.Equal(new[] { "Hip", "Chest" }, joints);
            Assert.Equal(2, editor.Synchronizer.DataServer.Annotation.Layers.Single(l => l.Name == "ChestPositionXYZ").Segments.Count);
        }

        [Fact]
        public void SegmentListPickSelectsTheSegmentInTheEditor()
        {
            LayerObject layer = AddLayer("Words", (0, 4410, "one"), (4410, 4410, "two"));
            // The button is looked up by name among the items of every tool strip inside the
            // editor, without searching drop-downs, and it must be unique.
            var button = (ToolStripButton)All(editor).OfType<ToolStrip>().SelectMany(t => t.Items.Find("buttonSegmentList", false)).Single();

            button.PerformClick();
            var list = Find<ListView>(Open<FormSegmentList>(), "listViewSegments");
            Assert.Equal(new[] { "one", "two" }, list.Items.Cast<ListViewItem>().Where(i => i.Text == "Words").Select(i => i.SubItems[1].Text));
            // Selecting the row is what selects the segment and its layer in the editor; no other
            // call is made.
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "two").Selected = true;

            Assert.Same(layer.Segments[1], editor.SelectedSegment);
            Assert.Same(layer, editor.SelectedLayer);
        }

        [Fact]
        public void SegmentationConsistencyShowsTheBoundaryDifferences()
        {
            LayerObject first = AddLayer("A", (0, 4410, "a"), (4410, 4410, "b"));
            AddLayer("B", (441, 4410, "a"), (4410, 8820, "b"));
            // Compared with A, B's first segment starts and ends 441 samples (10 ms) later. B's
            // second segment starts on the same sample but ends 4410 samples (100 ms) later. This
            // gives the rows "10 10" and "0 100" and a mean of (10 + 10 + 0 + 100) / 4 = 30 ms.
            first.IsSelected = true;

            editor.SegmentationConsistency();
            var form = Open<FormSegmentationConsistency>();
            Find<Button>(form, "buttonCompare").PerformClick();

            Assert.Equal(new[] { "10 10", "0 100" }, Find<ListView>(form, "listViewResult").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[3].Text));
            // The expected mean is formatted in the current culture, so the text matches whatever
            // decimal separator that culture uses.
            Assert.Equal("A / B: mean boundary difference " + 30.0.ToString("0.0") + " ms", Find<Label>(form, "labelResult").Text);
        }
    }
}
