/*
 * Builds 1×1 ARGB32 textures of a single colour, without mipmaps. Each property access and each
 * call creates and uploads a new texture; nothing is cached.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.ProceduralAssets
{
    public static class Textures
    {
        public static Texture2D Clear
        {
            get { return CreateSingleColorTexture(Color.clear); }
        }

        public static Texture2D SolidBlack
        {
            get { return CreateSingleColorTexture(Color.black); }
        }

        public static Texture2D SolidLight
        {
            get { return CreateSingleColorTexture(Color.white); }
        }

        public static Texture2D CreateSingleColour(Color color)
        {
            return CreateSingleColorTexture(color);
        }

        static Texture2D CreateSingleColorTexture(Color color)
        {
            const int SIZE = 1;

            var tex = new Texture2D(SIZE, SIZE, TextureFormat.ARGB32, false);

            // The one-element pixel array matches the 1×1 size. Apply uploads the pixels, and
            // without it the new colour is not used when rendering.
            tex.SetPixels(new[] {color});
            tex.Apply();

            return tex;
        }
    }
}
