/*
 * Exercises the Synchronizer wired to DataServer, Annotation, Audio, Video and UndoRedoServer,
 * with no view attached. The tests check zooming, scroll-bar position, selection, cursor,
 * forwarding of undo and redo, and the window title. Every test gets fresh components from the
 * constructor, so the expected positions follow from the 661500-sample audio and the 1000 px
 * screen width.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using Xunit;

namespace AnnotationPro.Tests
{
    public class SynchronizerTests
    {
        private readonly Synchronizer synchronizer;
        private readonly Audio audio;
        private readonly Annotation annotation;
        private readonly DataServer dataServer;
        /// <summary>
        /// A real scroll bar, so that the test can read the value the synchronizer sets on it.
        /// </summary>
        private readonly HScrollBar scrollBar = new HScrollBar();

        /// <summary>
        /// Joined as AnnotationEditor.Designer.cs joins them; the audio is the new 15 s of silence
        /// at 44100 Hz (661500 samples), the views 1000 px wide.
        /// </summary>
        public SynchronizerTests()
        {
            var components = new Container();
            synchronizer = new Synchronizer(components);
            dataServer = new DataServer(components);
            annotation = new Annotation(components);
            audio = new Audio(components);
            var undoRedoServer = new UndoRedoServer(components);

            synchronizer.DataServer = dataServer;
            synchronizer.ScrollBar = scrollBar;
            synchronizer.UndoRedoServer = undoRedoServer;
            dataServer.Annotation = annotation;
            dataServer.Audio = audio;
            dataServer.Synchronizer = synchronizer;
            dataServer.Video = new Video(components);
            undoRedoServer.Synchronizer = synchronizer;
            // The width is set after all the wiring, and the zoom arithmetic in the tests is based
            // on it.
            synchronizer.ScreenWidth = 1000;
        }

        [Fact]
        public void ZoomCommandsChangeTheViewAndTellTheViews()
        {
            var senders = new List<object>();
            synchronizer.ZoomFactorXChanged += (s, e) => senders.Add(s);
            synchronizer.StartViewPositionChanged += (s, e) => senders.Add(s);

            synchronizer.ZoomToFullAudio();
            // Showing the whole audio in 1000 px gives 1000 / 661500 px per sample.
            Assert.Equal(1000f / 661500, synchronizer.ZoomFactorX, 6);
            Assert.Equal(0f, synchronizer.StartViewPosition);
            Assert.Equal(661500f, synchronizer.EndViewPosition, 0);

            synchronizer.ZoomIn();
            // ZoomIn halves the visible span around its centre: the centre is 330750, and a span
            // of 330750 runs from 165375 to 496125. The scroll bar's value follows the view's
            // start.
            Assert.Equal(165375f, synchronizer.StartViewPosition, 0);
            Assert.Equal(496125f, synchronizer.EndViewPosition, 0);
            Assert.Equal(165375, scrollBar.Value);

            synchronizer.ZoomOut();
            synchronizer.ZoomOut();
            // The first ZoomOut brings back the whole audio; the second shows no more than that.
            Assert.Equal(0f, synchronizer.StartViewPosition);
            Assert.Equal(661500f, synchronizer.EndViewPosition, 0);

            synchronizer.SetSelection(this, 44100, 88200);
            synchronizer.ZoomToSelection();
            Assert.Equal(44100f, synchronizer.StartViewPosition);
            Assert.Equal(88200f, synchronizer.EndViewPosition, 0);

            // Ten notifications arrive over the five zoom commands, and every one has the
            // synchronizer as its sender rather than a view.
            Assert.Equal(10, senders.Count);
            Assert.All(senders, s => Assert.Same(synchronizer, s));
        }

        [Fact]
        public void AnotherAudioShowsWholeWithTheCursorInside()
        {
            synchronizer.ZoomToFullAudio();
            synchronizer.ZoomIn();
            synchronizer.SetCursorPosition(this, 600000);

            // Opening 5 s of new audio, 220500 samples, shows all of it and brings the cursor back
            // from 600000, which is past the new end, to 0.
            audio.New(5);

            Assert.Equal(0f, synchronizer.StartViewPosition);
            Assert.Equal(5 * 44100f, synchronizer.EndViewPosition, 0);
            Assert.Equal(0f, synchronizer.CursorPosition);
        }

        [Fact]
        public void SelectionReachesTheAudioWithItsSender()
        {
            var view = new object();
            AudioEventArgs args = null;
            synchronizer.AudioSelectionChanged += (s, e) => { Assert.Same(view, s); args = e; };

            synchronizer.SetSelection(view, 1000, 5000);
            // A start of -1 keeps the earlier start of 1000 and changes only the end, and the
            // audio's selection follows.
            synchronizer.SetSelection(view, -1, 7000);

            Assert.Equal(1000f, audio.SelectionStart);
            Assert.Equal(7000f, audio.SelectionEnd);
            Assert.Equal(1000f, args.SelectionStart);
            Assert.Equal(7000f, args.SelectionEnd);
        }

        [Fact]
        public void CursorMovesAnEmptySelectionSoPlaybackStartsThere()
        {
            // An empty selection at 300 moves to the new cursor position, so playback would start
            // there. The non-empty selection 100..200 below stays where it is.
            synchronizer.SetSelection(this, 300, 300);
            synchronizer.SetCursorPosition(this, 22050);
            Assert.Equal(22050f, audio.SelectionStart);
            Assert.Equal(22050f, audio.SelectionEnd);

            synchronizer.SetSelection(this, 100, 200);
            synchronizer.SetCursorPosition(this, 50000);
            Assert.Equal(100f, audio.SelectionStart);
            Assert.Equal(200f, audio.SelectionEnd);
        }

        [Fact]
        public void UndoIsPassedOnWithTheServerAsSenderSoRedoStays()
        {
            annotation.Layers.Add(new LayerObject { Name = "A" });
            // Each time IsModified is set after a change, an undo step follows, so Undo removes
            // layer B and Redo brings it back.
            annotation.IsModified = true;
            annotation.Layers.Add(new LayerObject { Name = "B" });
            annotation.IsModified = true;
            object sender = null;
            synchronizer.AnnotationModified += (s, e) => sender = s;

            synchronizer.Undo();
            Assert.Single(annotation.Layers);
            // The undo server, not the synchronizer, is the sender of the modification event.
            Assert.Same(synchronizer.UndoRedoServer, sender);

            synchronizer.Redo();
            Assert.Equal(2, annotation.Layers.Count);
        }

        [Fact]
        public void WindowTitleKeepsTheProductVersionWhereClickOnceIsMissing()
        {
            // The title ends with the product name and Application.ProductVersion.
            Assert.EndsWith(" | Annotation Pro " + Application.ProductVersion, dataServer.MainWindowTitleText);
        }
    }
}
