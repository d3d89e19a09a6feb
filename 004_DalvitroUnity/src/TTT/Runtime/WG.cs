using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A length on the Y axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct WG
    {
        private readonly float value;

        private WG(float value)
        {
            this.value = value;
        }

        public static WG BB(float a)
        {
            return new WG(Resolution.AutoScaleY(a));
        }

        public static float BB(WG a)
        {
            return a.value;
        }

        public static explicit operator WG(float a)
        {
            return BB(a);
        }

        public static implicit operator float(WG a)
        {
            return BB(a);
        }
    }
}
