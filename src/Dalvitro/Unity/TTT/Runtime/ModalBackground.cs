/*
 * Holds the tile textures for drawing a modal frame: a centre, four edges, four corners and an
 * extra left-edge top-corner tile, none of which can change after construction. The constructor
 * takes them by position, so argument order decides each slot. For example, the ninth argument
 * becomes TopLeft and the tenth becomes LeftEdgeTopCornerTile.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ModalBackground
    {
        public ModalBackground(Texture2D ct,
            Texture2D top,
            Texture2D topRight,
            Texture2D right,
            Texture2D bottomRight,
            Texture2D bottom,
            Texture2D bottomLeft,
            Texture2D left,
            Texture2D onTopLeft,
            Texture2D left2)
        {
            // No argument is checked, so a null texture is stored as it is.
            this.CENTRETile = ct;
            this.TopEdgeTile = top;
            this.TopRight = topRight;
            this.RightEdgeTile = right;
            this.BottomRight = bottomRight;
            this.BottomEdge = bottom;
            this.BottomLeft = bottomLeft;
            this.LeftEdgeTile = left;
            this.TopLeft = onTopLeft;
            this.LeftEdgeTopCornerTile = left2;
        }

        public Texture2D CENTRETile { get; private set; }

        public Texture2D TopEdgeTile { get; private set; }

        public Texture2D TopRight { get; private set; }

        public Texture2D RightEdgeTile { get; private set; }

        public Texture2D BottomRight { get; private set; }

        public Texture2D BottomEdge { get; private set; }

        public Texture2D BottomLeft { get; private set; }

        public Texture2D LeftEdgeTile { get; private set; }

        public Texture2D TopLeft { get; private set; }

        public Texture2D LeftEdgeTopCornerTile { get; private set; }
    }
}
