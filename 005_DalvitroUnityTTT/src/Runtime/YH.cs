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
            HB = new MK(width, height);
            GB = rotateCcw;
            IB = new Rect(x, y, width, height);
        }

        public IG FB { get; private set; }

        public bool GB { get; private set; }

        public MK HB { get; private set; }

        public Rect IB { get; private set; }

        public static YH EB(VG x, WG y, VG width, WG height, bool rotateCcw)
        {
            return new YH(VG.BB(x), WG.BB(y), VG.BB(width), WG.BB(height), rotateCcw);
        }
    }
}
