using System;
using System.Linq;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class TimeGroupAnalysis
    {
        /// <summary>
        /// Fills each segment of the group with Timestamp (Start in s), Duration (s) and Δ Duration
        /// (s, change from the previous segment; empty for the first), and returns a segment
        /// spanning the group with the least-squares Slope and Intercept of duration over
        /// timestamp and the nPVI of the durations. With one segment these are NaN.
        /// </summary>
        public SegmentObject LinearRegression(SegmentCollection segments, int samplerate)
        {
            double[] x = segments.Select(s => (double)s.Start / samplerate).ToArray();
            double[] y = segments.Select(s => (double)s.Duration / samplerate).ToArray();
            int n = x.Length;

            for (int i = 0; i < n; i++)
            {
                segments[i].Parameter1 = x[i].ToString();
                segments[i].Parameter2 = y[i].ToString();
                segments[i].Parameter3 = i == 0 ? string.Empty : (y[i] - y[i - 1]).ToString();
            }

            double meanX = x.Average(), meanY = y.Average();
            double slope = Enumerable.Range(0, n).Sum(i => (x[i] - meanX) * (y[i] - meanY)) / x.Sum(v => (v - meanX) * (v - meanX));
            double intercept = meanY - slope * meanX;
            // nPVI = 100 / (n - 1) * sum |d(k) - d(k+1)| / ((d(k) + d(k+1)) / 2)
            double npvi = 100.0 / (n - 1) * Enumerable.Range(0, n - 1).Sum(i => Math.Abs(y[i] - y[i + 1]) / ((y[i] + y[i + 1]) / 2));

            var result = new SegmentObject();
            result.Start = segments.MostLeftSegment.Start;
            result.End = segments.MostRightSegment.End;
            result.Parameter1 = slope.ToString();
            result.Parameter2 = intercept.ToString();
            result.Parameter3 = npvi.ToString();
            return result;
        }
    }
}
