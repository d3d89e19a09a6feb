/*
 * Builds a body by calling BB on XQ.SO.LO.KO.GB and gives the result of RK.HB for
 * "specialClubChampionshipsMesh" a new material and its own VL offset. It then sets the body's
 * position, rotation input and scale from a club placement. IB later builds a shadow part from
 * that same body. NKB creates this class for any terrain type other than SZB.BB and SZB.CB.
 */
using System;
using P31RestKit;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AKB : WJB, IDisposable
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

        /// <summary>
        /// clubPlacement scales both the x position and the y entry passed to LK.KB: 1 gives x
        /// 4.934 and y 90, and -1 gives -4.934 and -90. The x entry of 346 and the 0.009 scale
        /// differ from the other bodies.
        /// </summary>
        public QD GB(float clubPlacement)
        {
            body = XQ.SO.LO.KO.GB.BB();
            bodyMaterial = new TM(
                XQ.BP.LB,
                XQ.WQ.QP.IF
            ).RB();

            var trophyMeshBody = RK.HB(body, "specialClubChampionshipsMesh");
            RK.DB(trophyMeshBody, bodyMaterial);
            trophyMeshBody.VL = new Vector3(0, 11.989f, 2.989f);


            body.VL = new Vector3(4.934f * clubPlacement, 8f, 0.008f);
            body.XL = LK.KB(new Vector3(346, 90 * clubPlacement, 0));
            body.YL = new Vector3(0.009f, 0.009f, 0.009f);
            return body;
        }

        /// <summary>
        /// Reads the body field that GB stores, so GB must run first.
        /// </summary>
        public QD IB()
        {
            shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.JF).RB();
            shadowBody = RK.HB(body, "specialClubChampionshipsShadowMesh");
            RK.DB(shadowBody, shadowMaterial);
            return shadowBody;
        }

        /// <summary>
        /// HB and JB return fixed offsets in which only x follows the placement, e.g. HB(-1) gives
        /// (-1.834, 4.04, 0).
        /// </summary>
        public Vector3 HB(float playerPlacement)
        {
            return new Vector3(1.834f * playerPlacement, 4.04f, 0f);
        }

        public Vector3 JB(float clubPlacement)
        {
            return new Vector3(5.114f * clubPlacement, 3.327f, 0f);
        }

        #endregion
    }
}
