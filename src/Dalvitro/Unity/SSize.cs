/*
 * Holds a width and height and converts them implicitly to Size through Resolution.AutoScaleX for
 * width and AutoScaleY for height.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public struct SSize
    {
        private readonly float width;

        private readonly float height;

        public SSize(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public static implicit operator Size(SSize ss)
        {
            return new Size(Resolution.AutoScaleX(ss.width),
                            Resolution.AutoScaleY(ss.height));
        }
    }
}
