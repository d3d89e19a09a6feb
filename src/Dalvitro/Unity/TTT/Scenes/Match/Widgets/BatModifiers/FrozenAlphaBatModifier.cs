/*
 * Builds the frozen-look face and handle materials for a bat with a shader that also takes an
 * alpha value, so the freeze overlay can be drawn partly transparent; the base class later assigns
 * and animates these materials.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
    public class FrozenAlphaBatModifier : FrozenBatModifierBase
    {

        public FrozenAlphaBatModifier(IDisposer disposer) : base(disposer)
        {
            // Starts fully opaque. Alpha is read only in OnBatSet, so a value set after that call
            // does not reach the materials.
            Alpha = 1f;
        }

        public float Alpha { private get; set; }

        protected override void OnBatSet(Bat bat)
        {
            frozenFaceMaterialis = new Materialis(Assets.Shaders.Custom.AdditiveBlendTexturesWithAlpha, skinRubberCachedTex).Retain();
            frozenFaceMaterialis.SetTexture("_BlendTex", Assets.Textures.BatModifiers.Freeze.Skin);
            frozenFaceMaterialis.SetFloat("_BlendColor", 0);
            frozenFaceMaterialis.SetFloat("_MainTexColor", 1f);
            frozenFaceMaterialis.SetFloat("_Alpha", Alpha);

            frozenHandleMaterialis = new Materialis(Assets.Shaders.Custom.AdditiveBlendTexturesWithAlpha, handleCachedTex).Retain();
            frozenHandleMaterialis.SetTexture("_BlendTex", Assets.Textures.BatModifiers.Freeze.Handle);
            frozenHandleMaterialis.SetFloat("_BlendColor", 0);
            frozenHandleMaterialis.SetFloat("_MainTexColor", 1f);
            frozenHandleMaterialis.SetFloat("_Alpha", Alpha);
        }
    }
}
