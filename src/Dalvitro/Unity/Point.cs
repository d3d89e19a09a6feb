/*
 * A 2D float point with addition and implicit conversion both ways with Vector3. Going to Vector3
 * sets z to 0, and coming back drops z, so (1, 2, 5) returns as (1, 2, 0).
 */
using UnityEngine;

namespace Dalvitro.Unity
{
    public struct Point
    {
        public static readonly Point zero = new Point(0f, 0f);

        public float x;

        public float y;

        public Point(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Point operator +(Point a, Point b)
        {
            return new Point(a.x + b.x, a.y + b.y);
        }

        public static implicit operator Vector3(Point p)
        {
            return new Vector3(p.x, p.y, 0f);
        }

        public static implicit operator Point(Vector3 v)
        {
            return new Point(v.x, v.y);
        }
    }
}
