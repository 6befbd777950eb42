using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class TimeGroupAnalysis
    {
        public SegmentObject LinearRegression(SegmentCollection segments, int samplerate)
        {
            throw new NotImplementedException();
        }
    }
}
