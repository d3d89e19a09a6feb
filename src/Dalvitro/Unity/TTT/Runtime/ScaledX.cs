using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A length on the X axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct ScaledX
    {
        private readonly float value;

        private ScaledX(float value)
        {
            this.value = value;
        }

        public static ScaledX BB(float a)
        {
            return new ScaledX(Resolution.AutoScaleX(a));
        }

        public static float BB(ScaledX a)
        {
            return a.value;
        }

        public static explicit operator ScaledX(float a)
        {
            return BB(a);
        }

        public static implicit operator float(ScaledX a)
        {
            return BB(a);
        }
    }
}
