/*
 * Builds the body that LKB creates for any terrain type other than SZB.BB and SZB.CB. GB takes the
 * body from XQ.SO.LO.KO.AB, applies a new material under "knockoutClubMesh" and places it from the
 * club placement. IB needs that stored body for its shadow part, so GB must come first. HB is
 * declared before IB here, which has no effect on use.
 */
using System;
using P31RestKit;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XJB : WJB, IDisposable
    {
        private QD shadowBody;
        private SM bodyMaterial;
        private SM shadowMaterial;
        private QD body;

        #region IDisposable

        public void Dispose()
        {
            PM.AB(bodyMaterial);
            PM.AB(shadowMaterial);

            UJ.AB(shadowBody);
            UJ.AB(body);
        }

        #endregion

        #region IAssetBodyRenderer

        public QD GB(float clubPlacement)
        {
            body = XQ.SO.LO.KO.AB.BB();
            bodyMaterial = new TM(
                XQ.BP.LB,
                XQ.WQ.QP.WE
            ).RB();

            RK.DB(body, bodyMaterial, "knockoutClubMesh");
            // With clubPlacement 1, x is 4.823 and the y entry for LK.KB is 90; -1 mirrors both.
            body.VL = new Vector3(4.823f * clubPlacement, 8f, 0.008f);
            body.XL = LK.KB(new Vector3(0, 90 * clubPlacement, 0));
            body.YL = new Vector3(0.008f, 0.008f, 0.008f);

            return body;
        }

        /// <summary>
        /// HB(1) gives (1.863, 4.056, 0) and JB(1) gives (5.143, 3.343, 0).
        /// </summary>
        public UnityEngine.Vector3 HB(float playerPlacement)
        {
            return new Vector3(1.863f * playerPlacement, 4.056f, 0f);
        }

        public QD IB()
        {
            shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.XE).RB();
            shadowBody = RK.HB(body, "knockoutClubShadowMesh");
            RK.DB(shadowBody, shadowMaterial);
            return shadowBody;
        }

        public UnityEngine.Vector3 JB(float clubPlacement)
        {
            return new Vector3(5.143f * clubPlacement, 3.343f, 0f);
        }

        #endregion
    }
}
