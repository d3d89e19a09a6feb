using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A length on the X axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct SX
    {
        private readonly float value;

        public SX(float value)
        {
            this.value = Resolution.AutoScaleX(value);
        }

        public static float f(float value)
        {
            return (SX)value;
        }

        public static implicit operator SX(float f)
        {
            return new SX(f);
        }

        public static implicit operator float(SX s)
        {
            return s.value;
        }
    }
}
