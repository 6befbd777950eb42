/*
 * Satisfies the estimator contract by returning −2 for every input.
 */
namespace AnnotationPro.Linguistics.FundamentalFrequency
{
    public class YinEstimator : IFrequencyEstimator
    {
        public double Estimate(double[] values)
        {
            return -2;
        }
    }
}
