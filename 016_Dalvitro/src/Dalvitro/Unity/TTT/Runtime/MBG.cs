using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Rectangle stored by edges rather than origin and size; bottom is expected to be below top,
    /// so IB is height as top minus bottom.
    /// </summary>
    public struct MBG
    {
        private float top;
        private float left;
        private float right;
        private float bottom;

        public MBG(float r) : this(r, r, r, r)
        {
        }

        public MBG(float x, float y) : this(x, y, x, y)
        {
        }

        /// <summary>
        /// Argument order is left, bottom, right, top, which differs from the field declaration
        /// order.
        /// </summary>
        public MBG(float l, float b, float r, float t) : this()
        {
            NB = b;
            LB = r;
            GB = t;
            JB = l;
        }

        /// <summary>
        /// Edge by edge sum, e.g. adding insets to a rect.
        /// </summary>
        public static MBG EB(MBG a, MBG b)
        {
            return new MBG(a.JB + b.JB, a.NB + b.NB, a.LB + b.LB, a.GB + b.GB);
        }

        /// <summary>
        /// Edge by edge difference, the inverse of EB.
        /// </summary>
        public static MBG FB(MBG a, MBG b)
        {
            return new MBG(a.JB - b.JB, a.NB - b.NB, a.LB - b.LB, a.GB - b.GB);
        }

        public float GB
        {
            get { return top; }
            set { top = value; }
        }

        public Vector2 HB
        {
            // Centre point, e.g. left 0 and width 100 gives x 50.
            get { return new Vector2(JB + OB * 0.5f, NB + IB * 0.5f); }
        }

        public float IB
        {
            get { return GB - NB; }
        }

        public float JB
        {
            get { return left; }
            set { left = value; }
        }

        public Vector2 KB
        {
            get { return new Vector2(JB, NB); }
        }

        public float LB
        {
            get { return right; }
            set { right = value; }
        }

        public Vector2 MB
        {
            get { return new Vector2(OB, IB); }
        }

        public float NB
        {
            get { return bottom; }
            set { bottom = value; }
        }

        public float OB
        {
            get { return LB - JB; }
        }

        /// <summary>
        /// Overlap test comparing absolute values of the edges, so coordinates are treated by
        /// magnitude and sign is ignored.
        /// </summary>
        public Boolean PB(MBG b)
        {
            return !(Math.Abs(b.JB) > Math.Abs(LB) ||
                     Math.Abs(b.LB) < Math.Abs(JB) ||
                     Math.Abs(b.NB) > Math.Abs(GB) ||
                     Math.Abs(b.GB) < Math.Abs(NB));
        }

        /// <summary>
        /// True when this rect lies inside b; equal edges count as inside.
        /// </summary>
        public Boolean QB(MBG b)
        {
            return JB >= b.JB &&
                   LB <= b.LB &&
                   NB >= b.NB &&
                   GB <= b.GB;
        }

        public override string ToString()
        {
            return String.Format("({0:f3} x {1:f3}) ({2:f3} x {3:f3})", JB, NB, LB, GB);
        }
    }
}
