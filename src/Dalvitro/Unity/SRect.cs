/*
 * Holds a rectangle and converts it implicitly to a Unity Rect by passing all four values through
 * Resolution's AutoScale functions: left and width on X, top and height on Y. So the corner is
 * scaled rather than positioned, as in PRect.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public struct SRect
    {
        private readonly float left;

        private readonly float top;

        private readonly float width;

        private readonly float height;

        public SRect(float left, float top, float width, float height)
        {
            this.left = left;
            this.top = top;
            this.width = width;
            this.height = height;
        }

        public static implicit operator Rect(SRect r)
        {
            return new Rect(Resolution.AutoScaleX(r.left),
                            Resolution.AutoScaleY(r.top),
                            Resolution.AutoScaleX(r.width),
                            Resolution.AutoScaleY(r.height));
        }
    }
}
