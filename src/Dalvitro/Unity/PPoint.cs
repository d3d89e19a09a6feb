/*
 * Holds a point in unscaled coordinates and converts it implicitly to Point by passing x and y
 * through Resolution.AutoPositionX and AutoPositionY. The Vector3 conversion goes through that
 * Point conversion first.
 */
namespace Dalvitro.Unity
{
    public struct PPoint
    {
        private readonly float x;

        private readonly float y;

        public PPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Point(PPoint p)
        {
            return new Point(Widgets.Resolution.AutoPositionX(p.x),
                             Widgets.Resolution.AutoPositionY(p.y));
        }

        public static implicit operator UnityEngine.Vector3(PPoint p)
        {
            return (Point) p;
        }
    }
}
