using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A region of a sprite sheet: its corner, its size and whether its vertices are turned
    /// counter-clockwise.
    /// </summary>
    public struct SpriteRegion
    {
        public SpriteRegion(float x, float y, float width, float height, bool rotateCcw)
            : this()
        {
            Position = new Point2D(x, y);
            Size = new Dimensions(width, height);
            RotatedCcw = rotateCcw;
            Rect = new Rect(x, y, width, height);
        }

        public Point2D Position { get; private set; }

        public bool RotatedCcw { get; private set; }

        public Dimensions Size { get; private set; }

        public Rect Rect { get; private set; }

        public static SpriteRegion Create(ScaledX x, ScaledY y, ScaledX width, ScaledY height, bool rotateCcw)
        {
            return new SpriteRegion(ScaledX.BB(x), ScaledY.BB(y), ScaledX.BB(width), ScaledY.BB(height), rotateCcw);
        }
    }
}
