using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A position on the X axis, placed from the design resolution onto the screen.
    /// </summary>
    public struct PX
    {
        private readonly float value;

        private PX(float value)
        {
            this.value = value;
        }

        public static explicit operator PX(float f)
        {
            return new PX(Resolution.AutoPositionX(f));
        }

        public static implicit operator float(PX p)
        {
            return p.value;
        }
    }
}
