namespace Dalvitro.Unity.Extensions
{
    using System;

    using UnityEngine;

    public static class NumericExtensions
    {
        public static float Abs(this float n)
        {
            return Mathf.Abs(n);
        }

        public static int Abs(this int n)
        {
            return Math.Abs(n);
        }

        public static bool Between(this decimal n, decimal lowerBound, decimal upperBound)
        {
            return n >= lowerBound && n <= upperBound;
        }

        public static bool Between(this double n, double lowerBound, double upperBound)
        {
            return n >= lowerBound && n <= upperBound;
        }

        public static bool Between(this float n, float lowerBound, float upperBound)
        {
            return n >= lowerBound && n <= upperBound;
        }

        public static bool Between(this int n, int lowerBound, int upperBound)
        {
            return n >= lowerBound && n <= upperBound;
        }

        public static decimal Cap(this decimal n, decimal upperBound)
        {
            return n <= upperBound ? n : upperBound;
        }

        public static double Cap(this double n, double upperBound)
        {
            // NaN fails the comparison and passes through unchanged.
            return n > upperBound ? upperBound : n;
        }

        public static float Cap(this float n, float upperBound)
        {
            return n > upperBound ? upperBound : n;
        }

        public static int Cap(this int n, int upperBound)
        {
            return n <= upperBound ? n : upperBound;
        }

        public static decimal Ceiling(this decimal n)
        {
            return Math.Ceiling(n);
        }

        public static double Ceiling(this double n)
        {
            return Math.Ceiling(n);
        }

        public static float Ceiling(this float n)
        {
            return (float)Math.Ceiling(n);
        }

        public static decimal Collar(this decimal n, decimal lowerBound, decimal upperBound)
        {
            // The upper cap is applied before the lower floor, so if lowerBound is above
            // upperBound the result is always lowerBound.
            return n.Cap(upperBound).Floor(lowerBound);
        }

        public static double Collar(this double n, double lowerBound, double upperBound)
        {
            return n.Cap(upperBound).Floor(lowerBound);
        }

        public static float Collar(this float n, float lowerBound, float upperBound)
        {
            return n.Cap(upperBound).Floor(lowerBound);
        }

        public static int Collar(this int n, int lowerBound, int upperBound)
        {
            return n.Cap(upperBound).Floor(lowerBound);
        }

        /// <summary>
        /// Calculate the denormalised value of a normalised float.
        /// </summary>
        /// <param name="f">The normalised value</param>
        /// <param name="min">The minimum value</param>
        /// <param name="max">The maximum value</param>
        /// <returns>
        /// The denormalised value
        /// </returns>
        public static float Denorm(this float f, float min, float max)
        {
            // Maps 0 to min and 1 to max; for example 0.25 between 10 and 30 gives 15. Values
            // outside 0 to 1 extrapolate.
            return min + (max - min)*f;
        }

        public static decimal Floor(this decimal n, decimal lowerBound)
        {
            return n >= lowerBound ? n : lowerBound;
        }

        public static decimal Floor(this decimal n)
        {
            return Math.Floor(n);
        }

        public static double Floor(this double n, double lowerBound)
        {
            return n < lowerBound ? lowerBound : n;
        }

        public static double Floor(this double n)
        {
            return Math.Floor(n);
        }

        public static float Floor(this float n, float lowerBound)
        {
            return n < lowerBound ? lowerBound : n;
        }

        public static float Floor(this float n)
        {
            return Mathf.Floor(n);
        }

        public static int Floor(this int n, int lowerBound = 0)
        {
            return n >= lowerBound ? n : lowerBound;
        }

        public static float InvertNormal(this float normal)
        {
            // The absolute value keeps the result non-negative, so 1.5 gives 0.5 rather than -0.5.
            return (1 - normal).Abs();
        }

        /// <summary>
        /// Calculate the normalised value of a float.
        /// </summary>
        /// <param name="f">The value to normalise</param>
        /// <param name="min">The minimum value</param>
        /// <param name="max">The maximum value</param>
        /// <returns>
        /// The normalised value of <paramref name="f"/>
        /// </returns>
        public static float Norm(this float f, float min, float max)
        {
            float difference = max - min;

            // A zero-width range would divide by zero; it returns 0 instead. This uses the default
            // precision of five places.
            if (difference.RoughlyEquals(0))
            {
                return 0f;
            }

            // For example 15 between 10 and 30 gives 0.25. Values outside the range give results
            // below 0 or above 1.
            return (f - min)/difference;
        }
        public static float NormaliseBetween(this float p, float lowerBound, float upperBound)
        {
            return p.Norm(lowerBound, upperBound);
        }

        public static float Pow(this float f, float p)
        {
            return Mathf.Pow(f, p);
        }

        public static int Pow(this int f, int p)
        {
            // Math.Pow works in doubles and the cast truncates; results beyond the int range do
            // not keep their value.
            return (int)Math.Pow(f, p);
        }

        public static string PP(this float f, int precision = 4, int scale = 2)
        {
            return f.PrettyPrint(precision, scale);
        }

        public static string PP(this float? f, int precision = 4, int scale = 2)
        {
            return f.PrettyPrint(precision, scale);
        }

        public static string PrettyPrint(this float f, int precision = 4, int scale = 2)
        {
            // The first Fill builds a format such as "{0,6:F2}" from precision 4 and scale 2, and
            // the second fills in the value. So precision + 2 is the right-aligned width and scale
            // is the number of decimals.
            return "{{0,{0}:F{1}}}".Fill(precision + 2, scale).Fill(f);
        }

        public static string PrettyPrint(this float? f, int precision = 4, int scale = 2)
        {
            if (!f.HasValue)
            {
                // The "?" is padded to precision + 2 + scale, which is wider than the width given
                // to a value with the same arguments.
                return "{{0,{0}}}".Fill(precision + 2 + scale).Fill("?");
            }

            return f.Value.PrettyPrint(precision, scale);
        }

        public static float RandomlySwapSigns(this float f)
        {
            // Range(0, 10) gives 0 to 9, so values below 5 are half the outcomes and each sign is
            // equally likely.
            var sign = UnityEngine.Random.Range(0, 10) < 5 ? 1f : -1f;

            return f*sign;
        }

        /// <summary>
        /// Due to floating point arithmetic limitations, many mathematical operations
        /// produce less precise results than expected.  This method allows a rough
        /// comparison within the error threshold.  Should only be used where the imprecision
        /// has no negative impact on the system.
        /// </summary>
        /// <param name="n">Comparison value</param>
        /// <param name="other">Value to compare</param>
        /// <param name="precision">The number of decimal places to be considered</param>
        /// <returns>
        /// True if the numbers are roughly equal, based on the degree of equality specified by <paramref name="precision"/>
        /// </returns>
        public static bool RoughlyEquals(this float n, float other, int precision = 5)
        {
            float thresh;

            switch (precision)
            {
                case 0:
                    // Precision 0 means an exact match, not a one-unit tolerance.
                    thresh = 0f;
                    break;

                case 1:
                    thresh = 0.1f;
                    break;

                case 2:
                    thresh = 0.01f;
                    break;

                case 3:
                    thresh = 0.001f;
                    break;

                case 4:
                    thresh = 0.0001f;
                    break;

                case 5:
                    thresh = 0.00001f;
                    break;

                default:
                    // Higher precisions fall back to 10 to the minus precision. Negative precision
                    // gives a threshold above 1, for example -1 gives 10.
                    thresh = 1f / Mathf.Pow(10, precision);
                    break;
            }

            // The bound is inclusive, so a difference exactly equal to the threshold counts as
            // equal.
            return Math.Abs((n - other)) <= thresh;
        }

        public static float Round(this float n, int precision = 0)
        {
            // Math.Round on a double uses banker's rounding, so 2.5 rounds to 2.
            return (float)Math.Round(n, precision);
        } 

        public static int RoundDown(this float n)
        {
            // Truncation moves toward zero, which already rounds down for positives. A negative
            // non-integer then needs one subtracted, so -1.5 gives -2.
            var trunc = (int)n.Truncate();
            if (n > 0) return trunc;
            if (n == trunc) return trunc;
            return trunc - 1;
        }

        public static int RoundUp(this float n)
        {
            // Truncation already rounds up for negatives. A positive non-integer then needs one
            // added, so 1.2 gives 2.
            var trunc = (int)n.Truncate();
            if (n < 0) return trunc;
            if (n == trunc) return trunc;
            return trunc + 1;
        }

        public static float RoundUpToPowerOfTwo(this float n)
        {
            // Starting at exponent 1 makes the smallest result 2, even when n is 1 or less. The
            // powers are computed as floats, so large inputs stay within the float range.
            var exp = 1;
            while (n > Mathf.Pow(2, exp))
            {
                exp++;
            }

            return Mathf.Pow(2, exp);
        }

        public static int Sign(this decimal n)
        {
            return Math.Sign(n);
        }

        public static int Sign(this double n)
        {
            return Math.Sign(n);
        }

        public static int Sign(this float n)
        {
            // Math.Sign throws ArithmeticException for NaN.
            return Math.Sign(n);
        }

        public static int Sign(this int n)
        {
            return Math.Sign(n);
        }

        public static float Sqr(this float n)
        {
            return n.Pow(2);
        }

        public static float Sqrt(this float n)
        {
            return Mathf.Sqrt(n);
        }

        public static float SX(this float n)
        {
            return (Unity.SX)n;
        }

        public static float SX(this int n)
        {
            return (Unity.SX)n;
        }

        public static float SY(this float n)
        {
            return (Unity.SY)n;
        }

        public static float SY(this int n)
        {
            return (Unity.SY)n;
        }

        public static float SwapSign(this float n)
        {
            return n*-1;
        }

        public static int SwapSign(this int n)
        {
            return n*-1;
        }

        public static float Truncate(this float n)
        {
            return (float)Math.Truncate(n);
        }

        /// <summary>
        /// Convert a unit-scaled value to the corresponding value from a given range
        /// </summary>
        /// <param name="us">The unit-scaled value to use</param>
        /// <param name="min">The minimum value of the target range</param>
        /// <param name="max">The maximum value of the target range</param>
        /// <returns>
        /// A value based on <paramref name="min"/>, <paramref name="max"/> and <paramref name="us"/>
        /// </returns>
        public static float UnitScaleToRange(this float us, float min, float max)
        {
            return min + ((max - min)*us);
        }

        public static float UnitScaleToRange(this float us, Range2 range)
        {
            return us.UnitScaleToRange(range.Min, range.Max);
        }
    }
}
