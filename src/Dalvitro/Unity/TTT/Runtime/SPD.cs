/*
 * Sets up the KutoWorld variant of HPD. The constructor runs a set of JH-relative paths through
 * FK.HB and RM(0f), builds five HM objects with IM(...).LB(), and gives three of them a cube
 * texture and two shader floats. It then attaches all five to lanyard, medal and trophy nodes. ZM
 * first runs base.ZM and then passes each of the five HM fields to EM.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SPD : HPD
    {
        /// <summary>
        /// WH and XH end up as the lanyard materials, while ZH, YH and AI go through FK.DB onto
        /// medal and trophy nodes.
        /// </summary>
        private readonly HM WH;
        private readonly HM XH;
        private readonly HM YH;
        private readonly HM ZH;
        private readonly HM AI;

        public SPD(string id, ushort numMats)
        : base(id, numMats, GPD.KutoWorld)
        {
            // ................................................
            // Hide some things.
            FK.HB(JH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown")
            .RM(0f);
            FK.HB(JH, "ballAnim/BALL")
            .RM(0f);
            FK.HB(JH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth")
            .RM(0f);
            FK.HB(JH, "medalsFirst_ROTATE/medalClubFirst")
            .RM(0f);

            // ................................................
            // Create materials.
            WH = new IM(LQ.LO.get_OB(),
                         LQ.KQ.NP.BB(AIB.NationalCard)
                        ).LB();
            // Built the same way as WH and differing only in the AIB value; ZH and YH below pair
            // CB with the same two values.
            XH = new IM(LQ.LO.get_OB(),
                         LQ.KQ.NP.BB(AIB.InternationalCard)
                        ).LB();
            ZH = new IM(LQ.LO.JO.get_KB(),
                         LQ.KQ.NP.CB(AIB.NationalCard)
                        ).LB();
            YH = new IM(LQ.LO.JO.get_KB(),
                         LQ.KQ.NP.CB(AIB.InternationalCard)
                        ).LB();
            AI = new IM(LQ.LO.JO.get_KB(),
                         LQ.KQ.NP.get_LB()
                        ).LB();

            // These calls read OB from the objects built above, so they must come after those
            // constructions. ZH, YH and AI differ only in their cube texture and the two float
            // values.
            ZH.OB.SetTexture("_Cube", (UnityEngine.Texture)LQ.IN.AB("GarageBlur70"));
            ZH.RB("_RimPower", 0f);
            ZH.RB("_ReflMix", 0.7f);

            YH.OB.SetTexture("_Cube", (UnityEngine.Texture)LQ.IN.AB("GarageBlur70"));
            YH.RB("_RimPower", 0.25f);
            YH.RB("_ReflMix", 0.75f);

            AI.OB.SetTexture("_Cube", (UnityEngine.Texture)LQ.IN.AB("GarageBlur25"));
            AI.RB("_RimPower", 0.17f);
            AI.RB("_ReflMix", 0.7f);

            OD ooo = FK.HB(JH, "ACCESSORIES/lanyardFirst");
            // GetComponent returns null when the node has no Renderer or SkinnedMeshRenderer, and
            // either line would then throw. Bone4 lets up to four bones influence each vertex.
            ooo.TL.GetComponent<UnityEngine.Renderer>().material = WH.OB;
            ooo.TL.GetComponent<UnityEngine.SkinnedMeshRenderer>().quality = UnityEngine.SkinQuality.Bone4;

            OD xxx = FK.HB(JH, "ACCESSORIES/lanyardSecond");
            xxx.TL.GetComponent<UnityEngine.Renderer>().material = XH.OB;
            xxx.TL.GetComponent<UnityEngine.SkinnedMeshRenderer>().quality = UnityEngine.SkinQuality.Bone4;

            FK.DB(FK.HB(JH, "medalClubSecond_ROTATE/medalClubSecond"), ZH);
            FK.DB(FK.HB(JH, "medalsFirst_ROTATE/medalNational"), YH);
            // The trophy base and top share AI, so the single EM.AB(AI) call in ZM covers both.
            FK.DB(FK.HB(JH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase"), AI);
            FK.DB(FK.HB(JH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop"), AI);
        }

        // ####################################################################

        protected override void ZM()
        {
            base.ZM();

            // ................................................
            // Destroy stuff.
            EM.AB(WH);
            EM.AB(XH);
            EM.AB(ZH);
            EM.AB(YH);
            EM.AB(AI);
        }
    }
}
