/*
 * Creates a marker QD with KL taken from a.EB's x and y around a middle component of 2.5, applies
 * a.FB through KK.JB, gives it a material built by TM, and registers it with the LBC from a.DB. EB
 * calls highlight.JB and FB calls highlight.KB, but only when the highlighted flag changes.
 * Dispose releases the LBC, then the material, then the marker.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VFC :
        IDisposable
    {
        private readonly LBC highlight;
        private readonly QD marker;
        private readonly SM material;

        private bool highlighted;

        public VFC(NGC.LGC a)
        {
            marker = XQ.UO.NO.JB.BB();
            marker.EL = HMC.IB;
            marker.KL = new UnityEngine.Vector3(a.EB.x, 2.5f, a.EB.y);
            marker.NL = new UnityEngine.Vector3(1.6f, 1.6f, 1.6f);

            KK.JB(marker, a.FB);

            marker.YL<UnityEngine.BoxCollider>().material = XQ.VO.AB;

            material = new TM(XQ.EP.LB, XQ.WQ.SP.TF).RB();

            marker.AL.renderer.material = material.VB;

            highlight = a.DB;
            highlight.IB(marker);
        }

        public void Dispose()
        {
            UJ.AB(highlight);

            PM.AB(material);

            UJ.AB(marker);
        }

        public void EB()
        {
            // A repeated EB without an FB in between does nothing, so JB and KB always alternate
            // on highlight.
            if (highlighted)
            {
                return;
            }

            highlighted = true;

            highlight.JB();
        }

        public void FB()
        {
            if (!highlighted)
            {
                return;
            }

            highlighted = false;

            highlight.KB();
        }
    }
}
