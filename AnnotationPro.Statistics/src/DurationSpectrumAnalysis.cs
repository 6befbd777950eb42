using System;
using System.Linq;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class DurationSpectrumAnalysis
    {
        /// <summary>
        /// Returns a segment spanning the group whose Parameter1 holds the magnitude spectrum of the
        /// segments' durations in seconds (DFT bins 0..N/2, separated by spaces).
        /// </summary>
        public SegmentObject CreateSpectrum(SegmentCollection segments, int samplerate)
        {
            double[] durations = segments.Select(s => (double)s.Duration / samplerate).ToArray();
            int n = durations.Length;

            var magnitudes = Enumerable.Range(0, n / 2 + 1).Select(k =>
            {
                double re = 0, im = 0;
                for (int t = 0; t < n; t++)
                {
                    re += durations[t] * Math.Cos(2 * Math.PI * k * t / n);
                    im -= durations[t] * Math.Sin(2 * Math.PI * k * t / n);
                }
                return Math.Sqrt(re * re + im * im);
            });

            var result = new SegmentObject();
            result.Start = segments.MostLeftSegment.Start;
            result.End = segments.MostRightSegment.End;
            result.Parameter1 = string.Join(" ", magnitudes);
            return result;
        }
    }
}
