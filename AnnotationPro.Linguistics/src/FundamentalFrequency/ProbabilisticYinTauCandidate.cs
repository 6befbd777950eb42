/*
 * Holds one lag's accumulated votes: the thresholds that chose it, each vote's weight, their sum,
 * whether any vote was pitched, and the hertz value the estimator assigns later.
 */
using System.Collections.Generic;

namespace AnnotationPro.Linguistics.FundamentalFrequency
{
    class ProbabilisticYinTauCandidate
    {
        public double TauValue { get; set; }

        public double ValueInHertz { get; set; }

        public IList<double> Thresholds { get; set; }

        public IList<double> ValuesToAdd {  get; set; }

        public double ProbabilitiesSum { get; set; }

        public bool IsPitched {  get; set; }

        public ProbabilisticYinTauCandidate(int tauValue)
        {
            TauValue = tauValue;
            Thresholds = new List<double>();
            ValuesToAdd = new List<double>();
            ProbabilitiesSum = 0.0;
            IsPitched = false;
        }
    }
}
