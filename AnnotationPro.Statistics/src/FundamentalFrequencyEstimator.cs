using System;
using System.Collections.Generic;
using AnnotationPro.Linguistics.FundamentalFrequency;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    /// <summary>
    /// F0 track of the first channel as a chart layer, like an imported Praat F0 layer.
    /// </summary>
    public class FundamentalFrequencyEstimator
    {
        private readonly Audio audio;

        public FundamentalFrequencyEstimator(Audio audio) { this.audio = audio; }

        /// <summary>
        /// One segment per full analysis window, one step long and centred on the window, labelled
        /// with the F0 in Hz; unvoiced windows keep the estimator's -1. Windows cut short by the
        /// end of the audio are left out.
        /// </summary>
        public LayerObject Estimate(int fromSample, int toSample, int windowMs, int stepMs)
        {
            var layer = new LayerObject();
            layer.Name = "F0";
            layer.ShowAsChart = true;
            layer.ChartMaximum = 700;
            layer.ShowBoundaries = false;

            // The same truncation as Wave.GetWindows.
            int windowSize = (int)((double)windowMs / 1000 * audio.Samplerate);
            int step = (int)((double)stepMs / 1000 * audio.Samplerate);
            var estimator = new ProbabilisticYinEstimator(audio.Samplerate);

            List<double[]> windows = audio.GetWindows(fromSample, toSample, 0, windowMs, stepMs, false);
            for (int i = 0; i < windows.Count && windows[i].Length == windowSize; i++)
            {
                double f0 = estimator.Estimate(windows[i]);
                layer.Segments.Add(new SegmentObject(fromSample + i * step + (windowSize - step) / 2f, step, f0.ToString()));
            }
            return layer;
        }
    }
}
