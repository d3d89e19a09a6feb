using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A length on the Y axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct SY
    {
        private readonly float value;

        public SY(float value)
        {
            this.value = Resolution.AutoScaleY(value);
        }

        public static implicit operator SY(float f)
        {
            return new SY(f);
        }

        public static implicit operator float(SY s)
        {
            return s.value;
        }
    }
}
