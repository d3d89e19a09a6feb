using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A position on the Y axis, placed from the design resolution onto the screen.
    /// </summary>
    public struct PY
    {
        private readonly float value;

        private PY(float value)
        {
            this.value = value;
        }

        public static explicit operator PY(float f)
        {
            return new PY(Resolution.AutoPositionY(f));
        }

        public static implicit operator float(PY p)
        {
            return p.value;
        }
    }
}
