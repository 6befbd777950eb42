using System;
using System.Collections.Generic;
using System.Linq;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics.Consistency.Labelling
{
    /// <summary>
    /// Cohen's kappa of the labels of two layers, compared over time: the span from the first
    /// start to the last end of both layers is cut at every segment boundary, each piece is one
    /// item weighted by its length, and time outside any segment counts as the empty label.
    /// </summary>
    public class LabellingConsistencyAnalysis
    {
        private readonly LayerCollection layers;

        public LabellingConsistencyAnalysis(LayerCollection layers) { this.layers = layers; }

        public double CalculateConsistency()
        {
            SegmentCollection first = layers[0].Segments, second = layers[1].Segments;
            var bounds = first.Concat(second).SelectMany(s => new[] { s.Start, s.End }).Distinct().OrderBy(t => t).ToList();

            var pairs = new List<(string First, string Second, double Weight)>();
            for (int i = 0; i + 1 < bounds.Count; i++)
            {
                float middle = (bounds[i] + bounds[i + 1]) / 2;
                pairs.Add((LabelAt(first, middle), LabelAt(second, middle), bounds[i + 1] - bounds[i]));
            }

            double total = pairs.Sum(p => p.Weight);
            double observed = pairs.Where(p => p.First == p.Second).Sum(p => p.Weight) / total;
            double expected = pairs.Select(p => p.First).Distinct().Sum(label =>
                pairs.Where(p => p.First == label).Sum(p => p.Weight) / total *
                pairs.Where(p => p.Second == label).Sum(p => p.Weight) / total);
            return (observed - expected) / (1 - expected);
        }

        private static string LabelAt(SegmentCollection segments, float time)
        {
            var segment = segments.FirstOrDefault(s => s.Start <= time && time < s.End);
            return segment == null ? string.Empty : segment.Label;
        }
    }
}
