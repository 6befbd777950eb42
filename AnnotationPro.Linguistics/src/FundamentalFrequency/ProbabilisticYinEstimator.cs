/*
 * Estimates one fundamental frequency from a block of samples. Estimate builds a
 * squared-difference function over half the block and normalises it by its running mean. It then
 * scans that function once per threshold, from MinThreshold to MaxThreshold. Each scan votes for
 * one lag, weighted by a beta density of the threshold, into the candidates dictionary, which is
 * cleared at the start of every call. Each voted lag is refined and converted to hertz, or −1 when
 * unpitched, and the one with the largest vote sum is returned.
 */
using System;
using System.Collections.Generic;

namespace AnnotationPro.Linguistics.FundamentalFrequency
{
    public class ProbabilisticYinEstimator : IFrequencyEstimator
    {
        /// <summary>
        /// Scales votes from scans where no lag fell below the threshold, so they count one
        /// hundredth of a pitched vote.
        /// </summary>
        private static readonly double P_ALPHA = 0.01f;
        /// <summary>
        /// With a = 1 and b = 18 a threshold t weighs 18·(1 − t)^17, so low thresholds dominate.
        /// </summary>
        private static readonly double BETA_DISTRIBUTION_A = 1d;
        private static readonly double BETA_DISTRIBUTION_B = 18d;

        public double Samplerate { get; set; }
        public double MinThreshold { get; set; }
        public double MaxThreshold { get; set; }
        public double StepThreshold { get; set; }

        private BetaDistribution betaDistribution = new BetaDistribution();

        private Dictionary<int, ProbabilisticYinTauCandidate> candidates =
                    new Dictionary<int, ProbabilisticYinTauCandidate>();

        public ProbabilisticYinEstimator(double samplerate)
        {
            Samplerate = samplerate;
            MinThreshold = 0.01;
            MaxThreshold = 0.2;
            StepThreshold = 0.005;
        }

        /// <summary>
        /// Scanned lags run from 2 to values.Length/2 − 1. At 16000 Hz, a 1024-sample block
        /// therefore covers roughly 31 Hz to 8000 Hz, and fewer than six samples leave no lag to
        /// scan.
        /// </summary>
        public double Estimate(double[] values)
        {
            candidates.Clear();

            double[] differenceFunctionVals = DifferenceFunction(values);
            double[] cumulativeMeanNormedDifferenceFunctionVals =
                CumulativeMeanNormalizedDifferenceFunction(differenceFunctionVals);
            for (double threshold = MinThreshold; threshold <= MaxThreshold; threshold += StepThreshold)
            {
                ProbabilisticThreshold(cumulativeMeanNormedDifferenceFunctionVals, threshold);
            }

            // Any exception from interpolation, such as an out-of-range index, marks the candidate
            // −1 instead of escaping.
            foreach (int tau in candidates.Keys)
            {
                try
                {

                    double tauWithParabola = ParabolicInterpolation(cumulativeMeanNormedDifferenceFunctionVals, tau);
                    if (candidates[tau].IsPitched)
                    {
                        // Example: at 16000 Hz a refined lag of 100.5 gives about 159.2 Hz.
                        candidates[tau].ValueInHertz = Samplerate / tauWithParabola;
                    }
                    else
                    {
                        candidates[tau].ValueInHertz = -1d;
                    }
                }
                catch (Exception)
                {
                    candidates[tau].ValueInHertz = -1d;
                }
            }

            return GetMostProbableCandidate();
        }

        /// <summary>
        /// The comparison is strict, so a tie keeps the first candidate enumerated, and an
        /// unpitched winner yields −1.
        /// </summary>
        private double GetMostProbableCandidate()
        {
            double maxProbabilitySum = 0d;
            int tauWithMaxProbabilitySum = -1;
            foreach (int tau in candidates.Keys)
            {
                ProbabilisticYinTauCandidate candidate = candidates[tau];
                if (candidate.ProbabilitiesSum > maxProbabilitySum)
                {
                    maxProbabilitySum = candidate.ProbabilitiesSum;
                    tauWithMaxProbabilitySum = tau;
                }
            }
            return candidates[tauWithMaxProbabilitySum].ValueInHertz;
        }

        /// <summary>
        /// Moves to the vertex of the parabola through tau and its neighbours; at an array end it
        /// only moves to the lower neighbour. Example: 0.3, 0.1, 0.2 give tau + 0.167.
        /// </summary>
        private double ParabolicInterpolation(double[] values, int tau)
        {
            double betterTau;

            int leftTau = tau < 1 ? tau : tau - 1;
            int rightTau = tau + 1 < values.Length ? tau + 1 : tau;

            if (leftTau == tau)
            {
                betterTau = values[tau] <= values[rightTau] ? tau : rightTau;
            }
            else if (rightTau == tau)
            {
                betterTau = values[tau] <= values[leftTau] ? tau : leftTau;
            }
            else
            {
                double leftVal = values[leftTau];
                double middleVal = values[tau];
                double rightVal = values[rightTau];
                betterTau = tau + (rightVal - leftVal) / (2d * (2d * middleVal - rightVal - leftVal));
            }
            return betterTau;
        }

        /// <summary>
        /// The first lag below the threshold counts as pitched. If none falls below, the lowest
        /// value seen wins unpitched, and with no lag scanned minTau stays −1.
        /// </summary>
        private void ProbabilisticThreshold(double[] values, double threshold)
        {
            int minTau = -1;
            bool isPitched = false;

            int tau;
            double minVal = 100;
            for (tau = 2; tau < values.Length; tau++)
            {
                if (values[tau] < threshold)
                {
                    // Descends to the bottom of the dip rather than stopping at its first
                    // crossing.
                    while (tau + 1 < values.Length && values[tau + 1] < values[tau])
                    {
                        tau++;
                    }
                    break;
                }
                if (values[tau] < minVal)
                {
                    minVal = values[tau];
                    minTau = tau;
                }
            }

            if (tau == values.Length || values[tau] >= threshold)
            {
                tau = minTau;
            }
            else
            {
                isPitched = true;
            }

            // Example: a pitched vote at threshold 0.01 adds about 15.17, an unpitched one about
            // 0.152.
            double valueToAdd =
                    (isPitched ? 1f : P_ALPHA) * betaDistribution.Density(BETA_DISTRIBUTION_A, BETA_DISTRIBUTION_B, threshold);

            if (!candidates.ContainsKey(tau))
            {
                candidates.Add(tau, new ProbabilisticYinTauCandidate(tau));
            }
            candidates[tau].Thresholds.Add(threshold);
            candidates[tau].ValuesToAdd.Add(valueToAdd);
            candidates[tau].ProbabilitiesSum += valueToAdd;

            // Votes for one lag accumulate across thresholds; once any vote is pitched, IsPitched
            // stays true.
            if (isPitched)
            {
                candidates[tau].IsPitched = true;
            }
        }

        /// <summary>
        /// Replaces d(i) in place with d(i)·i/(d(1)+…+d(i)); for example, d(1) = 4 and d(2) = 2
        /// give 1 and 0.667. Leading zero differences yield NaN, which fails every threshold
        /// comparison.
        /// </summary>
        private double[] CumulativeMeanNormalizedDifferenceFunction(double[] values)
        {
            values[0] = 1;
            double sum = 0;
            for (int i = 1; i < values.Length; i++)
            {
                sum += values[i];
                values[i] *= i / sum;
            }
            return values;
        }

        /// <summary>
        /// Sums (x[i] − x[i+tau])² over i below n/2 for each lag; the highest index read is at most
        /// n − 2, and entry 0 stays 0.
        /// </summary>
        private double[] DifferenceFunction(double[] values)
        {
            double[] result = new double[values.Length/2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = 0;
            }
            double val;
            for (int tau = 1; tau < result.Length; tau++)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    val = values[i] - values[i + tau];
                    result[tau] += val * val;
                }
            }
            return result;
        }
    }
}
