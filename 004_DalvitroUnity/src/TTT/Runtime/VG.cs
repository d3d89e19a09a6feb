using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A length on the X axis, scaled from the design resolution to the screen.
    /// </summary>
    public struct VG
    {
        private readonly float value;

        private VG(float value)
        {
            this.value = value;
        }

        public static VG BB(float a)
        {
            return new VG(Resolution.AutoScaleX(a));
        }

        public static float BB(VG a)
        {
            return a.value;
        }

        public static explicit operator VG(float a)
        {
            return BB(a);
        }

        public static implicit operator float(VG a)
        {
            return BB(a);
        }
    }
}
