using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A length on the Y axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct SY
    {
        private readonly float value;

        private SY(float value)
        {
            this.value = value;
        }

        public static explicit operator SY(float f)
        {
            return new SY(Resolution.AutoScaleY(f));
        }

        public static implicit operator float(SY s)
        {
            return s.value;
        }
    }
}
