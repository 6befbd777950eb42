/*
 * Provides shared test scaffolding in LogicTestBase and round-trip tests for the application's own
 * file formats. xUnit creates a new class instance for each test, so every test gets a fresh
 * GUID-named folder that Dispose deletes afterwards. The base class also offers makers for text
 * files, canonical WAVs, sine tones, temporary cultures and in-memory annotations. LogicFileTests
 * covers .ant archives, plain .antx XML, sub-annotations, workspaces and session logs. Each of
 * those tests builds objects, saves them into the folder, closes them, reopens the file in a new
 * instance and compares fields.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AnnotationPro.Logic;
using Xunit;

namespace AnnotationPro.Tests
{
    /// <summary>Temporary folder per test and small file makers shared by the Logic tests.</summary>
    public abstract class LogicTestBase : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test's folder apart from those of other tests running at the same
        /// time.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "ap-logic-" + Guid.NewGuid());

        protected LogicTestBase() => Directory.CreateDirectory(dir);

        /// <summary>
        /// The recursive delete also removes subfolders and files that a test created inside the
        /// folder.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        protected string PathOf(string name) => Path.Combine(dir, name);

        protected string Write(string name, string text)
        {
            // WriteAllText replaces any existing file of the same name.
            File.WriteAllText(PathOf(name), text);
            return PathOf(name);
        }

        /// <summary>Canonical 44-byte-header 16-bit PCM WAV of interleaved samples.</summary>
        protected string WriteWav(string name, int rate, int channels, short[] samples)
        {
            using (var w = new BinaryWriter(File.Create(PathOf(name))))
            {
                // The RIFF size is 36 plus the data bytes: 4 for "WAVE", 24 for the fmt chunk and
                // 8 for the data header. For example, 8 samples give 36 + 16 = 52.
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples.Length * 2); w.Write("WAVEfmt ".ToCharArray());
                // A format chunk of 16 bytes with format tag 1 declares uncompressed PCM.
                w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate);
                // The byte rate is rate × channels × 2, for example 32,000 for 8000 Hz stereo, and
                // the block align is 4 bytes per stereo frame.
                w.Write(rate * channels * 2); w.Write((short)(channels * 2)); w.Write((short)16);
                // The data length is in bytes; samples are then written interleaved and
                // little-endian, as BinaryWriter writes a short.
                w.Write("data".ToCharArray()); w.Write(samples.Length * 2);
                foreach (short s in samples) w.Write(s);
            }
            return PathOf(name);
        }

        protected static short[] Tone(int rate, double seconds, double hz, double from, double to, double amplitude)
            => Enumerable.Range(0, (int)(rate * seconds)).Select(i => i >= from * rate && i < to * rate
                ? (short)(amplitude * Math.Sin(2 * Math.PI * hz * i / rate)) : (short)0).ToArray();

        protected static void InCulture(string name, Action action)
        {
            // The finally block restores the old culture even when an assertion inside the action
            // throws, so later tests on the same thread do not run under the borrowed culture.
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        protected static Annotation NewAnnotation(int samplerate, params (string layer, float start, float duration, string label)[] segments)
        {
            var a = new Annotation();
            // New runs before Samplerate is set, so the chosen rate is not replaced by New's own
            // setup.
            a.New();
            a.Samplerate = samplerate;
            foreach (var s in segments)
            {
                // Segments are grouped into layers by name, and each layer is added once, in the
                // order its name first appears.
                LayerObject layer = a.Layers.FirstOrDefault(l => l.Name == s.layer);
                if (layer == null)
                    a.Layers.Add(layer = new LayerObject { Name = s.layer });
                // The tuple's third value is a duration, not an end; for example, start 10 with
                // duration 20 ends at 30.
                layer.Segments.Add(new SegmentObject(s.start, s.duration, s.label));
            }
            return a;
        }
    }

    public class LogicFileTests : LogicTestBase
    {
        [Fact]
        public void AntKeepsLayersSegmentsEmbeddedAudioVideoAndConfiguration()
        {
            string wav = WriteWav("voice.wav", 16000, 1, new short[] { 1, 2, 3 });
            // Both segments go into one Words layer; only the first is later linked to the video.
            Annotation a = NewAnnotation(16000, ("Words", 100, 250.5f, "hello"), ("Words", 400, 10, "no video"));
            a.Author = "Ann";
            a.ProjectTitle = "Corpus";
            a.Configuration.Add(new ConfigurationObject("Custom", "x"));
            // Passing false embeds the audio, which the reopened file confirms with External being
            // false.
            a.InsertAudioFile(wav, false);
            a.InsertVideoFile(PathOf("clip.avi"), 12.5);
            SegmentObject s = a.Layers[0].Segments[0];
            s.Feature = "noun";
            s.Language = "pl";
            s.IdVideoFile = a.VideoFiles[0].Id;
            s.VideoOffset = 7;
            string ant = PathOf("a.ant");
            // The annotation is saved and closed before a separate instance reopens the file, so
            // nothing can carry over in memory.
            Assert.True(a.Save(ant));
            a.Close();

            var b = new Annotation();
            Assert.True(b.Open(ant));
            Assert.Equal(16000, b.Samplerate);
            Assert.Equal("Ann", b.Author);
            Assert.Equal("Corpus", b.ProjectTitle);
            Assert.Equal("x", b.Configuration.ByKey("Custom").Value);
            Assert.False(b.AudioFiles[0].External);
            // Embedded audio is unpacked to a path whose bytes equal the original WAV.
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(b.AudioFileToPath(b.AudioFiles[0])));
            Assert.Equal(("clip.avi", 12.5), (b.VideoFiles[0].Name, b.VideoFiles[0].Duration));
            SegmentObject r = b.Layers.Single(l => l.Name == "Words").Segments[0];
            Assert.Equal(("hello", 100f, 250.5f, "noun", "pl"), (r.Label, r.Start, r.Duration, r.Feature, r.Language));
            Assert.Equal((b.VideoFiles[0].Id, 7), (r.IdVideoFile, r.VideoOffset));
            // A segment that was never linked to a video reads back with Guid.Empty.
            Assert.Equal(Guid.Empty, b.Layers[0].Segments[1].IdVideoFile);
            // Any other extension is written and read as an .ant archive.
            Assert.True(b.Save(PathOf("a.dat")));
            b.Close();
            var c = new Annotation();
            // The .dat file opens like an .ant and keeps the first label.
            Assert.True(c.Open(PathOf("a.dat")));
            Assert.Equal("hello", c.Layers[0].Segments[0].Label);
            c.Close();
        }

        [Fact]
        public void SubAnnotationHoldsTheRangeClippedAndLeavesTheAnnotationsAudioAsItWas()
        {
            string wav = WriteWav("voice.wav", 16000, 1, new short[] { 1 });
            Annotation a = NewAnnotation(16000, ("Words", 100, 200, "a"), ("Words", 300, 400, "b"));
            a.Author = "Ann";
            // This audio is kept external, so the sub-annotation can refer to the same WAV.
            a.InsertAudioFile(wav, true);
            a.InsertVideoFile(PathOf("clip.avi"), 1);
            a.Layers[0].Segments[0].IdVideoFile = a.VideoFiles[0].Id;

            // The range 200 to 1000 clips the first segment (100 to 300) to 200 to 300 and the
            // second (300 to 700) to itself. Both are then shifted by -200, giving 0 to 100 and
            // 100 to 500.
            a.SaveSubAnnotation(PathOf("s.ant"), 200, 1000, true);
            // Writing the sub-annotation must leave the source annotation's audio path unchanged.
            Assert.Equal(wav, a.AudioFileToPath(a.AudioFiles[0]));
            a.Close();

            var s = new Annotation();
            Assert.True(s.Open(PathOf("s.ant")));
            Assert.Equal(new[] { (0f, 100f), (100f, 500f) }, s.Layers[0].Segments.Select(x => (x.Start, x.End)));
            // The first segment's video link does not carry into the sub-annotation.
            Assert.Equal(Guid.Empty, s.Layers[0].Segments[0].IdVideoFile);
            Assert.Equal(wav, s.AudioFileToPath(s.AudioFiles[0]));
            Assert.Equal("Ann", s.Author);
            s.Close();
        }

        [Fact]
        public void AntxKeepsEveryLayerAndSegmentColumnAndExternalAudio()
        {
            string wav = WriteWav("voice.wav", 16000, 1, new short[] { 1, 2, 3 });
            var a = new Annotation();
            a.New();
            a.InsertAudioFile(wav, true);
            a.InsertVideoFile(PathOf("clip.avi"), 3);
            // Every layer and segment column gets a non-default value, so a column dropped on save
            // or load changes the compared XML.
            var layer = new LayerObject
            {
                Name = "L", ForeColor = Color.Red, BackColor = Color.Blue, IsSelected = true, Height = 90,
                CoordinateControlStyle = 2, IsLocked = true, IsClosed = true, ShowOnSpectrogram = true, ShowAsChart = true,
                ChartMinimum = -3.5, ChartMaximum = 7.5, ShowBoundaries = false, IncludeInFrequency = true,
                Parameter1Name = "a", Parameter2Name = "b", Parameter3Name = "c", IsVisible = false, FontSize = 13, VideoPlayerIndex = 2,
            };
            layer.Segments.Add(new SegmentObject(10, 20, "x")
            {
                ForeColor = Color.Green, BackColor = Color.Yellow, BorderColor = Color.Red, IsSelected = true, Feature = "f",
                Language = "pl", Group = "g", Name = "n", Parameter1 = "1", Parameter2 = "2", Parameter3 = "3", IsMarker = true,
                Marker = "m", RScript = "r", IdVideoFile = a.VideoFiles[0].Id, VideoOffset = 5,
            });
            a.Layers.Add(layer);
            string first = PathOf("a.antx"), second = PathOf("b.antx");
            Assert.True(a.Save(first));
            a.Close();

            var b = new Annotation();
            Assert.True(b.Open(first));
            // Opening an .antx file sets IsPlainXmlFormat.
            Assert.True(b.IsPlainXmlFormat);
            // The external audio path must resolve to a file that still exists.
            Assert.True(File.Exists(b.AudioFileToPath(b.AudioFiles[0])));
            Assert.True(b.Save(second));
            b.Close();
            // Everything but the configuration (which holds the save time) is written back unchanged.
            Func<string, string> body = f => string.Concat(XDocument.Load(f).Root.Elements().Where(e => e.Name.LocalName != "Configuration"));
            // The body joins all remaining top-level elements in document order, so both the order
            // of rows and their content are compared.
            Assert.Equal(body(first), body(second));
            Assert.Contains("<Feature>f</Feature>", body(second));
        }

        [Fact]
        public void AnnotationWrittenBeforeNewerColumnsOpensWithDefaults()
        {
            Guid layerId = Guid.NewGuid();
            // The hand-made file has only some columns and declares FileVersion 3, so every other
            // column must come from defaults.
            string antx = Write("old.antx", "<AnnotationSystemDataSet xmlns=\"http://tempuri.org/AnnotationSystemDataSet.xsd\">" +
                "<Configuration><Key>FileVersion</Key><Value>3</Value></Configuration>" +
                "<Configuration><Key>Samplerate</Key><Value>22050</Value></Configuration>" +
                $"<Layer><Id>{layerId}</Id><Name>Old</Name></Layer>" +
                $"<Segment><Id>{Guid.NewGuid()}</Id><IdLayer>{layerId}</IdLayer><Label>w</Label><Start>10</Start><Duration>20</Duration></Segment>" +
                "</AnnotationSystemDataSet>");

            var a = new Annotation();
            Assert.True(a.Open(antx));
            LayerObject layer = a.Layers.Single();
            // Missing layer columns default to visible, font size 10 and height 70, while the rate
            // comes from the Samplerate configuration row.
            Assert.Equal((22050, "Old", true, 10, 70), (a.Samplerate, layer.Name, layer.IsVisible, layer.FontSize, layer.Height));
            SegmentObject s = layer.Segments.Single();
            // The end is 10 + 20 = 30; a missing Marker reads as an empty string, not null.
            Assert.Equal(("w", 10f, 30f, Guid.Empty, ""), (s.Label, s.Start, s.End, s.IdVideoFile, s.Marker));
            a.Close();
        }

        [Fact]
        public void EmbeddedAudioLinksToItsFileBesideTheAnnotation()
        {
            var a = new Annotation();
            a.New();
            // The annotation is saved first so it has a file path before audio is embedded.
            a.Save(PathOf("a.ant"));
            AudioFileObject audioFile = a.InsertAudioFile(WriteWav("voice.wav", 8000, 1, new short[] { 1 }), false);
            // Embedding copies the audio to a real file that AudioFileToPath can name.
            string embedded = a.AudioFileToPath(audioFile);
            Assert.True(File.Exists(embedded));

            // The file name is kept relative to the annotation, not to the working directory.
            a.AudioEmbedToExternal(audioFile);
            Assert.True(audioFile.External);
            // Turning embedded audio external deletes the embedded copy.
            Assert.False(File.Exists(embedded));
            a.Close();
        }

        [Fact]
        public void WorkspaceKeepsGroupsAndItems()
        {
            // FilePath is set before AddFile, so item names can be kept relative to the
            // workspace's folder.
            var ws = new WorkspaceItemCollection { FilePath = PathOf("w.antw") };
            var group = new WorkspaceGroupObject { Text = "Speakers" };
            ws.Groups.Add(group);
            WorkspaceItemObject item = ws.AddFile(PathOf(Path.Combine("sub", "a.ant")));
            item.IdGroup = group.Id;
            item.OpenCount = 3;
            item.EditCount = 2;
            item.ListenCount = 1;
            item.Accepted = true;
            Assert.True(ws.Save());

            var loaded = new WorkspaceItemCollection();
            Assert.True(loaded.Open(PathOf("w.antw")));
            Assert.Equal("Speakers", loaded.Groups.GetById(group.Id).Text);
            WorkspaceItemObject r = loaded.Single();
            // Name stays relative to the workspace, while FilePath comes back as the full path
            // under it.
            Assert.Equal(Path.Combine("sub", "a.ant"), r.Name);
            Assert.Equal(PathOf(Path.Combine("sub", "a.ant")), r.FilePath);
            Assert.Equal((group.Id, 3, 2, 1, true), (r.IdGroup, r.OpenCount, r.EditCount, r.ListenCount, r.Accepted));

            // A new workspace has no file yet, so its Save asks for one instead of overwriting w.antw.
            Assert.True(loaded.New());
            // After New, FilePath is the empty string.
            Assert.Equal(string.Empty, loaded.FilePath);
        }

        [Fact]
        public void SessionEventsKeepTheirFieldsAndDate()
        {
            // The date carries seconds and is compared exactly, so the saved form must keep them.
            var date = new DateTime(2020, 5, 6, 7, 8, 9);
            var events = new SessionEventCollection
            {
                new SessionEventObject { Name = "Open", Date = date, Param1 = "a.ant", Param2 = "2", Param3 = "3", Description = "d" },
            };
            Assert.True(events.Save(PathOf("s.antses")));

            var loaded = new SessionEventCollection();
            // The return value of Open is not checked here; the lookup below fails if loading did
            // not work.
            loaded.Open(PathOf("s.antses"));
            // Looking up by the original Id shows that Ids survive the save.
            SessionEventObject e = loaded.GetById(events[0].Id);
            Assert.Equal(("Open", date, "a.ant", "2", "3", "d"), (e.Name, e.Date, e.Param1, e.Param2, e.Param3, e.Description));
        }
    }
}
