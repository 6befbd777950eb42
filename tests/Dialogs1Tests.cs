using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using Xunit;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The editor's dialogs driven through their own controls, with a real editor in a form holding
    /// a new annotation and new audio, as FormApp starts it.
    /// </summary>
    public class Dialogs1Tests : LogicTestBase, IDisposable
    {
        private readonly Form host = new Form { Width = 1000, Height = 700 };
        private readonly AnnotationEditor editor = new AnnotationEditor { Dock = DockStyle.Fill };

        public Dialogs1Tests()
        {
            host.Controls.Add(editor);
            host.Show();
            Assert.True(editor.NewAnnotation());
            Assert.True(editor.NewAudio());
            Application.DoEvents();
        }

        public new void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            base.Dispose();
        }

        private LayerObject AddLayer(string name, params (float start, float duration, string label)[] segments)
        {
            var layer = new LayerObject { Name = name };
            foreach (var s in segments)
                layer.Segments.Add(new SegmentObject(s.start, s.duration, s.label));
            editor.AnnotationLayers.AddNewLayer(layer);
            return layer;
        }

        private static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single(f => f.Visible);

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Runs the job; the modal dialog it opens is driven from a timer and closed with OK.</summary>
        private static void WithDialog<T>(Action job, Action<T> drive) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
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
    }
}
