using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Number helpers under their short names; each hands on to NumericExtensions.
    /// </summary>
    public static class GK
    {
        public static float AB(float n) { return n.Abs(); }

        public static int AB(int n) { return n.Abs(); }

        public static bool BB(float n, float lowerBound, float upperBound) { return n.Between(lowerBound, upperBound); }

        public static bool BB(int n, int lowerBound, int upperBound) { return n.Between(lowerBound, upperBound); }

        public static float CB(float n, float upperBound) { return n.Cap(upperBound); }

        public static int CB(int n, int upperBound) { return n.Cap(upperBound); }

        public static float EB(float n, float lowerBound, float upperBound) { return n.Collar(lowerBound, upperBound); }

        public static int EB(int n, int lowerBound, int upperBound) { return n.Collar(lowerBound, upperBound); }

        public static float FB(float n, float lowerBound) { return n.Floor(lowerBound); }

        public static int FB(int n, int lowerBound) { return n.Floor(lowerBound); }

        public static float FB(float n) { return n.Floor(); }

        public static float GB(float normal) { return normal.InvertNormal(); }

        public static float HB(float f, float min, float max) { return f.Norm(min, max); }

        public static float IB(float f, float p) { return f.Pow(p); }

        public static int IB(int f, int p) { return f.Pow(p); }

        public static string JB(float f, int precision = 4, int scale = 2) { return f.PP(precision, scale); }

        public static string KB(float f, int precision = 4, int scale = 2) { return f.PrettyPrint(precision, scale); }

        public static bool MB(float n, float other, int precision = 5) { return n.RoughlyEquals(other, precision); }

        public static float NB(float n, int precision) { return n.Round(precision); }

        public static int PB(float n) { return n.RoundUp(); }

        public static int RB(float n) { return n.Sign(); }

        public static int RB(int n) { return n.Sign(); }

        public static float SB(float n) { return n.Sqr(); }

        public static float TB(float n) { return n.Sqrt(); }

        public static float UB(float n) { return n.SwapSign(); }

        public static int UB(int n) { return n.SwapSign(); }

        public static float WB(float us, float min, float max) { return us.UnitScaleToRange(min, max); }
    }
}
