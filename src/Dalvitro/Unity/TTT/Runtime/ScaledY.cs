using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A length on the Y axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct ScaledY
    {
        private readonly float value;

        private ScaledY(float value)
        {
            this.value = value;
        }

        public static ScaledY BB(float a)
        {
            return new ScaledY(Resolution.AutoScaleY(a));
        }

        public static float BB(ScaledY a)
        {
            return a.value;
        }

        public static explicit operator ScaledY(float a)
        {
            return BB(a);
        }

        public static implicit operator float(ScaledY a)
        {
            return BB(a);
        }
    }
}
