/*
 * Builds the idle body that MKB creates for terrain types other than SZB.BB and SZB.CB. GB takes
 * the body from XQ.SO.LO.KO.DB, applies a new material under "leagueClubMesh" and places it from
 * the club placement. IB reads that stored body for its shadow part. ZJB shares all of this, so
 * only the HB and JB offsets tell the two apart.
 */
using System;
using UnityEngine;
using P31RestKit;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YJB : WJB, IDisposable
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
            // clubPlacement -1 gives x -4.823 and passes y -90 to LK.KB.
            body.VL = new Vector3(4.823f * clubPlacement, 8f, 0.008f);
            body.XL = LK.KB(new Vector3(0, 90 * clubPlacement, 0));
            body.YL = new Vector3(0.008f, 0.008f, 0.008f);
            return body;
        }

        /// <summary>
        /// HB(1) gives (2.735, 3.286, 0); JB(1) gives (6.015, 2.709, 0).
        /// </summary>
        public Vector3 HB(float playerPlacement)
        {
            return new Vector3(2.735f * playerPlacement, 3.286f, 0f);
        }

        /// <summary>
        /// Call only after GB, which sets the body field.
        /// </summary>
        public QD IB()
        {
            shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.DF).RB();
            shadowBody = RK.HB(body, "leagueClubShadowMesh");
            RK.DB(shadowBody, shadowMaterial);
            return shadowBody;
        }

        public Vector3 JB(float clubPlacement)
        {
            return new Vector3(6.015f * clubPlacement, 2.709f, 0f);
        }

        #endregion
    }
}
