using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Statistics
{
    public class FundamentalFrequencyEstimator
    {
        public FundamentalFrequencyEstimator(Audio audio) { throw new NotImplementedException(); }

        public LayerObject Estimate(int fromSample, int toSample, int windowMs, int stepMs)
        {
            throw new NotImplementedException();
        }
    }
}
