/*
 * Builds the national-card figure with JH.FM at 0.9 on each axis. It calls RM on the second
 * lanyard, the crown, the gold tooth, both trophy parts, medalClubSecond and medalNational, and
 * dresses the first lanyard, medalClubFirst and the ball. Among IPD, JPD, LPD and RPD, it alone
 * keeps the ball and medalClubFirst. Its three extra materials get PB 3004 and are released in ZM
 * after the base ones.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RPD : HPD
    {
        private readonly HM BallMaterial;
        private readonly HM NationalLanyardMaterial;
        private readonly HM NationalMedalMaterial;

        public RPD(string gameObjectName, ushort localisationIndex) : base(gameObjectName, localisationIndex, GPD.KutoNational)
        {
            JH.FM = new Vector3(0.9f, 0.9f, 0.9f);

            JH.HB("ACCESSORIES/lanyardSecond").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").RM();
            JH.HB("medalClubSecond_ROTATE/medalClubSecond").RM();
            JH.HB("medalsFirst_ROTATE/medalNational").RM();

            // Unlike JPD and LPD, which dress medalClubSecond, this figure puts the national medal
            // on medalClubFirst.
            NationalMedalMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.CB(AIB.NationalCard), null).LB();
            NationalLanyardMaterial = new IM(LQ.LO.OB, LQ.KQ.NP.BB(AIB.NationalCard), null).LB();
            BallMaterial = new IM(LQ.LO.LB, LQ.KQ.NP.EB, null).LB();

            NationalMedalMaterial.PB = 3004;
            NationalLanyardMaterial.PB = 3004;
            BallMaterial.PB = 3004;

            // Uses the same GarageBlur70 cube, rim 0 and mix 0.7 as the national medal in JPD and
            // LPD; the ball material gets no cube.
            NationalMedalMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            NationalMedalMaterial.RB("_RimPower", 0f);
            NationalMedalMaterial.RB("_ReflMix", 0.7f);

            var lanyardFirst = JH.HB("ACCESSORIES/lanyardFirst");

            var lanyardFirstSkinnedMeshRenderer = lanyardFirst.TL.GetComponent<SkinnedMeshRenderer>();

            lanyardFirstSkinnedMeshRenderer.material = NationalLanyardMaterial.OB;
            lanyardFirstSkinnedMeshRenderer.quality = SkinQuality.Bone4;

            JH.HB("medalsFirst_ROTATE/medalClubFirst").DB(NationalMedalMaterial);
            JH.HB("ballAnim/BALL").DB(BallMaterial);
        }

        protected override void ZM()
        {
            base.ZM();
            EM.AB(NationalMedalMaterial);
            EM.AB(NationalLanyardMaterial);
            EM.AB(BallMaterial);
        }
    }
}
