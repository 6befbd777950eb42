/*
 * Declares one method that maps an array of samples to a single number.
 */
namespace AnnotationPro.Linguistics.FundamentalFrequency
{
    public interface IFrequencyEstimator
    {
        double Estimate(double[] values);
    }
}
