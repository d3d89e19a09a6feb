/*
 * Builds the gold-card figure, which keeps the crown, the gold tooth, both trophy parts, both
 * lanyards and two medals; it calls RM only on the ball and medalClubFirst. It creates seven extra
 * materials, sets each to PB 3004 like the base figure parts, and gives the medals, trophy and
 * crown their cube textures before passing them to the matching nodes. ZM calls the base release
 * first and then releases all seven.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JPD : HPD
    {
        private readonly HM CrownMaterial;
        private readonly HM GoldToothMaterial;
        private readonly HM NationalLanyardMaterial;
        private readonly HM InternationalLanyardMaterial;
        private readonly HM InternationalMedalMaterial;
        private readonly HM NationalMedalMaterial;
        private readonly HM TrophyMaterial;

        public JPD(string gameObjectName, ushort localisationIndex) : base(gameObjectName, localisationIndex, GPD.KutoGold)
        {
            JH.HB("ballAnim/BALL").RM();

            JH.HB("medalsFirst_ROTATE/medalClubFirst").RM();

            // Lanyard and medal textures come from the NP.BB and NP.CB lookups by card type, the
            // same lookups LPD and RPD use, so national and international variants stay consistent
            // across figures.
            NationalLanyardMaterial = new IM(LQ.LO.OB, LQ.KQ.NP.BB(AIB.NationalCard), null).LB();
            InternationalLanyardMaterial = new IM(LQ.LO.OB, LQ.KQ.NP.BB(AIB.InternationalCard), null).LB();
            NationalMedalMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.CB(AIB.NationalCard), null).LB();
            InternationalMedalMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.CB(AIB.InternationalCard), null).LB();
            TrophyMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.LB, null).LB();
            CrownMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.GB, null).LB();
            // GoldToothMaterial gets no cube texture and no rim or mix values below, unlike the
            // medals, the trophy and the crown.
            GoldToothMaterial = new IM(LQ.LO.LB, LQ.KQ.NP.JB, null).LB();

            NationalLanyardMaterial.PB = 3004;
            InternationalLanyardMaterial.PB = 3004;
            NationalMedalMaterial.PB = 3004;
            InternationalMedalMaterial.PB = 3004;
            TrophyMaterial.PB = 3004;
            CrownMaterial.PB = 3004;
            GoldToothMaterial.PB = 3004;

            NationalMedalMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            NationalMedalMaterial.RB("_RimPower", 0f);
            NationalMedalMaterial.RB("_ReflMix", 0.7f);

            InternationalMedalMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            InternationalMedalMaterial.RB("_RimPower", 0.25f);
            InternationalMedalMaterial.RB("_ReflMix", 0.75f);

            // The trophy and crown use GarageBlur25-family cubes instead of the GarageBlur70 used
            // by the medals.
            TrophyMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur25"));
            TrophyMaterial.RB("_RimPower", 0.17f);
            TrophyMaterial.RB("_ReflMix", 0.7f);

            CrownMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur25_GOLDEN"));
            CrownMaterial.RB("_RimPower", 0.6f);
            CrownMaterial.RB("_ReflMix", 0.65f);

            // The lanyards are skinned meshes, so their materials go onto the SkinnedMeshRenderer
            // with Bone4 instead of through DB.
            var lanyardFirst = JH.HB("ACCESSORIES/lanyardFirst");

            var lanyardFirstSkinnedMeshRenderer = lanyardFirst.TL.GetComponent<SkinnedMeshRenderer>();

            lanyardFirstSkinnedMeshRenderer.material = NationalLanyardMaterial.OB;
            lanyardFirstSkinnedMeshRenderer.quality = SkinQuality.Bone4;

            var lanyardSecond = JH.HB("ACCESSORIES/lanyardSecond");

            var lanyardSecondSkinnedMeshRenderer = lanyardSecond.TL.GetComponent<SkinnedMeshRenderer>();

            lanyardSecondSkinnedMeshRenderer.material = InternationalLanyardMaterial.OB;
            lanyardSecondSkinnedMeshRenderer.quality = SkinQuality.Bone4;

            // medalClubSecond takes the national material and medalNational the international one,
            // the same pairing LPD uses.
            JH.HB("medalClubSecond_ROTATE/medalClubSecond").DB(NationalMedalMaterial);
            JH.HB("medalsFirst_ROTATE/medalNational").DB(InternationalMedalMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").DB(TrophyMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").DB(TrophyMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").DB(CrownMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").DB(GoldToothMaterial);
        }

        /// <summary>
        /// Every material this constructor creates must be listed here, or EM.AB never receives it.
        /// </summary>
        protected override void ZM()
        {
            base.ZM();
            EM.AB(NationalLanyardMaterial);
            EM.AB(InternationalLanyardMaterial);
            EM.AB(NationalMedalMaterial);
            EM.AB(InternationalMedalMaterial);
            EM.AB(TrophyMaterial);
            EM.AB(CrownMaterial);
            EM.AB(GoldToothMaterial);
        }
    }
}
