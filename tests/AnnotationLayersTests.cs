/*
 * Exercises AnnotationLayers inside a real, shown AnnotationEditor by calling Control's protected
 * mouse and key handlers through reflection, so the control's own hit testing and editing code
 * does the work. The constructor fixes the view so that pixel-to-sample arithmetic in the tests is
 * exact. Layer fills the new annotation's first layer, and Drag and Type turn pixel positions and
 * characters into handler calls. Each test then reads back segment times, labels, selection or
 * undo state from the annotation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using Xunit;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The layers of a real AnnotationEditor shown in a form under Xvfb, driven through the
    /// control's own mouse and key handlers. The view starts at sample 0 with 128 samples a pixel,
    /// so pixel x is sample 128 x.
    /// </summary>
    public class AnnotationLayersTests : IDisposable
    {
        private readonly Form form = new Form { Width = 1200, Height = 800 };
        private readonly AnnotationEditor editor = new AnnotationEditor { Dock = DockStyle.Fill };
        private readonly AnnotationLayers layers;
        private readonly Synchronizer synchronizer;

        /// <summary>
        /// DoEvents after Show lets the editor settle before its layers and synchronizer are read.
        /// The zoom of 1/128 set below is the factor that every test's pixel arithmetic depends on.
        /// </summary>
        public AnnotationLayersTests()
        {
            form.Controls.Add(editor);
            form.Show();
            Application.DoEvents();
            layers = editor.AnnotationLayers;
            synchronizer = editor.Synchronizer;
            editor.NewAnnotation();
            synchronizer.SetZoomFactorX(this, 1f / 128);
            synchronizer.SetStartViewPosition(this, 0);
        }

        public void Dispose()
        {
            editor.Close();
            form.Dispose();
        }

        private Annotation Annotation => synchronizer.DataServer.Annotation;

        /// <summary>
        /// The first layer with the given segments, stored as an undo step as an import is.
        /// </summary>
        private LayerObject Layer(params (float start, float end, string label)[] segments)
        {
            // Points are given as start and end and stored as durations, so (12800, 38400) becomes
            // a segment 25600 samples long.
            LayerObject layer = Annotation.Layers[0];
            foreach (var s in segments)
                layer.Segments.Add(new SegmentObject(s.start, s.end - s.start, s.label));
            Annotation.IsModified = true;
            return layer;
        }

        /// <summary>
        /// OnMouseDown, OnKeyPress and the other handlers are protected, so they are looked up on
        /// Control by reflection and invoked on the given control with the given arguments.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Presses the left button in the middle of the layer at fromX, moves to toX and releases.
        /// </summary>
        private void Drag(LayerObject layer, int fromX, int toX)
        {
            // Refresh first so the layer's ControlRectangle reflects the current layout; the press
            // lands halfway down that rectangle. A drag with equal fromX and toX is a plain click.
            layers.Refresh();
            int y = layer.ControlRectangle.Top + layer.ControlRectangle.Height / 2;
            Raise(layers, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, fromX, y, 0));
            Raise(layers, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, toX, y, 0));
            Raise(layers, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, toX, y, 0));
        }

        /// <summary>
        /// Each character goes through OnKeyPress on its own, so '\b' acts as Backspace and '\r' as
        /// Enter.
        /// </summary>
        private void Type(params char[] keys)
        {
            foreach (char key in keys)
                Raise(layers, "OnKeyPress", new KeyPressEventArgs(key));
        }

        [Fact]
        public void AddsALayerAndInsertsASegmentAtTheAudioSelection()
        {
            editor.AddNewLayer();
            Assert.Equal(2, Annotation.Layers.Count);
            LayerObject layer = Annotation.Layers[1];
            Assert.Same(layer, layers.SelectedLayer);

            // Pixels 100 and 300 give samples 12800 and 38400.
            Drag(layer, 100, 300);
            Assert.Equal((12800f, 38400f), (synchronizer.DataServer.Audio.SelectionStart, synchronizer.DataServer.Audio.SelectionEnd));

            editor.InsertSegment();
            SegmentObject segment = Assert.Single(layer.Segments);
            Assert.Equal((12800f, 38400f), (segment.Start, segment.End));
            Assert.Same(segment, layers.SelectedSegment);
        }

        [Fact]
        public void SplitsTheClickedSegmentAtTheClick()
        {
            LayerObject layer = Layer((12800, 38400, "ab"));

            // A click at pixel 200, sample 25600, inside the segment only places the cursor there.
            // The split then leaves the right half selected.
            Drag(layer, 200, 200);
            Assert.Equal(25600f, synchronizer.CursorPosition);
            editor.SplitSegment();

            Assert.Equal(new[] { (12800f, 25600f, false), (25600f, 38400f, true) },
                layer.Segments.ConvertAll(s => (s.Start, s.End, s.IsSelected)));
        }

        [Fact]
        public void TypingEditsTheSelectedLabel()
        {
            LayerObject layer = Layer((12800, 25600, "x"), (25600, 38400, "old"));
            var modified = new List<string>();
            layers.SegmentModified += (s, e) => modified.Add(e.Layer.Name + ":" + e.Segment.Label);

            Drag(layer, 150, 150);
            // The click at pixel 150 (sample 19200) lands in "x". Each of a, b, c and the
            // backspace raises SegmentModified once, while Enter ends the edit without raising it.
            Type('a', 'b', 'c', '\b', '\r');
            Assert.Equal("xab", layer.Segments[0].Label);
            Assert.Equal(new[] { "Layer 1:xa", "Layer 1:xab", "Layer 1:xabc", "Layer 1:xab" }, modified);

            // Under AutoEditMode the first key typed into a segment replaces its label.
            synchronizer.AutoEditMode = true;
            Drag(layer, 250, 250);
            Type('n', 'o');
            Assert.Equal("no", layer.Segments[1].Label);
        }

        [Fact]
        public void ABoundaryDraggedNearANeighbourSnapsOntoIt()
        {
            LayerObject layer = Layer((12800, 25600, "a"), (38400, 51200, "b"));
            synchronizer.SnapToSegments = true;

            // The boundary at pixel 200 (25600) is dragged to pixel 297, sample 38016. That is 384
            // samples short of b's start at 38400 and close enough to snap onto it.
            Drag(layer, 200, 297);

            Assert.Equal(38400f, layer.Segments[0].End);
            Assert.Equal(12800f, layer.Segments[0].Start);
        }

        [Fact]
        public void DeleteThenUndoRestoresTheSegmentAndRedoRemovesItAgain()
        {
            LayerObject layer = Layer((12800, 25600, "a"), (25600, 38400, "b"));

            Drag(layer, 150, 150);
            // Delete acts on the segment selected by the click at pixel 150.
            Raise(layers, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal("b", Assert.Single(layer.Segments).Label);

            editor.Undo();
            Assert.Equal(new[] { "a", "b" }, Annotation.Layers[0].Segments.ConvertAll(s => s.Label));
            Assert.Equal(12800f, Annotation.Layers[0].Segments[0].Start);

            editor.Redo();
            Assert.Equal("b", Assert.Single(Annotation.Layers[0].Segments).Label);
        }

        [Fact]
        public void ResizeToAudioSelectionIsAnEditThatUndoTakesBack()
        {
            LayerObject layer = Layer((12800, 25600, "a"));
            Drag(layer, 150, 150);
            // Cleared here so the assertion after the resize shows that the resize itself marked
            // the annotation modified.
            Annotation.IsModified = false;

            synchronizer.SetSelection(this, 1000, 2000);
            editor.ResizeToAudioSelection();
            Assert.True(editor.IsAnnotationModified);
            Assert.Equal((1000f, 2000f), (layer.Segments[0].Start, layer.Segments[0].End));

            editor.Undo();
            Assert.Equal((12800f, 25600f), (Annotation.Layers[0].Segments[0].Start, Annotation.Layers[0].Segments[0].End));
        }

        [Fact]
        public void UndoKeepsTheLayerOrder()
        {
            // Seven extra layers, L1 to L7, of 300 segments each follow the new annotation's first
            // layer. Their order is what undo must bring back after a layer is added.
            for (int i = 1; i < 8; i++)
            {
                var layer = new LayerObject { Name = "L" + i };
                for (int j = 0; j < 300; j++)
                    layer.Segments.Add(new SegmentObject(j * 100, 100, "s"));
                Annotation.Layers.Add(layer);
            }
            Annotation.IsModified = true;
            List<string> names = Annotation.Layers.ConvertAll(l => l.Name);

            editor.AddNewLayer();
            editor.Undo();
            Assert.Equal(names, Annotation.Layers.ConvertAll(l => l.Name));
        }

        [Fact]
        public void AStuckNeighbourFollowsTheBoundaryOnlyWhileItIsDragged()
        {
            LayerObject layer = Layer((12800, 25600, "a"), (25600, 38400, "b"));
            synchronizer.StickToNeighbours = true;

            // Dragging the shared boundary from pixel 200 to 250 moves it to 32000 and takes b's
            // start with it, while b's end stays at 38400.
            Drag(layer, 200, 250);
            SegmentObject left = layer.Segments[0], right = layer.Segments[1];
            Assert.Equal((32000f, 32000f, 38400f), (left.End, right.Start, right.End));

            // Moving a's end outside a drag does not carry b's start along.
            left.End = 20000;
            Assert.Equal(32000f, right.Start);
        }

        [Fact]
        public void SnappingLeavesOutTheStuckNeighboursFarEdge()
        {
            LayerObject layer = Layer((12800, 25600, "a"), (25600, 38400, "b"));
            synchronizer.StickToNeighbours = true;
            synchronizer.SnapToSegments = true;

            // Here b's start follows the boundary, so b's end at 38400 is not a snap target. The
            // boundary stays at pixel 297, sample 38016.
            Drag(layer, 200, 297);

            Assert.Equal((38016f, 38016f, 38400f), (layer.Segments[0].End, layer.Segments[1].Start, layer.Segments[1].End));
        }

        [Fact]
        public void TheRatesLeaveOutTheExceptionLabels()
        {
            // Three one-second segments of 44100 samples, with "sil" in the middle. The expected
            // rates fit two counted segments over the 2 s outside "sil" (netto, 1.0) and over all
            // 3 s (gross, 2/3).
            Layer((0, 44100, "a"), (44100, 88200, "sil"), (88200, 132300, "b"));
            layers.RateExceptionList = new List<string> { "sil" };

            Assert.Equal(1.0, layers.GetSegmentRateNetto(), 3);
            Assert.Equal(2 / 3.0, layers.GetSegmentRateGross(), 3);
        }

        /// <summary>
        /// A module that cuts its input in two halves; Stop pressed on the first progress report
        /// leaves the second input segment as it was.
        /// </summary>
        [Fact]
        public void SegmentationReplacesEachInputSegmentUntilStopped()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string script = Path.Combine(folder, "words.sh");
            // The script prints "done" and writes two 0.1 s segments. At 44100 samples a second
            // these are 4410 samples each, placed from the start of each input segment.
            File.WriteAllText(script, "#!/bin/sh\nprintf '0\\t0.1\\tone\\n0.1\\t0.1\\ttwo\\n' > output.csv\necho done\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            var module = new SegmentationModuleObject { ModulePath = folder, WordsExecuteCommand = "words.sh" };

            LayerObject layer = Layer((44100, 52920, "a"), (88200, 97020, "b"));
            layer.Segments.SelectAllSegments();
            // The progress reports come back through the UI thread's messages, as in the program.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var cancel = new CancellationTokenSource();
            var reports = new List<string>();
            // Each report is recorded as "segment n" when it is a progress report, or as the
            // module's trimmed output otherwise.
            var progress = new Progress<SegmentateProgressModel>(p =>
            {
                reports.Add(p.IsProgress ? "segment " + p.CurrentSegment : p.Output?.Trim());
                cancel.Cancel();
            });

            layers.Segmentate(module, true, SegmentationMode.Words, progress, cancel.Token);
            // The reports are posted to the Windows Forms context, so DoEvents delivers them
            // before the context is put back and the results are read.
            Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(context);

            Assert.Equal(new[] { (44100f, 4410f, "one"), (48510f, 4410f, "two"), (88200f, 8820f, "b") },
                layer.Segments.ConvertAll(s => (s.Start, s.Duration, s.Label)));
            Assert.Equal(new[] { "segment 0", "done" }, reports);
            // The run writes input.wav into the module folder, which is why the folder is a
            // temporary one.
            Assert.True(File.Exists(Path.Combine(folder, "input.wav")));
            Directory.Delete(folder, true);
        }
    }
}
