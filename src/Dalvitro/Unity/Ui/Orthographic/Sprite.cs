/*
 * Describes a sprite as a pixel rect in a texture plus a flag asking for its UVs to be turned, and
 * lays a set of sprites out side by side as PixVert2 cells for PlaneFromVertsAndUvsBuilder2.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public struct Sprite
    {
        public static Sprite CreateScaled(SX x, SY y, SX w, SY h, bool rotateCcw = false)
        {
            return new Sprite((float)x, (float)y, (float)w, (float)h, rotateCcw);
        }

        public Sprite(float x, float y, float w, float h, bool rotateCcw)
        {
            location = new Point(x, y);
            rotateVerticesCcw = rotateCcw;
            size = new Size(w, h);
            rect = new Rect(location.x, location.y, size.Width, size.Height);
        }

        public Point Location
        {
            get { return location; }
        }

        public bool RotateVerticesCcw
        {
            get { return rotateVerticesCcw; }
        }

        public Size Size
        {
            get { return size; }
        }

        public Rect Rect
        {
            get { return rect; }
        }

        /// <summary>
        /// Sets the flag on the instance it is called on and returns a copy of it, so it can be
        /// used inline, as in ToContiguousArrayOfPixVerts(a, b.RotateCcw()).
        /// </summary>
        public Sprite RotateCcw()
        {
            rotateVerticesCcw = true;
            return this;
        }
                
        /// <summary>
        /// Each sprite's screen rect starts at the summed widths of the sprites before it, at y 0,
        /// with the sprite's own size; for widths 10, 20 and 5 the x positions are 0, 10 and 30.
        /// </summary>
        public static PixVert2[] ToContiguousArrayOfPixVerts(params Sprite[] sprites)
        {
            var verts = new PixVert2[sprites.Length];
            var xverts = 0f;
            for (var i = 0; i < sprites.Length; i++)
            {
                if(i > 0) xverts += sprites[i-1].Size.Width;
                var sprite = sprites[i];
                var vert = new Rect(xverts, 0, sprite.Size.Width, sprite.size.Height);
                // The rotate flag is passed through from RotateVerticesCcw.
                verts[i] = new PixVert2(vert, new Rect(sprite.Rect), sprite.RotateVerticesCcw);
            }
            return verts;
        }

        private readonly Point location;
        private readonly Size size;
        private bool rotateVerticesCcw;
        private Rect rect;
    }
}
