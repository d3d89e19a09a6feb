/*
 * Clamps numbers to one bound, tests an int against a range, maps a fraction onto a range and
 * compares floats after rounding.
 */
using System;

namespace Lanrimex.Core.Extensions
{
    public static class NumberExtensions
    {
        public static float Floor(this float value, float min)
        {
            return value < min ? min : value;
        }

        /// <summary>
        /// With the default bound a negative value becomes 0, so (-3).Floor() gives 0.
        /// </summary>
        public static int Floor(this int value, int min = 0)
        {
            return value < min ? min : value;
        }

        public static uint Floor(this uint value, uint min)
        {
            return value < min ? min : value;
        }

        public static float Cap(this float value, float max)
        {
            return value > max ? max : value;
        }

        public static int Cap(this int value, int max)
        {
            return value > max ? max : value;
        }

        /// <summary>
        /// Both ends are inclusive.
        /// </summary>
        public static bool Between(this int value, int min, int max)
        {
            return value >= min && value <= max;
        }

        /// <summary>
        /// The result is not clamped: t = 0.5 over 10..20 gives 15, and t = 1.5 gives 25.
        /// </summary>
        public static float Denorm(this float t, float min, float max)
        {
            return min + t * (max - min);
        }

        public static float Denorm(this float t, IFRange range)
        {
            return t.Denorm(range.Min, range.Max);
        }

        /// <summary>
        /// Both floats are widened to double and rounded with Math.Round's default
        /// round-half-to-even, so at 2 decimals 1.004 and 1.0 count as equal.
        /// </summary>
        public static bool RoughlyEquals(this float value, float other, int decimals)
        {
            return Math.Round(value, decimals) == Math.Round(other, decimals);
        }
    }
}
