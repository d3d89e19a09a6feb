/*
 * Sets up a model loaded through the NLD base with MLD.KutoNational. The constructor scales MH to
 * 0.9 on each axis and calls AM(0f) on seven named child paths. It then builds three QM materials
 * and applies them to the lanyard, the first club medal and the ball. HM passes those same three
 * materials to NM.AB after base.HM runs.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VLD : NLD
    {
        /// <summary>
        /// The three QM fields are created in the constructor and owned by this instance, so any
        /// material added here also needs its own NM.AB call in HM.
        /// </summary>
        private readonly QM _ballMaterial;

        private readonly QM _lanyardMaterial;

        private readonly QM _medalMaterial;

        public VLD(string a, ushort b) : base(a, b, MLD.KutoNational)
        {
            MH.NL = new UnityEngine.Vector3(0.9f, 0.9f, 0.9f);
            PK.HB(MH, "ACCESSORIES/lanyardSecond").AM(0f);
            PK.HB(MH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").AM(0f);
            PK.HB(MH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").AM(0f);
            PK.HB(MH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").AM(0f);
            PK.HB(MH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").AM(0f);
            PK.HB(MH, "medalClubSecond_ROTATE/medalClubSecond").AM(0f);
            PK.HB(MH, "medalsFirst_ROTATE/medalNational").AM(0f);
            var medalMaterial = new RM(VQ.CP.BP.JB, VQ.UQ.BQ.IB(PZ.NationalCard)).RB();
            _medalMaterial = medalMaterial;
            var lanyardMaterial = new RM(VQ.CP.NB, VQ.UQ.BQ.HB(PZ.NationalCard)).RB();
            _lanyardMaterial = lanyardMaterial;
            var ballMaterial = new RM(VQ.CP.KB, VQ.UQ.BQ.BB).RB();
            _ballMaterial = ballMaterial;
            // All three materials get the same AC value, 3004.
            _medalMaterial.AC = 3004;
            _lanyardMaterial.AC = 3004;
            _ballMaterial.AC = 3004;
            // Only the medal material gets the GarageBlur70 cube texture, _RimPower 0 and _ReflMix
            // 0.7.
            _medalMaterial.VB.SetTexture("_Cube", VQ.AP.BB("GarageBlur70"));
            _medalMaterial.CC("_RimPower", 0f);
            _medalMaterial.CC("_ReflMix", 0.7f);
            var lanyard = PK.HB(MH, "ACCESSORIES/lanyardFirst");
            lanyard.AL.renderer.material = _lanyardMaterial.VB;
            // Bone4 lets each vertex of this skinned mesh follow up to four bones.
            lanyard.AL.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
            PK.DB(PK.HB(MH, "medalsFirst_ROTATE/medalClubFirst"), _medalMaterial);
            PK.DB(PK.HB(MH, "ballAnim/BALL"), _ballMaterial);
        }

        protected override void HM()
        {
            // base.HM runs first, and then each of the three materials goes to NM.AB.
            base.HM();
            NM.AB(_medalMaterial);
            NM.AB(_lanyardMaterial);
            NM.AB(_ballMaterial);
        }
    }
}
