/*
 * Builds the active body that MKB creates for terrain types other than SZB.BB and SZB.CB. Its GB
 * and IB repeat YJB exactly: same source XQ.SO.LO.KO.DB, mesh name "leagueClubMesh", materials and
 * placement, with IB reading the body GB stored. Only the offsets differ, e.g. HB(1) gives (2.27,
 * 3.614, 0) against (2.735, 3.286, 0) in YJB.
 */
using System;
using UnityEngine;
using P31RestKit;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZJB : WJB, IDisposable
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
            body = XQ.SO.LO.KO.DB.BB();
            bodyMaterial = new TM(
                XQ.BP.LB,
                XQ.WQ.QP.CF
            ).RB();

            RK.DB(body, bodyMaterial, "leagueClubMesh");
            body.VL = new Vector3(4.823f * clubPlacement, 8f, 0.008f);
            body.XL = LK.KB(new Vector3(0, 90 * clubPlacement, 0));
            body.YL = new Vector3(0.008f, 0.008f, 0.008f);
            return body;
        }

        /// <summary>
        /// GB must run first; until then the body field is null.
        /// </summary>
        public QD IB()
        {
            shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.DF).RB();
            shadowBody = RK.HB(body, "leagueClubShadowMesh");
            RK.DB(shadowBody, shadowMaterial);
            return shadowBody;
        }

        public Vector3 HB(float playerPlacement)
        {
            return new Vector3(2.27f * playerPlacement, 3.614f, 0f);
        }

        public Vector3 JB(float clubPlacement)
        {
            // JB(-1) gives (-5.55, 3.037, 0).
            return new Vector3(5.55f * clubPlacement, 3.037f, 0f);
        }

        #endregion
    }
}
