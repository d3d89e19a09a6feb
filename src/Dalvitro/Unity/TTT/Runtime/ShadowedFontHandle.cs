/*
 * Renders text through the CCTextSmoothShadow shader with a glyph edge band, a shadow band and a
 * small UV offset for the shadow. The shadow is black unless shadowColor is given. YB retains the
 * material wrapper, XB releases it, and Material reads through to it.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ShadowedFontHandle : FontHandle
    {
        private readonly IMaterialHandle materialWrapper;
        public ShadowedFontHandle(float width, CCFont font, IRefCountedTexture texture, Color? shadowColor = null, float size = 1f) : base(font, size)
        {
            var shader = RuntimeShaders.ShaderW.TextShader.CCShaders.CCTextSmoothShadow;
            materialWrapper = new RefCountedMaterial(shader, texture);
            materialWrapper.SetFloat("_EdgeMin", 0.45f);
            materialWrapper.SetFloat("_EdgeMax", 0.55f);
            // The shadow band from 0.4 to 0.5 sits 0.05 below the 0.45 to 0.55 edge band.
            materialWrapper.SetFloat("_ShadowMin", 0.4f);
            materialWrapper.SetFloat("_ShadowMax", 0.5f);
            // The shadow shifts by 0.003 in each UV axis, negative in U and positive in V.
            materialWrapper.SetFloat("_ShadowOffsetU", -0.003f);
            materialWrapper.SetFloat("_ShadowOffsetV", 0.003f);
            materialWrapper.SetColor("_ShadowColor", shadowColor ?? Color.black);
        }

        public sealed override Material Material => materialWrapper.Material;

        protected sealed override void XB()
        {
            References.ReleaseIfNotNull<IMaterialHandle>(materialWrapper);
        }

        protected sealed override void YB()
        {
            materialWrapper.Retain();
        }
    }
}
