/*
 * Holds one TM wrapper built from shader XQ.BP.AP.LB and the given texture, with _OutlineColor set
 * to outlineColor or else XJ.FB(25, 25, 25, 255). VB reads the wrapper's VB, XB hands the wrapper
 * to PM.AB<SM>, and YB calls its RB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YYB : YD
    {
        private readonly TM materialWrapper;
        public YYB(CCFont font, NN texture, Color? outlineColor = null, float size = 1f) : base(font, size)
        {
            var shader = XQ.BP.AP.LB;
            materialWrapper = new TM(shader, texture);
            materialWrapper.BC("_OutlineColor", outlineColor ?? XJ.FB(25f, 25f, 25f, 255f));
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
