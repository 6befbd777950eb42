using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class Charts
    {
        public Charts(int samplerate) { throw new NotImplementedException(); }

        public SegmentObject ParametersChart(LayerObject layer, string chartName, bool isParameter1, bool isParameter2, bool isParameter3, bool showPointLabels, bool usePositionInsteadOfTimestamp)
        {
            throw new NotImplementedException();
        }
    }
}
