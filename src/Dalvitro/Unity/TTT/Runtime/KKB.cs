/*
 * Builds the body that NKB creates for SZB.CB. Unlike HKB, GB passes the body and
 * "specialWorldChampsMesh" to RK.HB and gives the new material to that result. The body's own
 * position, rotation input and 0.008 scale are then set directly. IB adds a shadow part from the
 * same stored body.
 */
using System;
using P31RestKit;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KKB : WJB, IDisposable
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
            body = XQ.SO.LO.KO.HB.BB();
            bodyMaterial = new TM(
                XQ.BP.LB,
                XQ.WQ.QP.MF
            ).RB();

            var trophyMeshBody = RK.HB(body, "specialWorldChampsMesh");
            RK.DB(trophyMeshBody, bodyMaterial);

            // x is 4.934 times clubPlacement and the y entry for LK.KB is 90 times it, with an x
            // entry of 0 where AKB uses 346.
            body.VL = new Vector3(4.934f * clubPlacement, 8f, 0.008f);
            body.XL = LK.KB(new Vector3(0, 90 * clubPlacement, 0));
            body.YL = new Vector3(0.008f, 0.008f, 0.008f);
            return body;
        }

        /// <summary>
        /// Reads the body field, so GB must run first.
        /// </summary>
        public QD IB()
        {
            shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.NF).RB();
            shadowBody = RK.HB(body, "specialWorldChampsShadowMesh");
            RK.DB(shadowBody, shadowMaterial);
            return shadowBody;
        }

        /// <summary>
        /// HB(-1) gives (-1.406, 4.072, 0); JB(1) gives (4.997, 3.534, 0).
        /// </summary>
        public Vector3 HB(float playerPlacement)
        {
            return new Vector3(1.406f * playerPlacement, 4.072f, 0f);
        }

        public Vector3 JB(float clubPlacement)
        {
            return new Vector3(4.997f * clubPlacement, 3.534f, 0f);
        }

        #endregion
    }
}
