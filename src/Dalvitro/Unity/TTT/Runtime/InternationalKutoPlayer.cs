/*
 * Builds the international-level player: it calls AM(0f) on six child paths, creates four extra
 * materials from national and international card data, sets AC to 3004 on each, binds two to the
 * lanyard meshes and two to medal objects, and hands them to PM.AB after the base materials.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class InternationalKutoPlayer : KutoPlayer
	{
		/// <summary>
		/// These four are created here rather than in the base, so the HM override must pass them
		/// on as well.
		/// </summary>
		readonly SM m_lanyardMaterial;
		readonly SM m_ribbonMaterial;
		readonly SM m_ribbonMedalMaterial;
		readonly SM m_lanyardMedalMaterial;

		
		public InternationalKutoPlayer (string package, ushort id) : base(package, id, KutoAnimation.KutoInternational)
		{
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").AM(0f);	// No crown
			RK.HB(RenderObject, "ballAnim/BALL").AM(0f);																// No Ball
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").AM(0f);			// No goldTeeth
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").AM(0f);		// No cup base						
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").AM(0f);			// No cup top
			RK.HB(RenderObject, "medalsFirst_ROTATE/medalClubFirst").AM(0f);											// No medal
			
			// Lanyard and ribbon use XQ.EP.OB with DQ.HB data, while the two medal materials use
			// XQ.EP.DP.JB, the same first argument as the base body, eye and flagstick materials,
			// with DQ.IB data; NationalCard feeds the lanyard pair and InternationalCard the
			// ribbon pair.
			m_lanyardMaterial = new TM(XQ.EP.OB, XQ.WQ.DQ.HB(EMode.NationalCard), null).RB();
			m_ribbonMaterial = new TM(XQ.EP.OB, XQ.WQ.DQ.HB(EMode.InternationalCard), null).RB();
			m_lanyardMedalMaterial = new TM(XQ.EP.DP.JB, XQ.WQ.DQ.IB(EMode.NationalCard), null).RB();
			m_ribbonMedalMaterial = new TM(XQ.EP.DP.JB, XQ.WQ.DQ.IB(EMode.InternationalCard), null).RB();

			m_lanyardMaterial.AC = 3004;
			m_ribbonMaterial.AC = 3004;
			m_lanyardMedalMaterial.AC = 3004;
			m_ribbonMedalMaterial.AC = 3004;

			// Both medal materials share the GarageBlur70 cube texture but get different _RimPower
			// (0 and 0.25) and _ReflMix (0.7 and 0.75) values.
			m_lanyardMedalMaterial.VB.SetTexture("_Cube", (Texture)XQ.CP.BB("GarageBlur70"));
			m_lanyardMedalMaterial.CC("_RimPower", 0.0f);
			m_lanyardMedalMaterial.CC("_ReflMix", 0.7f);

			m_ribbonMedalMaterial.VB.SetTexture("_Cube", (Texture)XQ.CP.BB("GarageBlur70"));
			m_ribbonMedalMaterial.CC("_RimPower", 0.25f);
			m_ribbonMedalMaterial.CC("_ReflMix", 0.75f);
			
			QD lanyardFirst = RK.HB(base.RenderObject, "ACCESSORIES/lanyardFirst");
			// Bone4 lets up to four bones influence each vertex of the skinned lanyard mesh.
			lanyardFirst.AL.renderer.material = m_lanyardMaterial.VB;
			lanyardFirst.AL.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
			QD lanyardSecond = RK.HB(base.RenderObject, "ACCESSORIES/lanyardSecond");
			lanyardSecond.AL.renderer.material = m_ribbonMaterial.VB;
			lanyardSecond.AL.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
			// medalClubFirst got AM(0f) above, so only these two medal objects receive materials.
			RK.DB(RK.HB(base.RenderObject, "medalClubSecond_ROTATE/medalClubSecond"), m_lanyardMedalMaterial);
			RK.DB(RK.HB(base.RenderObject, "medalsFirst_ROTATE/medalNational"), m_ribbonMedalMaterial);
		
		}

		protected override void HM ()
		{
			// Calling base.HM first passes the six base materials before these four.
			base.HM();
			PM.AB<SM>(m_lanyardMaterial);
			PM.AB<SM>(m_ribbonMaterial);
			PM.AB<SM>(m_lanyardMedalMaterial);
			PM.AB<SM>(m_ribbonMedalMaterial);
		}
	}
}
