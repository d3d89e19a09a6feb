/*
 * Builds the international-card figure. It calls RM on the crown, the ball, the gold tooth, both
 * trophy parts and medalClubFirst, and dresses both lanyards and the two remaining medals. The
 * four extra materials get PB 3004. The medal materials use the GarageBlur70 cube with the same
 * rim and mix values JPD uses, and the lanyards receive theirs directly on their
 * SkinnedMeshRenderers. ZM releases the base materials first, then these four.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LPD : HPD
    {
        private readonly HM NationalLanyardMaterial;
        private readonly HM InternationalLanyardMaterial;
        private readonly HM InternationalMedalMaterial;
        private readonly HM NationalMedalMaterial;

        public LPD(string gameObjectName, ushort localisationIndex) : base(gameObjectName, localisationIndex, GPD.KutoInternational)
        {
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").RM();
            JH.HB("ballAnim/BALL").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").RM();
            JH.HB("medalsFirst_ROTATE/medalClubFirst").RM();

            // Both national and international variants are needed because this figure shows both
            // lanyards and both remaining medals.
            NationalLanyardMaterial = new IM(LQ.LO.OB, LQ.KQ.NP.BB(AIB.NationalCard), null).LB();
            InternationalLanyardMaterial = new IM(LQ.LO.OB, LQ.KQ.NP.BB(AIB.InternationalCard), null).LB();
            NationalMedalMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.CB(AIB.NationalCard), null).LB();
            InternationalMedalMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.CB(AIB.InternationalCard), null).LB();

            NationalLanyardMaterial.PB = 3004;
            InternationalLanyardMaterial.PB = 3004;
            NationalMedalMaterial.PB = 3004;
            InternationalMedalMaterial.PB = 3004;

            // The national medal uses rim 0 and mix 0.7; the international medal uses rim 0.25 and
            // mix 0.75.
            NationalMedalMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            NationalMedalMaterial.RB("_RimPower", 0f);
            NationalMedalMaterial.RB("_ReflMix", 0.7f);

            InternationalMedalMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            InternationalMedalMaterial.RB("_RimPower", 0.25f);
            InternationalMedalMaterial.RB("_ReflMix", 0.75f);

            // Skinned meshes get their material set on the renderer with Bone4 instead of through
            // DB.
            var lanyardFirst = JH.HB("ACCESSORIES/lanyardFirst");

            var lanyardFirstSkinnedMeshRenderer = lanyardFirst.TL.GetComponent<SkinnedMeshRenderer>();

            lanyardFirstSkinnedMeshRenderer.material = NationalLanyardMaterial.OB;
            lanyardFirstSkinnedMeshRenderer.quality = SkinQuality.Bone4;

            var lanyardSecond = JH.HB("ACCESSORIES/lanyardSecond");

            var lanyardSecondSkinnedMeshRenderer = lanyardSecond.TL.GetComponent<SkinnedMeshRenderer>();

            lanyardSecondSkinnedMeshRenderer.material = InternationalLanyardMaterial.OB;
            lanyardSecondSkinnedMeshRenderer.quality = SkinQuality.Bone4;

            JH.HB("medalClubSecond_ROTATE/medalClubSecond").DB(NationalMedalMaterial);
            JH.HB("medalsFirst_ROTATE/medalNational").DB(InternationalMedalMaterial);
        }

        /// <summary>
        /// Must list every material this constructor creates, after the base call.
        /// </summary>
        protected override void ZM()
        {
            base.ZM();
            EM.AB(NationalLanyardMaterial);
            EM.AB(InternationalLanyardMaterial);
            EM.AB(NationalMedalMaterial);
            EM.AB(InternationalMedalMaterial);
        }
    }
}
