/*
 * Axis-aligned rectangle kept as four edges, with Width, Height, Center, Position and Size
 * computed on each read, plus edge-wise arithmetic and two containment tests. Because only edges
 * are stored, moving Left or Right changes Width, and nothing keeps Left below Right, so a swapped
 * pair gives a negative width.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Rectangle stored by edges rather than origin and size; bottom is expected to be below top,
    /// so Height is top minus bottom.
    /// </summary>
    public struct EdgeRect
    {
        private float top;
        private float left;
        private float right;
        private float bottom;

        /// <summary>
        /// Uses r for all four edges, so Width and Height are zero; for example, EdgeRect(3) is the
        /// point (3, 3).
        /// </summary>
        public EdgeRect(float r) : this(r, r, r, r)
        {
        }

        /// <summary>
        /// Sets left and right to x and bottom and top to y, which gives a zero-size rect at the
        /// point (x, y).
        /// </summary>
        public EdgeRect(float x, float y) : this(x, y, x, y)
        {
        }

        /// <summary>
        /// The arguments come in the order left, bottom, right, top; this() lets the property
        /// setters run inside a struct constructor.
        /// </summary>
        public EdgeRect(float l, float b, float r, float t) : this()
        {
            Bottom = b;
            Right = r;
            Top = t;
            Left = l;
        }

        /// <summary>
        /// Edge-wise sum: adding (1, 1, 2, 2) and (0, 0, 3, 3) gives (1, 1, 5, 5), with width 4 and
        /// height 4.
        /// </summary>
        public static EdgeRect Add(EdgeRect a, EdgeRect b)
        {
            return new EdgeRect(a.Left + b.Left, a.Bottom + b.Bottom, a.Right + b.Right, a.Top + b.Top);
        }

        /// <summary>
        /// Edge by edge difference, the inverse of Add.
        /// </summary>
        public static EdgeRect Subtract(EdgeRect a, EdgeRect b)
        {
            return new EdgeRect(a.Left - b.Left, a.Bottom - b.Bottom, a.Right - b.Right, a.Top - b.Top);
        }

        public float Top
        {
            get { return top; }
            set { top = value; }
        }

        public Vector2 Center
        {
            // Midpoint of the edges: left 2, right 6, bottom 0 and top 4 give (4, 2).
            get { return new Vector2(Left + Width * 0.5f, Bottom + Height * 0.5f); }
        }

        public float Height
        {
            get { return Top - Bottom; }
        }

        public float Left
        {
            get { return left; }
            set { left = value; }
        }

        public Vector2 Position
        {
            get { return new Vector2(Left, Bottom); }
        }

        public float Right
        {
            get { return right; }
            set { right = value; }
        }

        public Vector2 Size
        {
            get { return new Vector2(Width, Height); }
        }

        public float Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }

        public float Width
        {
            get { return Right - Left; }
        }

        public Boolean Intersect(EdgeRect b)
        {
            // Compares the absolute values of the edges, so an edge at -5 is tested as 5. Edges
            // that only touch count as intersecting, because only strict inequalities reject.
            return !(Math.Abs(b.Left) > Math.Abs(Right) ||
                     Math.Abs(b.Right) < Math.Abs(Left) ||
                     Math.Abs(b.Bottom) > Math.Abs(Top) ||
                     Math.Abs(b.Top) < Math.Abs(Bottom));
        }

        /// <summary>
        /// True when this rect lies inside b; equal edges count as inside.
        /// </summary>
        public Boolean IsInside(EdgeRect b)
        {
            return Left >= b.Left &&
                   Right <= b.Right &&
                   Bottom >= b.Bottom &&
                   Top <= b.Top;
        }

        public override string ToString()
        {
            // Prints left and bottom, then right and top, each with three decimals.
            return String.Format("({0:f3} x {1:f3}) ({2:f3} x {3:f3})", Left, Bottom, Right, Top);
        }
    }
}
