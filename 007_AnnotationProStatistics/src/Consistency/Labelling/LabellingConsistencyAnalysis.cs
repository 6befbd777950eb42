using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics.Consistency.Labelling
{
    public class LabellingConsistencyAnalysis
    {
        public LabellingConsistencyAnalysis(LayerCollection layers) { throw new NotImplementedException(); }

        public double CalculateConsistency()
        {
            throw new NotImplementedException();
        }
    }
}
