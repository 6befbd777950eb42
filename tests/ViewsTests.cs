/*
 * Drives three views on real forms: the spectrogram, the layer list, and a full AnnotationEditor
 * with a workspace session. The constructor wires Synchronizer, DataServer, Annotation and Audio
 * together. WriteWav, Tone, PathOf and dir come from LogicTestBase. The spectrogram sends its
 * results back through the current SynchronizationContext, so its test installs LoopContext and
 * runs the posted work on its own thread while WaitFor pumps the window messages.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using Xunit;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The spectrogram, the layer list and the session log, joined to Annotation, Audio,
    /// DataServer and Synchronizer as AnnotationEditor.Designer.cs joins them (under Xvfb).
    /// </summary>
    public class ViewsTests : LogicTestBase
    {
        private readonly Container components = new Container();
        private readonly Synchronizer synchronizer;
        private readonly DataServer dataServer;
        private readonly Annotation annotation;
        private readonly Audio audio;

        public ViewsTests()
        {
            synchronizer = new Synchronizer(components);
            dataServer = new DataServer(components);
            annotation = new Annotation(components);
            audio = new Audio(components);
            synchronizer.DataServer = dataServer;
            dataServer.Annotation = annotation;
            dataServer.Audio = audio;
            dataServer.Synchronizer = synchronizer;
        }

        /// <summary>
        /// Docks the view to fill a new form of the given client size and shows it; the caller
        /// disposes the form.
        /// </summary>
        private static Form Show(Control view, int width, int height)
        {
            var form = new Form { ClientSize = new Size(width, height) };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs what the spectrogram's worker posts back on the test's thread, as the program's
        /// message loop does (Mono's WinForms context posts to the thread that first used it,
        /// which may be another test's).
        /// </summary>
        private class LoopContext : SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue, because Post is called from the worker thread while Run drains
            /// the queue on the test thread.
            /// </summary>
            private readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

            /// <summary>
            /// Post only queues the callback. Send is not overridden, so it keeps the base
            /// behaviour.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));

            /// <summary>
            /// Drains the queue until it is empty, including any work posted by the actions it
            /// runs.
            /// </summary>
            public void Run()
            {
                while (posted.TryDequeue(out Action action))
                    action();
            }
        }

        /// <summary>
        /// Polls for up to 20 s, pumping messages between checks. The final Assert turns a timeout
        /// into a failure rather than a silent return.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            Assert.True(condition());
        }

        [Fact]
        public void SpectrogramOfAToneIsBrightestAtItsFrequency()
        {
            // 1 s of 1 kHz at 16 kHz: with 512-sample FFTs the bins are 31.25 Hz apart and 1 kHz is
            // bin 32 of 0..256, drawn 300 px high at y 300 - 32.5 * 300 / 257 = 262.
            audio.Open(WriteWav("tone.wav", 16000, 1, Tone(16000, 1, 1000, 0, 1, 16000)));
            var spectrogram = new Spectrogram { Synchronizer = synchronizer };
            synchronizer.Spectrogram = spectrogram;
            synchronizer.ScreenWidth = 400;
            synchronizer.ZoomToFullAudio();

            // The runner's own context is restored in finally, so LoopContext never outlives this
            // test on the thread.
            SynchronizationContext runnerContext = SynchronizationContext.Current;
            var loop = new LoopContext();
            using (Form form = Show(spectrogram, 400, 300))
            try
            {
                SynchronizationContext.SetSynchronizationContext(loop);
                // The spectrogram is complete once it holds one column for each of the 400 pixels
                // of screen width.
                WaitFor(() => { loop.Run(); return spectrogram.Data != null && spectrogram.Data.Count == 400; });
                // Column 200 is mid-way through the tone, and its strongest bin must be the 1 kHz
                // one.
                double[] column = spectrogram.Data[200];
                Assert.Equal(32, Array.IndexOf(column, column.Max()));

                var bitmap = new Bitmap(400, 300);
                spectrogram.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                // The row whose pixel at x = 200 is brightest is the row where the tone's bin is
                // drawn.
                int brightest = Enumerable.Range(0, 300).OrderByDescending(y => bitmap.GetPixel(200, y).GetBrightness()).First();
                Assert.InRange(brightest, 261, 263);

                // Cut at 4 kHz, bins 0..128 fill the height and 1 kHz rises to 300 - 32.5 * 300 / 129.
                int filterChanges = 0;
                spectrogram.FrequencyFiltersChanged += (s, e) => filterChanges++;
                spectrogram.SpectrogramHighCutFrequency = 4000;
                // Setting the high cut raises FrequencyFiltersChanged exactly once.
                Assert.Equal(1, filterChanges);
                spectrogram.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                brightest = Enumerable.Range(0, 300).OrderByDescending(y => bitmap.GetPixel(200, y).GetBrightness()).First();
                // 300 - 32.5 * 300 / 129 = 224.4, so a few pixels either way are allowed.
                Assert.InRange(brightest, 223, 226);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(runnerContext);
            }
        }

        [Fact]
        public void LayerListPickingSelectsTheLayer()
        {
            annotation.New();
            annotation.Layers.Add(new LayerObject { Name = "Words", IsVisible = true });
            annotation.Layers.Add(new LayerObject { Name = "Phones", IsVisible = true, IsSelected = true });
            var layerList = new LayerList { Synchronizer = synchronizer };
            object selectionSender = null;
            synchronizer.AnnotationSelectionChanged += (s, e) => selectionSender = s;

            using (Show(layerList, 180, 200))
            {
                // The modified flag is set after the list is shown, and the checks that follow
                // read what the list then holds.
                annotation.IsModified = true;
                var listBox = (ListBox)layerList.Controls[0];
                Assert.Equal(new[] { "Words", "Phones" }, listBox.Items.Cast<LayerObject>().Select(l => l.Name));
                Assert.Equal(1, listBox.SelectedIndex);

                // Picking a row makes that layer the only selected one, and the selection event
                // names the list as its sender.
                listBox.SelectedIndex = 0;
                Assert.Same(annotation.Layers[0], annotation.SelectedLayer);
                Assert.Single(annotation.SelectedLayers);
                Assert.Same(layerList, selectionSender);

                // This is the reverse direction: a selection changed on the annotation and
                // announced by another sender moves the list's selected row.
                annotation.ClearSelection(true, true);
                annotation.Layers[1].IsSelected = true;
                annotation.SendSelectionChanged(this, new SelectionChangedEventArgs());
                Assert.Equal(1, listBox.SelectedIndex);
            }
        }

        [Fact]
        public void StartedSessionLogsAnEditInItsFile()
        {
            var editor = new AnnotationEditor();
            var workspace = new WorkspaceControl { AnnotationEditor = editor };
            // The session file is named after the workspace file, so it ends in -corpus.antses
            // inside dir.
            workspace.WorkspaceItems.FilePath = PathOf("corpus.antw");
            using (Form form = Show(editor, 1000, 600))
            {
                editor.NewAnnotation();
                workspace.StartSession();
                editor.Synchronizer.SetSelection(this, 1000, 5000);
                editor.AddNewLayer();
                // The segment is inserted over the selection 1000..5000 on the new layer.
                editor.InsertSegment();
            }

            // Only the file name's ending is known in advance, so the file is found by pattern
            // after the form has been disposed.
            string file = System.IO.Directory.GetFiles(dir, "*-corpus.antses").Single();
            var events = new SessionEventCollection();
            events.Open(file);
            Assert.Equal("Session Started", events[0].Name);
            SessionEventObject edit = events.GetByName("Segment Modified");
            // Param3 holds the segment's start and length, 1000 and 5000 - 1000 = 4000.
            Assert.Equal("1000:4000", edit.Param3);
        }
    }
}
