/*
 * Round-trips annotations through file formats from other tools and imports several formats that
 * have no writer here. Each test writes a file, either with an exporter or as literal text, passes
 * it to an Annotation import method with a sample rate, and checks layer names, labels and sample
 * positions. Times in seconds are turned into samples with the rate passed to each call. Some
 * tests run under pl-PL, whose decimal comma must not break numbers written with a dot.
 */
using System.IO;
using System.Linq;
using AnnotationPro.Logic;
using AnnotationPro.Logic.ImportExport.BVH;
using AnnotationPro.Logic.ImportExport.ELAN;
using AnnotationPro.Logic.ImportExport.XRA;
using Xunit;

namespace AnnotationPro.Tests
{
    public class LogicImportExportTests : LogicTestBase
    {
        /// <summary>
        /// Labels collects a layer's segment labels in order, for comparison with the expected
        /// arrays.
        /// </summary>
        private static string[] Labels(LayerObject layer) => layer.Segments.Select(s => s.Label).ToArray();

        [Fact]
        public void TextGridExportImportsBackWithPauseIntervals()
        {
            Annotation a = NewAnnotation(16000, ("Words", 1600, 3200, "a"), ("Words", 8000, 1600, "b"));
            // At 16000 Hz the words span 1600 to 4800 and 8000 to 9600. The import is expected to
            // add empty intervals before, between and after them, the last ending at 16000.
            a.ExportToTextGrid(PathOf("a.TextGrid"), false, 16000, 0);

            LayerObject layer = a.ImportLayersFromTextGrid(PathOf("a.TextGrid"), 16000).Single();
            Assert.Equal("Words", layer.Name);
            Assert.Equal(new[] { "", "a", "", "b", "" }, Labels(layer));
            // The third argument compares to one decimal place, allowing for rounding through
            // seconds.
            Assert.Equal(1600, layer.Segments[1].Start, 1);
            Assert.Equal(4800, layer.Segments[1].End, 1);
            Assert.Equal(16000, layer.Segments[4].End, 1);
            a.Close();
        }

        [Fact]
        public void XraExportImportsBackInADecimalCommaCulture()
        {
            InCulture("pl-PL", () =>
            {
                Annotation a = NewAnnotation(16000, ("Words", 8000, 4000, "hello"));
                new XraWriter(PathOf("a.xra"), a).Write();
                a.Close();

                // A fresh annotation is at 44100 Hz; the rate passed in is the one that counts.
                LayerObject layer = new Annotation().ImportLayersFromXRA(PathOf("a.xra"), 16000).Single();
                SegmentObject s = layer.Segments.Single();
                Assert.Equal(("Words", "hello"), (layer.Name, s.Label));
                // 8000 to 12,000 samples is 0.5 to 0.75 s at 16000 Hz, written and read with a
                // decimal comma culture in effect.
                Assert.Equal(8000, s.Start, 1);
                Assert.Equal(12000, s.End, 1);
            });
        }

        [Fact]
        public void EafExportImportsBack()
        {
            Annotation a = NewAnnotation(16000, ("Words", 8000, 4000, "hello"), ("Words", 12000, 800, "world"), ("Tones", 0, 160, "H*"));
            new ElanWriter(PathOf("a.eaf"), a).Write();
            a.Close();

            LayerCollection layers = a.ImportLayersFromEAF(PathOf("a.eaf"), 16000);
            // Layers come back in the order they were written, Words before Tones.
            Assert.Equal(new[] { "Words", "Tones" }, layers.Select(l => l.Name));
            Assert.Equal(new[] { "hello", "world" }, Labels(layers[0]));
            Assert.Equal((12000f, 12800f), (layers[0].Segments[1].Start, layers[0].Segments[1].End));
        }

        [Fact]
        public void BvhImportsJointPositionsPerFrame()
        {
            // In the third frame the root turns 90° about Z, which turns the chest's offset but
            // not the root's own position.
            Write("m.bvh", "HIERARCHY\nROOT Hip\n{\n OFFSET 0 0 0\n CHANNELS 6 Xposition Yposition Zposition Zrotation Xrotation Yrotation\n JOINT Chest\n {\n" +
                "  OFFSET 0 10 0\n  CHANNELS 3 Zrotation Xrotation Yrotation\n  End Site\n  {\n   OFFSET 0 5 0\n  }\n }\n}\n" +
                "MOTION\nFrames: 3\nFrame Time: 0.01\n1 2 3 0 0 0 0 0 0\n4 5 6 0 0 0 0 0 0\n4 5 6 90 0 0 0 0 0\n");
            // Only Chest is checked and positions are requested, so exactly one layer results.
            var options = new BvhImportOptions { CheckedJoints = { "Chest" }, ImportType = BvhImportType.Position };

            LayerObject layer = new Annotation().ImportLayersFromBVH(PathOf("m.bvh"), options, 1000).Single();
            Assert.Equal("ChestPositionXYZ", layer.Name);
            // Chest position is root position plus offset (0, 10, 0): (1, 2, 3) gives (1, 12, 3)
            // and (4, 5, 6) gives (4, 15, 6). In the third frame a 90° Z turn maps the offset to
            // (-10, 0, 0), giving (-6, 5, 6). Labels join F2-formatted values in the current
            // culture with semicolons.
            Assert.Equal(new[] { $"{1:F2};{12:F2};{3:F2}", $"{4:F2};{15:F2};{6:F2}", $"{-6:F2};{5:F2};{6:F2}" }, Labels(layer));
            // A frame time of 0.01 s at 1000 Hz is 10 samples, so the second frame starts at 10
            // and lasts 10.
            Assert.Equal((10f, 10f), (layer.Segments[1].Start, layer.Segments[1].Duration));
        }

        [Fact]
        public void TrsImportsOneSegmentPerSync()
        {
            Write("t.trs", "<?xml version=\"1.0\"?>\n<!DOCTYPE Trans SYSTEM \"trans-14.dtd\">\n<Trans><Episode><Section type=\"report\" startTime=\"0\" endTime=\"3.5\">\n" +
                "<Turn startTime=\"0\" endTime=\"3.5\">\n<Sync time=\"0\"/>\n<Sync time=\"0.5\"/>\nhello <Event desc=\"n\"/> world <Event desc=\"n\"/>\n<Sync time=\"1.5\"/>\nsecond\n</Turn>\n</Section></Episode></Trans>\n");

            LayerObject layer = new Annotation().ImportLayerFromTRS(PathOf("t.trs"), 1000);
            // The silent stretch between the first two Syncs is a segment of its own, and an event
            // tag in a line leaves the words around it.
            Assert.Equal(new[] { "", "hello world", "second" }, layer.Segments.Select(s => s.Label.Trim()));
            // Sync times in seconds become samples at 1000 Hz: 0, 0.5, 1.5 and the turn end 3.5
            // give 0–500, 500–1500 and 1500–3500.
            Assert.Equal(new[] { (0f, 500f), (500f, 1500f), (1500f, 3500f) }, layer.Segments.Select(s => (s.Start, s.End)));
        }

        [Fact]
        public void BlfImportsRowsUntilTheNextStart()
        {
            // Each row is a start followed by a label that may contain spaces; the layer is named
            // after the file, "b".
            Write("b.blf", "0 sil\n1600 a b\n3200 c\n");

            LayerObject layer = new Annotation().ImportLayerFromBLF(PathOf("b.blf"));
            Assert.Equal("b", layer.Name);
            Assert.Equal(new[] { "sil", "a b", "c" }, Labels(layer));
            // Each duration runs to the next row's start (1600 − 0, 3200 − 1600); the last row has
            // no next start and is expected to get 100.
            Assert.Equal(new[] { 1600f, 1600f, 100f }, layer.Segments.Select(s => s.Duration));
        }

        [Fact]
        public void PlainTextImportsOneSegmentPerLine()
        {
            var a = new Annotation();
            // A fresh annotation is at 44100 Hz: "ab" starts at 1000 and lasts 5292 (0.12 s), and
            // the next line starts one second, 44100 samples, after it ends.
            LayerObject layer = a.ImportLayerFromText(1000, "ab\r\ncde");
            Assert.Equal(new[] { "ab", "cde" }, Labels(layer));
            Assert.Equal((1000f, 5292f), (layer.Segments[0].Start, layer.Segments[0].Duration));
            Assert.Equal(1000 + 5292 + 44100, layer.Segments[1].Start);

            // With 500 passed, the two lines start at 0 and 500.
            Assert.Equal(new[] { 0f, 500f }, a.ImportLayerFromText(0, 500, "x\ny").Segments.Select(s => s.Start));
        }

        [Fact]
        public void TabLabelStartStopImportsSortedSegments()
        {
            // The rows are out of order and the numbers are formatted in the current culture; the
            // import sorts them, and 1.0 to 1.5 s at 16000 Hz is 16000 to 24000.
            Write("c.csv", $"b\t{1.0}\t{1.5}\na\t{0.5}\t{1.0}\n");

            LayerObject layer = new Annotation().ImportLayerFromCSVLabelStartStop(PathOf("c.csv"), 16000);
            Assert.Equal("c", layer.Name);
            Assert.Equal(new[] { "a", "b" }, Labels(layer));
            Assert.Equal((16000f, 24000f), (layer.Segments[1].Start, layer.Segments[1].End));
        }

        [Fact]
        public void PraatF0TableImportsAChartLayerInADecimalCommaCulture()
        {
            // The --undefined-- row yields no segment, so only two labels remain; 0.01 s to 0.02 s
            // at 1000 Hz is 10 to 20.
            Write("f0.txt", "Time_s   F0_Hz\n0.01   120.5\n0.02   --undefined--\n0.03   130\n");
            InCulture("pl-PL", () =>
            {
                LayerObject layer = new Annotation().ImportLayersFromPraatF0(PathOf("f0.txt"), 1000).Single();
                Assert.True(layer.ShowAsChart);
                Assert.Equal(new[] { "120.5", "130" }, Labels(layer));
                Assert.Equal((10f, 20f), (layer.Segments[0].Start, layer.Segments[0].End));
            });
        }

        [Fact]
        public void PraatFormantTableImportsFourChartLayers()
        {
            Write("fm.txt", "Time_s   F1_Hz   F2_Hz   F3_Hz   F4_Hz\n0.01   500   1500   2500   3500\n" +
                "0.02   510   --undefined--   2600   3600\n0.03   520   1520   2620   3620\n0.04   530   1530   2630   3630\n");

            // Each formant column becomes its own layer, and the undefined F2 value at 0.02 drops
            // only that one segment.
            LayerCollection layers = new Annotation().ImportLayersFromPraatFormants(PathOf("fm.txt"), 1000);
            Assert.Equal(new[] { "F1", "F2", "F3", "F4" }, layers.Select(l => l.Name));
            Assert.Equal(new[] { "500", "510", "520", "530" }, Labels(layers[0]));
            Assert.Equal(new[] { "1500", "1520", "1530" }, Labels(layers[1]));
            Assert.Equal((10f, 20f), (layers[3].Segments[0].Start, layers[3].Segments[0].End));
        }

        [Fact]
        public void CsvExportGoesNextToTheAnnotation()
        {
            Annotation a = NewAnnotation(16000, ("Words", 8000, 4000, "hello"));
            a.Layers[0].Segments[0].Parameter1 = "p";
            // FilePath decides where the CSV is written and supplies the name parts spk1 and read,
            // split at the underscore.
            a.FilePath = PathOf("spk1_read.ant");
            a.ExportToCSV(false);

            // At 16000 Hz, start 8000 is 500 ms and duration 4000 is 250 ms; Parameter1 "p"
            // follows the label.
            Assert.Equal("spk1_read.ant\tspk1\tread\t---\tWords\t8000\t500\t4000\t250\thello\tp\t\t",
                File.ReadAllLines(PathOf("spk1_read.csv")).Single());
            a.Close();
        }

        [Fact]
        public void ChartLayerExportsAsAWaveOfNormalisedValues()
        {
            // The values 100, 300 and 200 span 20 samples; the minimum 100 maps to -32767, the
            // maximum 300 to 32767 and the midpoint 200 to 0, each held for its segment's length.
            Annotation a = NewAnnotation(8000, ("F0", 0, 10, "100"), ("F0", 10, 5, "300"), ("F0", 15, 5, "200"));
            a.ExportChartLayerAsWAV(PathOf("f0.wav"), a.Layers[0]);
            a.Close();

            var audio = new Audio();
            Assert.True(audio.Open(PathOf("f0.wav")));
            Assert.Equal((8000, 1), (audio.Samplerate, audio.Channels));
            int[] expected = Enumerable.Repeat(-32767, 10).Concat(Enumerable.Repeat(32767, 5)).Concat(Enumerable.Repeat(0, 5)).ToArray();
            Assert.Equal(expected, Enumerable.Range(0, audio.SamplesCount).Select(i => audio.GetValue(i, 0)));
        }
    }
}
