/*
 * Converts a pixel rect in a texture into four normalized UV corners, measuring v from the
 * opposite edge so that a rect at y 0 gets v 1.
 */
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class UvQuad
    {
        public UvQuad(Size textureSize, Rect rect)
        {
            var width = textureSize.Width;
            var height = textureSize.Height;

            var Wn = 1f / width;
            var Hn = 1f / height;

            // Example: in a 256 by 128 texture, rect (64, 32, 32, 16) gives Uv1 (0.25, 0.75), Uv2
            // (0.375, 0.75), Uv3 (0.25, 0.625) and Uv4 (0.375, 0.625).
            Uv1 = new Vector2(rect.x*Wn, (height - rect.y)*Hn);
            Uv2 = new Vector2(rect.xMax*Wn, (height - rect.y)*Hn);
            Uv3 = new Vector2(rect.x*Wn, (height - rect.yMax)*Hn);
            Uv4 = new Vector2(rect.xMax*Wn, (height - rect.yMax)*Hn);
        }

        public Vector2 Uv1 { get; private set; }
        public Vector2 Uv2 { get; private set; }
        public Vector2 Uv3 { get; private set; }
        public Vector2 Uv4 { get; private set; }

        public Vector2[] ToArray()
        {
            return new[] {Uv1, Uv2, Uv3, Uv4};
        }
    }
}
