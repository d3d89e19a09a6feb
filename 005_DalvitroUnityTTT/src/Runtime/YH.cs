using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A region of a sprite sheet: its corner, its size and whether its vertices are turned
    /// counter-clockwise.
    /// </summary>
    public struct YH
    {
        public YH(float x, float y, float width, float height, bool rotateCcw)
            : this()
        {
            FB = new IG(x, y);
            HB = new Dimensions(width, height);
            GB = rotateCcw;
            IB = new Rect(x, y, width, height);
        }

        public IG FB { get; private set; }

        public bool GB { get; private set; }

        public Dimensions HB { get; private set; }

        public Rect IB { get; private set; }

        public static YH EB(ScaledX x, ScaledY y, ScaledX width, ScaledY height, bool rotateCcw)
        {
            return new YH(ScaledX.BB(x), ScaledY.BB(y), ScaledX.BB(width), ScaledY.BB(height), rotateCcw);
        }
    }
}
