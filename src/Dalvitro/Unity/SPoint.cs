/*
 * Holds a point and converts it implicitly to Point by passing x and y through
 * Resolution.AutoScaleX and AutoScaleY, so it scales rather than positions. The Vector3 conversion
 * goes through Point.
 */
namespace Dalvitro.Unity
{
    public struct SPoint
    {
        private readonly float x;

        private readonly float y;

        public SPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Point(SPoint p)
        {
            return new Point(Widgets.Resolution.AutoScaleX(p.x),
                             Widgets.Resolution.AutoScaleY(p.y));
        }

        public static implicit operator UnityEngine.Vector3(SPoint p)
        {
            return (Point) p;
        }
    }
}
