/*
 * Hands single-colour texture creation on to ProceduralAssets.Textures and returns its result.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ProceduralTextures
    {
        public static Texture2D CreateSingleColour(Color color)
        {
            return ProceduralAssets.Textures.CreateSingleColour(color);
        }
    }
}
