/*
 * Rectangle stored as four edge positions rather than as an origin and size, so Width, Height,
 * Center, Position and Size are all derived from the edges. Height is Bottom minus Top, so y grows
 * downward. It also serves as a set of per-edge padding amounts, which the add and subtract
 * operators combine edge by edge.
 */
using System;
using UnityEngine;

namespace Lanrimex.Unity.Core
{
    public struct YRect
        {
            public YRect(float all): this(all, all, all, all)
            {
            }

            /// <summary>
            /// h fills Left and Right, and v fills Top and Bottom.
            /// </summary>
            public YRect(float h, float v): this(h, v, h, v)
            {
            }

            public YRect(float left, float top, float right, float bottom) : this()
            {
                Top = top;
                Right = right;
                Bottom = bottom;
                Left = left;
            }

            public float Bottom { get; set; }

            public Vector2 Center
            {
                // For edges (10, 20, 110, 70): Width is 100, Height is 50 and Center is (60, 45).
                get { return new Vector2(Left + Width*0.5f, Top + Height*0.5f); }
            }

            public float Height
            {
                get { return Bottom - Top; }
            }

            public float Left { get; set; }

            public Vector2 Position
            {
                get { return new Vector2(Left, Top); }
            }

            public float Right { get; set; }

            public Vector2 Size
            {
                get { return new Vector2(Width, Height); }
            }

            public float Top { get; set; }

            public float Width
            {
                get { return Right - Left; }
            }

            public bool Intersect(YRect b)
            {
                // Edges are compared by absolute value, so for non-negative coordinates this is
                // the usual overlap test, and touching edges count as an intersection.
                return !(Math.Abs(b.Left) > Math.Abs(Right) ||
                         Math.Abs(b.Right) < Math.Abs(Left) ||
                         Math.Abs(b.Top) > Math.Abs(Bottom) ||
                         Math.Abs(b.Bottom) < Math.Abs(Top));
            }

            public bool IsInside(YRect b)
            {
                // True when this rectangle lies within b, with shared edges included.
                return (Left >= b.Left && Right <= b.Right && Top >= b.Top && Bottom <= b.Bottom);
            }

            public override string ToString()
            {
                return String.Format("({0:f3} x {1:f3}) ({2:f3} x {3:f3})", Left, Top, Right, Bottom);
            }

            public static YRect operator +(YRect a, YRect b)
            {
                return new YRect(a.Left + b.Left, a.Top + b.Top, a.Right + b.Right, a.Bottom + b.Bottom);
            }

            public static YRect operator -(YRect a, YRect b)
            {
                return new YRect(a.Left - b.Left, a.Top - b.Top, a.Right - b.Right, a.Bottom - b.Bottom);
            }
        }
}
