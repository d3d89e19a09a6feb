/*
 * Renders text through the SmoothStroke shader using a distance texture and an outline band. The
 * material wrapper is created once in the constructor. YB retains it, XB releases it, and Material
 * reads through to it. The outline color is black unless outlineColor is given.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OutlineOnlyFontHandle : FontHandle
    {
        private readonly IMaterialHandle materialWrapper;
        public OutlineOnlyFontHandle(float width, CCFont font, IRefCountedTexture texture, IRefCountedTexture distanceTexture, Color? outlineColor = null, float size = 1f) : base(font, size)
        {
            var shader = RuntimeShaders.ShaderW.TextShader.SmoothStroke;
            materialWrapper = new RefCountedMaterial(shader, texture);
            var outline = Numeric.UnitScaleToRange(width, 0.5f, 0.1f);
            materialWrapper.SetTexture("_DistTex", distanceTexture);
            // Setting edge min and max both to 1 leaves a zero-width edge band, unlike the 0.45 to
            // 0.55 band in OutlinedFontHandle.
            materialWrapper.SetFloat("_EdgeMin", 1f);
            materialWrapper.SetFloat("_EdgeMax", 1f);
            // The outline fades in over 0.05, sharper than in OutlinedFontHandle.
            materialWrapper.SetFloat("_OutlineMin", outline - 0.05f);
            // With an outline of 0.3, the band runs from 0.25 to 0.3.
            materialWrapper.SetFloat("_OutlineMax", outline);
            materialWrapper.SetColor("_OutlineColor", outlineColor ?? Color.black);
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
