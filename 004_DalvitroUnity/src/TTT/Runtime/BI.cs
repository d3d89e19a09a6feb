using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The four UVs of a rect of a texture; hands on to UvQuad.
    /// </summary>
    public sealed class BI
    {
        private readonly UvQuad quad;

        public BI(Dimensions textureSize, Rect rect)
        {
            quad = new UvQuad(new Size(textureSize.Width, textureSize.Height), rect);
        }

        public Vector2 EB { get { return quad.Uv1; } }

        public Vector2 FB { get { return quad.Uv2; } }

        public Vector2 GB { get { return quad.Uv3; } }

        public Vector2 HB { get { return quad.Uv4; } }

        public Vector2[] IB()
        {
            return quad.ToArray();
        }
    }
}
