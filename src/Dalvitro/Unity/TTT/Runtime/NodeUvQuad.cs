using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The four UVs of a rect of a texture; hands on to UvQuad.
    /// </summary>
    public sealed class NodeUvQuad
    {
        private readonly UvQuad quad;

        public NodeUvQuad(Dimensions textureSize, Rect rect)
        {
            quad = new UvQuad(new Size(textureSize.Width, textureSize.Height), rect);
        }

        public Vector2 Uv1 { get { return quad.Uv1; } }

        public Vector2 Uv2 { get { return quad.Uv2; } }

        public Vector2 Uv3 { get { return quad.Uv3; } }

        public Vector2 Uv4 { get { return quad.Uv4; } }

        public Vector2[] ToArray()
        {
            return quad.ToArray();
        }
    }
}
