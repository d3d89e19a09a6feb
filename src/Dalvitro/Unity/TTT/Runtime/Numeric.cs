/*
 * Gives static call syntax for the number helpers, in pairs of float and int overloads where both
 * exist, so callers write Numeric.Cap(x, 10) rather than x.Cap(10).
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Number helpers under their short names; each hands on to NumericExtensions.
    /// </summary>
    public static class Numeric
    {
        /// <summary>
        /// Argument types pick the overload: Abs(3) takes the int version, while any float
        /// argument, as in Cap(2.5f, 3), moves the call to the float one because int converts
        /// implicitly to float.
        /// </summary>
        public static float Abs(float n) { return n.Abs(); }

        public static int Abs(int n) { return n.Abs(); }

        public static bool Between(float n, float lowerBound, float upperBound) { return n.Between(lowerBound, upperBound); }

        public static bool Between(int n, int lowerBound, int upperBound) { return n.Between(lowerBound, upperBound); }

        public static float Cap(float n, float upperBound) { return n.Cap(upperBound); }

        public static int Cap(int n, int upperBound) { return n.Cap(upperBound); }

        public static float Collar(float n, float lowerBound, float upperBound) { return n.Collar(lowerBound, upperBound); }

        public static int Collar(int n, int lowerBound, int upperBound) { return n.Collar(lowerBound, upperBound); }

        /// <summary>
        /// Floor has one float overload with a lower bound and one without; the int version always
        /// needs the bound.
        /// </summary>
        public static float Floor(float n, float lowerBound) { return n.Floor(lowerBound); }

        public static int Floor(int n, int lowerBound) { return n.Floor(lowerBound); }

        public static float Floor(float n) { return n.Floor(); }

        public static float InvertNormal(float normal) { return normal.InvertNormal(); }

        public static float Norm(float f, float min, float max) { return f.Norm(min, max); }

        public static float Pow(float f, float p) { return f.Pow(p); }

        public static int Pow(int f, int p) { return f.Pow(p); }

        /// <summary>
        /// PP and PrettyPrint share the same defaults, precision 4 and scale 2.
        /// </summary>
        public static string PP(float f, int precision = 4, int scale = 2) { return f.PP(precision, scale); }

        public static string PrettyPrint(float f, int precision = 4, int scale = 2) { return f.PrettyPrint(precision, scale); }

        /// <summary>
        /// Precision defaults to 5 here, unlike the 4 of PP.
        /// </summary>
        public static bool RoughlyEquals(float n, float other, int precision = 5) { return n.RoughlyEquals(other, precision); }

        public static float Round(float n, int precision) { return n.Round(precision); }

        /// <summary>
        /// RoundUp and both Sign overloads return an int, even from a float.
        /// </summary>
        public static int RoundUp(float n) { return n.RoundUp(); }

        public static int Sign(float n) { return n.Sign(); }

        public static int Sign(int n) { return n.Sign(); }

        public static float Sqr(float n) { return n.Sqr(); }

        public static float Sqrt(float n) { return n.Sqrt(); }

        public static float SwapSign(float n) { return n.SwapSign(); }

        public static int SwapSign(int n) { return n.SwapSign(); }

        public static float UnitScaleToRange(float us, float min, float max) { return us.UnitScaleToRange(min, max); }
    }
}
