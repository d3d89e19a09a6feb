/*
 * Lazily creates and caches the material that pairs the scorer atlas texture with its shader;
 * later reads return the same instance.
 */
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    public static class Materials
    {
        static Material overlayScorerAtlas;

        public static Material OverlayScorerAtlas
        {
            get
            {
                // Unity's overloaded null test also treats a destroyed material as null, so in
                // that case it is rebuilt.
                if (overlayScorerAtlas != null)
                {
                    return overlayScorerAtlas;
                }

                overlayScorerAtlas = Graphic.StandardMaterial(
                    Assets.Textures.Atlases.ScorerAtlas,
                    Assets.Shaders.AlphaSelfIllumAlphaCombine
                );

                return overlayScorerAtlas;
            }
        }
    }
}
