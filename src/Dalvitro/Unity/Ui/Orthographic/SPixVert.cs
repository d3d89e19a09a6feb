/*
 * Holds a pixel position and an optional texture rect, built from SX, SY and SRect values by
 * explicit casts, and converts implicitly to PixVert; without a uv argument, Uv keeps its default
 * value.
 */
namespace Dalvitro.Unity.Ui.Orthographic
{ 
    public class SPixVert
    {
        public SPixVert(SX x, SY y, SRect uv)
        {
            X = (float) x;
            Y = (float) y;
            Uv = (UnityEngine.Rect) uv;
        }

        public SPixVert(SX x, SY y)
        {
            X = (float)x;
            Y = (float)y;
        }

        public float X { get; private set; }
        public float Y { get; private set; }
        public UnityEngine.Rect Uv { get; private set; }

        public static implicit operator PixVert(SPixVert p)
        {
            return new PixVert(p.X, p.Y, p.Uv);
        }
    }
}
