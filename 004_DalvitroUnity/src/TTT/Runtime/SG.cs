using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SG
    {
        public static Texture2D DB(Color color)
        {
            return ProceduralAssets.Textures.CreateSingleColour(color);
        }
    }
}
