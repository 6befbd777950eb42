using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AnnotationPro.Logic;
using AnnotationPro.Shared;

namespace AnnotationPro.Statistics
{
    /// <summary>
    /// Chart segments: a segment spanning the charted segments, named after the chart, whose
    /// Parameter1..3 hold the means of the chosen parameters and whose RScript draws them into the
    /// R Plots folder.
    /// </summary>
    public class Charts
    {
        private readonly int samplerate;

        public Charts(int samplerate) { this.samplerate = samplerate; }

        /// <summary>
        /// Parameters that are not numbers are left out of the means and drawn as NA. Returns null
        /// when no parameter is chosen or none of the chosen ones holds a number.
        /// </summary>
        public SegmentObject ParametersChart(LayerObject layer, string chartName, bool isParameter1, bool isParameter2, bool isParameter3, bool showPointLabels, bool usePositionInsteadOfTimestamp)
        {
            var chosen = new List<Func<SegmentObject, string>>();
            if (isParameter1) chosen.Add(s => s.Parameter1);
            if (isParameter2) chosen.Add(s => s.Parameter2);
            if (isParameter3) chosen.Add(s => s.Parameter3);

            var columns = chosen.Select(p => layer.Segments.Select(s => double.TryParse(p(s), out double v) ? v : double.NaN).ToList()).ToList();
            if (!columns.Any(c => c.Any(v => !double.IsNaN(v)))) return null;

            var segment = new SegmentObject();
            segment.Start = layer.Segments.MostLeftSegment.Start;
            segment.End = layer.Segments.MostRightSegment.End;
            segment.Name = chartName;

            var means = columns.Select(c => c.Where(v => !double.IsNaN(v)).DefaultIfEmpty(double.NaN).Average()).ToList();
            int i = 0;
            if (isParameter1) segment.Parameter1 = means[i++].ToString();
            if (isParameter2) segment.Parameter2 = means[i++].ToString();
            if (isParameter3) segment.Parameter3 = means[i++].ToString();

            var x = usePositionInsteadOfTimestamp
                ? layer.Segments.Select((s, n) => (double)(n + 1))
                : layer.Segments.Select(s => (double)s.Start / samplerate);
            string plotPath = Path.Combine(Utils.RPlotsPath, Utils.RemoveFileNameIllegalChars(chartName) + ".png").Replace('\\', '/');
            segment.RScript =
                "x <- " + RVector(x) + "\n" +
                "y <- cbind(" + string.Join(", ", columns.Select(RVector)) + ")\n" +
                "png(" + RString(plotPath) + ")\n" +
                "matplot(x, y, type = \"b\", pch = 1, main = " + RString(chartName) + ", xlab = " + RString(usePositionInsteadOfTimestamp ? "Position" : "Time (s)") + ", ylab = \"\")\n" +
                (showPointLabels ? "text(rep(x, ncol(y)), y, rep(c(" + string.Join(", ", layer.Segments.Select(s => RString(s.Label))) + "), ncol(y)), pos = 3)\n" : "") +
                "dev.off()\n";
            return segment;
        }

        private static string RVector(IEnumerable<double> values)
        {
            return "c(" + string.Join(", ", values.Select(v => double.IsNaN(v) ? "NA" : v.ToString("R", CultureInfo.InvariantCulture))) + ")";
        }

        private static string RString(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
