using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Outline-only text material: an edge range of 1 to 1 leaves only the outline visible.
    /// </summary>
    public sealed class XYB : YD
    {
        private readonly SM materialWrapper;
        public XYB(float width, CCFont font, NN texture, NN distanceTexture, Color? outlineColor = null, float size = 1f) : base(font, size)
        {
            var shader = BF.ZE.YE.CB;
            materialWrapper = new TM(shader, texture);
            var outline = Numeric.UnitScaleToRange(width, 0.5f, 0.1f);
            materialWrapper.EC("_DistTex", distanceTexture);
            materialWrapper.CC("_EdgeMin", 1f);
            materialWrapper.CC("_EdgeMax", 1f);
            // The outline fades in over 0.05, sharper than in UYB.
            materialWrapper.CC("_OutlineMin", outline - 0.05f);
            materialWrapper.CC("_OutlineMax", outline);
            materialWrapper.BC("_OutlineColor", outlineColor ?? Color.black);
        }

        public sealed override Material VB => materialWrapper.VB;

        protected sealed override void XB()
        {
            PM.AB<SM>(materialWrapper);
        }

        protected sealed override void YB()
        {
            materialWrapper.RB();
        }
    }
}
