/*
 * Computes the beta probability density and its logarithm, plus a gamma function and its
 * logarithm, all from one shared table of series coefficients. Density and DensityLn first settle
 * the edge cases: negative shapes, x outside [0, 1], infinite or zero shapes, and the uniform
 * case. They then evaluate Γ(a+b)/(Γ(a)Γ(b))·x^(a−1)·(1−x)^(b−1), directly or in log form. Gamma
 * and GammaLn sum the same series, and below 0.5 they reflect through sin(πz).
 */
using System;

namespace AnnotationPro.Linguistics.FundamentalFrequency
{
    class BetaDistribution
    {
        /// <summary>
        /// Element 0 is the constant term, and elements 1 to 10 are divided by (z + i − 1), so both
        /// loops need at least eleven entries.
        /// </summary>
        private readonly double[] PolynomialCoefficientForGammaApprox = new double[] {
            0.00002485740891387536, 1.0514237858172212, -3.456870972220162, 4.5122770946689485,
            -2.9828522532357745, 1.0563971157712676e+00, -1.9542877319164607e-01, 1.7097054340444071e-02,
            -5.719261174043057e-04, 4.6339947335990596e-06, -2.7199490848860803e-09
        };

        /// <summary>
        /// With the estimator's a = 1 and b = 18 this reduces to 18·(1−x)^17, so x = 0.01 gives
        /// about 15.17 and x = 0.2 gives about 0.405.
        /// </summary>
        public double Density(double a, double b, double x)
        {
            if (a < 0d || b < 0d)
            {
                throw new ArgumentException("Incorrect argument a or b");
            }

            if (x < 0d || x > 1d)
            {
                return 0d;
            }

            /* Special cases */
            if (Double.IsPositiveInfinity(a) && Double.IsPositiveInfinity(b))
            {
                // Both shapes infinite put all mass at 0.5, reported as an infinite spike there
                // and zero elsewhere.
                if (x == 0.5)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            if (Double.IsPositiveInfinity(a))
            {
                // An infinite a alone moves the spike to x = 1; the next block mirrors this for b
                // at x = 0.
                if (x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            if (Double.IsPositiveInfinity(b))
            {
                if (x == 0d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            if (a == 0d && b == 0d)
            {
                // Two zero shapes put spikes at both ends; a single zero shape puts one at its own
                // end, as the next two blocks do.
                if (x == 0d || x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            if (a == 0d)
            {
                if (x == 0d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            if (b == 0d)
            {
                if (x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return 0d;
                }
            }

            // a = b = 1 is the uniform density, 1 everywhere on [0, 1], endpoints included.
            if (a == 1d && b == 1d)
            {
                return 1d;
            }

            // Gamma values grow very fast, so once either shape passes 80 the density comes from
            // exponentiating DensityLn rather than from a ratio of Gammas.
            if (a > 80d || b > 80d)
            {
                return Math.Exp(DensityLn(a, b, x));
            }
            else
            {
                // Example: a = 2, b = 2, x = 0.5 gives 6/(1·1)·0.5·0.5 = 1.5.
                return (Gamma(a + b) / (Gamma(a) * Gamma(b))) * Math.Pow(x, a - 1d) * Math.Pow(1d - x, b - 1d);
            }
        }

        /// <summary>
        /// Follows Density's case order in log form: zero becomes negative infinity, infinite
        /// spikes stay positive infinity, and the uniform case gives 0.
        /// </summary>
        public double DensityLn(double a, double b, double x)
        {
            if (a < 0d || b < 0d)
            {
                throw new ArgumentException("Incorrect argument a or b");
            }

            if (x < 0d || x > 1d)
            {
                return Double.NegativeInfinity;
            }

            /* Special cases */
            if (Double.IsPositiveInfinity(a) && Double.IsPositiveInfinity(b))
            {
                if (x == 0.5)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (Double.IsPositiveInfinity(a))
            {
                if (x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (Double.IsPositiveInfinity(b))
            {
                if (x == 0d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (a == 0d && b == 0d)
            {
                if (x == 0d || x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (a == 0d)
            {
                if (x == 0d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (b == 0d)
            {
                if (x == 1d)
                {
                    return Double.PositiveInfinity;
                }
                else
                {
                    return Double.NegativeInfinity;
                }
            }

            if (a == 1d && b == 1d)
            {
                return 0d;
            }

            // The normalising constant is taken as a difference of GammaLn values, so no large
            // Gamma is ever formed.
            double normLn = GammaLn(a + b) - GammaLn(a) - GammaLn(b);

            // At x = 0 the term is set directly (0 for a = 1, otherwise negative infinity) instead
            // of multiplying by log 0; pow2Ln handles x = 1 the same way for b.
            double pow1Ln = x == 0d ? (a == 1d ? 0d : Double.NegativeInfinity) : (a - 1d) * Math.Log(x);

            double pow2Ln = x == 1d ? (b == 1 ? 0d : Double.NegativeInfinity) : (b - 1) * Math.Log(1d - x);

            return normLn + pow1Ln + pow2Ln;
        }

        public double GammaLn(double z)
        {
            // Below 0.5 the divisors (i − z) equal (1 − z) + i − 1, so the series is taken at 1 −
            // z and Γ(z) = π/(sin(πz)·Γ(1 − z)) is applied as sums of logs.
            if (z < 0.5)
            {
                double s = PolynomialCoefficientForGammaApprox[0];
                for (int i = 1; i <= 10; i++)
                {
                    s += PolynomialCoefficientForGammaApprox[i] / (i - z);
                }

                return Math.Log(Math.PI) - Math.Log(Math.Sin(Math.PI * z))
                    - Math.Log(s) - Math.Log(2d * Math.Sqrt(Math.Exp(1) / Math.PI)) - (0.5 - z) * Math.Log((0.5 - z + 10.900511d) / Math.Exp(1d));
            }
            else
            {
                double s = PolynomialCoefficientForGammaApprox[0];

                for (int i = 1; i <= 10; i++)
                {
                    s += PolynomialCoefficientForGammaApprox[i] / (z + i - 1d);
                }

                return Math.Log(s) + Math.Log(2d * Math.Sqrt(Math.Exp(1) / Math.PI)) + (z - 0.5 ) * Math.Log((z - 0.5 + 10.900511d) / Math.Exp(1d));
            }
        }

        /// <summary>
        /// Γ(z) ≈ s·2√(e/π)·((z − 0.5 + 10.900511)/e)^(z − 0.5), where s is the coefficient series;
        /// a result beyond double range comes out of Math.Pow as infinity.
        /// </summary>
        public double Gamma(double z)
        {
            if (z < 0.5)
            {
                double s = PolynomialCoefficientForGammaApprox[0];

                for (int i = 1; i <= 10; i++)
                {
                    s += PolynomialCoefficientForGammaApprox[i] / (i - z);
                }

                // Here 0.5 − z equals (1 − z) − 0.5, so the power term belongs to Γ(1 − z) in the
                // reflection.
                return Math.PI / (Math.Sin(Math.PI * z) * s * 2d * Math.Sqrt(Math.Exp(1) / Math.PI)
                    * Math.Pow((0.5 - z + 10.900511d) / Math.Exp(1d), 0.5 - z));
            }
            else
            {
                double s = PolynomialCoefficientForGammaApprox[0];

                for (int i = 1; i <= 10; i++)
                {
                    s += PolynomialCoefficientForGammaApprox[i] / (z + i - 1d);
                }

                return s * 2d * Math.Sqrt(Math.Exp(1) / Math.PI) * Math.Pow((z - 0.5 + 10.900511d) / Math.Exp(1d), z - 0.5);
            }
        }
    }
}
