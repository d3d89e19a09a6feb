/*
 * Holds a rectangle in unscaled coordinates and converts it implicitly to a Unity Rect. Left and
 * top pass through Resolution's AutoPosition functions, while width and height pass through
 * AutoScale, so the corner is positioned and the extent is scaled.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public struct PRect
    {
        private readonly float left;

        private readonly float top;

        private readonly float width;

        private readonly float height;

        public PRect(float left, float top, float width, float height)
        {
            this.left = left;
            this.top = top;
            this.width = width;
            this.height = height;
        }

        public static implicit operator Rect(PRect r)
        {
            return new Rect(Resolution.AutoPositionX(r.left),
                            Resolution.AutoPositionY(r.top),
                            Resolution.AutoScaleX(r.width),
                            Resolution.AutoScaleY(r.height));
        }
    }
}
