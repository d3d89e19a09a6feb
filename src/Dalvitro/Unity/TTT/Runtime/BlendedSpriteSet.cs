/*
 * Replaces the base set's front and back materials with blend-shader materials built on the same
 * front and back textures. Both set the same two float parameters; they differ only in blend
 * texture, the front taking the second and the back the first.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BlendedSpriteSet : SpriteSet
    {
        public BlendedSpriteSet(SpriteSource source, SpriteSetStyle style)
            : base(source, style)
        {
            FrontMaterial = new MaterialBuilder(ResourceManager.Shaders.Effects.Blend, FrontTexture, null).Build();
            FrontMaterial.SetTexture("_BlendTex", ResourceManager.Textures.Effects.Blend.Second);
            FrontMaterial.SetFloat("_BlendColor", 0.0f);
            FrontMaterial.SetFloat("_MainTexColor", 1.0f);

            BackMaterial = new MaterialBuilder(ResourceManager.Shaders.Effects.Blend, BackTexture, null).Build();
            BackMaterial.SetTexture("_BlendTex", ResourceManager.Textures.Effects.Blend.First);
            BackMaterial.SetFloat("_BlendColor", 0.0f);
            BackMaterial.SetFloat("_MainTexColor", 1.0f);
        }
    }
}
