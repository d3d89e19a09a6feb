/*
 * Builds the frozen-look face and handle materials for a bat by blending a freeze texture over the
 * bat's cached textures; the base class assigns and animates them.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
    public class FrozenBatModifier : FrozenBatModifierBase
    {
        public FrozenBatModifier(IDisposer disposer) : base(disposer)
        {
        }

        protected override void OnBatSet(Bat bat)
        {
            frozenFaceMaterialis = new Materialis(Assets.Shaders.Custom.AdditiveBlendTextures, skinRubberCachedTex).Retain();
            frozenFaceMaterialis.SetTexture("_BlendTex", Assets.Textures.BatModifiers.Freeze.Skin);
            frozenFaceMaterialis.SetFloat("_BlendColor", 0);
            // Blend starts at 0 and the main texture at full weight, the same values the base
            // Render tweens start from, so the overlay fades in without a jump.
            frozenFaceMaterialis.SetFloat("_MainTexColor", 1f);

            frozenHandleMaterialis = new Materialis(Assets.Shaders.Custom.AdditiveBlendTextures, handleCachedTex).Retain();
            frozenHandleMaterialis.SetTexture("_BlendTex", Assets.Textures.BatModifiers.Freeze.Handle);
            frozenHandleMaterialis.SetFloat("_BlendColor", 0);
            frozenHandleMaterialis.SetFloat("_MainTexColor", 1f);
        }
    }
}
