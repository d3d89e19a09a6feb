/*
 * A mutable 2D point that converts implicitly to and from Vector3. Going to Vector3 sets z to 0
 * and coming back drops z, so (1, 2, 5) round-trips to (1, 2, 0).
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct Point2D
    {
        public static readonly Point2D Zero = new Point2D(0f, 0f);

        public Point2D(float x, float y)
            : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public static Vector3 LB(Point2D a)
        {
            return new Vector3(a.X, a.Y, 0f);
        }

        public static Point2D LB(Vector3 a)
        {
            return new Point2D(a.x, a.y);
        }

        /// <summary>
        /// Adds component by component, and the + operator uses it: (1, 2) + (3, 4) is (4, 6).
        /// </summary>
        public static Point2D MB(Point2D a, Point2D b)
        {
            return new Point2D(a.X + b.X, a.Y + b.Y);
        }

        public static implicit operator Vector3(Point2D a)
        {
            return LB(a);
        }

        public static implicit operator Point2D(Vector3 a)
        {
            return LB(a);
        }

        public static Point2D operator +(Point2D a, Point2D b)
        {
            return MB(a, b);
        }
    }
}
