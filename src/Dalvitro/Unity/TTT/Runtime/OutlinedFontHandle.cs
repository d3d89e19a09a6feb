/*
 * Renders text through the SmoothStroke shader using a distance texture, a blended glyph edge and
 * an outline band. The material wrapper is created once in the constructor. YB retains it, XB
 * releases it, and Material reads through to it. The outline color is black unless outlineColor is
 * given.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OutlinedFontHandle : FontHandle
    {
        private readonly IMaterialHandle materialWrapper;
        public OutlinedFontHandle(float width, CCFont font, IRefCountedTexture texture, IRefCountedTexture distanceTexture, Color? outlineColor = null, float size = 1f) : base(font, size)
        {
            var shader = RuntimeShaders.ShaderW.TextShader.SmoothStroke;
            materialWrapper = new RefCountedMaterial(shader, texture);
            var outline = Numeric.UnitScaleToRange(width, 0.5f, 0.1f);
            materialWrapper.SetTexture("_DistTex", distanceTexture);
            // The glyph edge blends across 0.45 to 0.55, a band 0.1 wide centred on 0.5.
            materialWrapper.SetFloat("_EdgeMin", 0.45f);
            materialWrapper.SetFloat("_EdgeMax", 0.55f);
            // The outline fades in over 0.1 below the threshold, a softer band than in OutlineOnlyFontHandle.
            materialWrapper.SetFloat("_OutlineMin", outline - 0.1f);
            // With an outline of 0.3, the band runs from 0.2 to 0.3.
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
