/*
 * Checks the statistics calculations on small hand-built layers whose results can be worked out by
 * hand: parameter means for a chart, a linear regression over one pause-delimited group, a
 * duration spectrum, F0 of a synthetic tone, and agreement between two labellings. Each test
 * builds its own layers and analysis objects, so nothing is shared between tests.
 */
using System;
using System.IO;
using System.Linq;
using AnnotationPro.Logic;
using AnnotationPro.Statistics;
using AnnotationPro.Statistics.Consistency.Labelling;
using NAudio.Wave;
using Xunit;

namespace AnnotationPro.Tests
{
    public class StatisticsTests
    {
        [Fact]
        public void ParametersChartHoldsMeansOfChosenParameters()
        {
            var layer = new LayerObject();
            layer.Segments.Add(new SegmentObject(0, 100, "a") { Parameter1 = "1", Parameter2 = "4" });
            layer.Segments.Add(new SegmentObject(100, 100, "b") { Parameter1 = "2", Parameter2 = "6" });
            // "x" is not a number, so Parameter1's mean is (1 + 2) / 2 = 1.5, while Parameter2's
            // is (4 + 6 + 8) / 3 = 6.
            layer.Segments.Add(new SegmentObject(200, 100, "c") { Parameter1 = "x", Parameter2 = "8" });

            var charts = new Charts(1000);
            SegmentObject chart = charts.ParametersChart(layer, "Chart", true, true, false, true, false);

            Assert.Equal(1.5, double.Parse(chart.Parameter1));
            Assert.Equal(6, double.Parse(chart.Parameter2));
            Assert.Equal("", chart.Parameter3);
            // The chart spans from the first segment's start, 0, to the last segment's end, 200 +
            // 100 = 300.
            Assert.Equal((0f, 300f, "Chart"), (chart.Start, chart.End, chart.Name));
            Assert.Contains("NA", chart.RScript);
            // This second flag combination makes ParametersChart return null instead of a chart.
            Assert.Null(charts.ParametersChart(layer, "Chart", false, false, true, false, false));
        }

        [Fact]
        public void TimeGroupRegressionOfKnownDurations()
        {
            // At 1000 Hz, durations 0.1, 0.2, 0.3 s starting at 0, 0.1, 0.3 s, then a pause and a second group.
            var layer = new LayerObject();
            layer.Segments.Add(new SegmentObject(0, 100, "a"));
            layer.Segments.Add(new SegmentObject(100, 200, "b"));
            layer.Segments.Add(new SegmentObject(300, 300, "c"));
            layer.Segments.Add(new SegmentObject(1000, 100, "d"));
            // "d" starts at 1000, well after "c" ends at 600, so SplitByPauses gives two groups
            // and the first holds a, b and c.
            var groups = new Annotation { Samplerate = 1000 }.SplitByPauses(layer);

            SegmentObject result = new TimeGroupAnalysis().LinearRegression(groups[0], 1000);

            Assert.Equal(2, groups.Count);
            // Durations against start times: with x = 0, 0.1, 0.3 and y = 0.1, 0.2, 0.3, Sxy =
            // 0.03 and Sxx = 0.14 / 3, so the slope is 9/14 and the intercept is 0.2 - 9/14 *
            // 0.4/3 = 4/35.
            Assert.Equal(9.0 / 14, double.Parse(result.Parameter1), 6);
            Assert.Equal(4.0 / 35, double.Parse(result.Parameter2), 6);
            Assert.Equal(160.0 / 3, double.Parse(result.Parameter3), 6);
            // The result spans the group, from a's start, 0, to c's end, 600.
            Assert.Equal((0f, 600f), (result.Start, result.End));
            Assert.Equal(0.1, double.Parse(layer.Segments[2].Parameter3), 6);
        }

        [Fact]
        public void DurationSpectrumOf64AlternatingDurations()
        {
            var layer = new LayerObject();
            float start = 0;
            for (int i = 0; i < 64; i++)
            {
                // Durations alternate 100, 300, 100, ... samples, back to back, so the 64 segments
                // end at 32 * 400 = 12800.
                layer.Segments.Add(new SegmentObject(start, i % 2 == 0 ? 100 : 300, ""));
                start += i % 2 == 0 ? 100 : 300;
            }
            var group = new Annotation().SplitByCount(layer, 64).Single();

            SegmentObject spectrum = new DurationSpectrumAnalysis().CreateSpectrum(group, 1000);

            double[] magnitudes = spectrum.Parameter1.Split(' ').Select(double.Parse).ToArray();
            // 64 durations give 64 / 2 + 1 = 33 magnitudes. Bin 0 is the sum of the durations in
            // seconds, 32 * 0.1 + 32 * 0.3 = 12.8. Bin 32 is |32 * (0.1 - 0.3)| = 6.4. The
            // period-2 sequence leaves every bin in between at zero.
            Assert.Equal(33, magnitudes.Length);
            Assert.Equal(12.8, magnitudes[0], 6);
            Assert.Equal(6.4, magnitudes[32], 6);
            Assert.True(magnitudes.Skip(1).Take(31).All(m => m < 1e-9));
            Assert.Equal((0f, 12800f), (spectrum.Start, spectrum.End));
        }

        [Fact]
        public void F0OfA200HzTone()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            // Half a second (22050 samples) of a 200 Hz sine at amplitude 0.5, mono, 16-bit, 44100
            // Hz.
            using (var writer = new WaveFileWriter(path, new WaveFormat(44100, 16, 1)))
                for (int i = 0; i < 22050; i++)
                    writer.WriteSample((float)(0.5 * Math.Sin(2 * Math.PI * 200 * i / 44100)));
            var audio = new Audio();
            audio.Open(path);

            LayerObject layer = new FundamentalFrequencyEstimator(audio).Estimate(0, audio.SamplesCount - 1, 40, 10);
            File.Delete(path);

            Assert.True(layer.ShowAsChart);
            Assert.Equal(47, layer.Segments.Count);
            // Each estimate lies within 3 Hz of the tone's 200 Hz, and the labels hold the
            // estimates as numbers.
            Assert.All(layer.Segments, s => Assert.InRange(double.Parse(s.Label), 197, 203));
        }

        [Fact]
        public void KappaOfIdenticalAndUnrelatedLabellings()
        {
            // A fixed seed keeps both random labellings the same on every run.
            var random = new Random(1);
            LayerObject Labelling(int length)
            {
                var layer = new LayerObject();
                for (int t = 0; t < 100000; t += length)
                    layer.Segments.Add(new SegmentObject(t, length, random.Next(2) == 0 ? "a" : "b"));
                return layer;
            }
            LayerObject first = Labelling(100);

            // A labelling against its own copy agrees fully, giving 1. An independent labelling
            // with 70-sample segments agrees only by chance, which puts the result near 0.
            Assert.Equal(1.0, new LabellingConsistencyAnalysis(new LayerCollection { first, first.Copy(true) }).CalculateConsistency(), 9);
            Assert.InRange(new LabellingConsistencyAnalysis(new LayerCollection { first, Labelling(70) }).CalculateConsistency(), -0.1, 0.1);
        }
    }
}
