using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class DurationSpectrumAnalysis
    {
        public SegmentObject CreateSpectrum(SegmentCollection segments, int samplerate)
        {
            throw new NotImplementedException();
        }
    }
}
