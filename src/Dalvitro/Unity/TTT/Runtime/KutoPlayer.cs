/*
 * Base class for the animated player figure. The constructor obtains the render object for the
 * given package, copies its AL into its own, sets up the Animator with the
 * MiletixAnimatorController and starts KutoStatic, then builds six materials and binds them by
 * child path to the flagstick, flag, eyes, teeth, body and two shadows. The public state methods
 * go through PlayAnimation, which remembers the last state so a repeat request does not restart
 * it; Stop clears that memory and freezes the animator.
 */
using System;


using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class KutoPlayer : SD
	{
		protected static int m_count;

		/// <summary>
		/// Per-variant animation from the subclass; ReturnToPosition replays it and Win starts it
		/// at a random offset.
		/// </summary>
		readonly KutoAnimation m_animation;
		protected readonly QD RenderObject;
		Animator m_animator;
		SM m_bodyMaterial;
		/// <summary>
		/// Last state passed to PlayAnimation or PlayAnimationRandom; null after Stop, so the next
		/// request for any state, even the same one, plays again.
		/// </summary>
		KutoAnimation? m_animationClipName;
		SM m_eyeMaterial;
		SM m_flagMaterial;
		SM m_flagstickMaterial;
		QD m_tableShadow;
		SM m_tableShadowMaterial;
		QD m_bodyShadow;
		SM m_bodyShadowMaterial;
		
		protected KutoPlayer (string package, ushort id, KutoAnimation animation)
		{
			m_animation = animation;
			// RenderObject is set before any subclass constructor body runs, so subclasses can
			// look up their own child paths in it.
			RenderObject = XQ.UO.SO.AB.BB(null, null, null, null, package, null, null, true);
			AL = RenderObject.AL;
			// InitAnimator already calls PlayAnimation, which needs RenderObject assigned.
			InitAnimator();
			InitMaterials(id);
		}
		
		/// <summary>
		/// NationalCard, InternationalCard, WorldChampCard and GoldCard each get their own subclass
		/// and any other mode falls back to ClubKutoPlayer; for example Create(7, EMode.GoldCard)
		/// builds a GoldCardKutoPlayer with package "Kuto".
		/// </summary>
		public static KutoPlayer Create (ushort id, EMode mode, string package = "Kuto")
		{
			switch (mode)
			{
			case EMode.NationalCard:
				return new NationalKutoPlayer(package, id);
			case EMode.InternationalCard:
				return new InternationalKutoPlayer(package, id);
			case EMode.WorldChampCard:
				return new ChampionKutoPlayer(package, id);
			case EMode.GoldCard:
				return new GoldCardKutoPlayer(package, id);
			default:
				return new ClubKutoPlayer (package, id);

			}
		}
		
		/// <summary>
		/// Uses the same XQ.WQ.QP.VC lookup that gave the flag its data for the constructor's id.
		/// </summary>
		public void SetColor (ushort asId) {
			m_flagMaterial.DC (XQ.WQ.QP.VC (asId));
		}
		
		/// <summary>
		/// KutoSide wires this left variant to the second side and the right one to the first.
		/// </summary>
		public void ToLaunchPositionLeft()
		{
			PlayAnimation (KutoAnimation.KutoFightLeft);
		}
		
		public void ToLaunchPositionRight()
		{
			PlayAnimation (KutoAnimation.KutoFightRight);
		}
		
		public void ToFade ()
		{
			m_bodyShadow.AM (0f);
			// The body shadow gets AM(0f) at once, while the table shadow goes through ZJ.EB
			// towards 0 with linear easing and 0.2, and HideTableShadow applies AM(0f) to it on
			// completion.
			ZJ.EB (m_tableShadow, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, HideTableShadow);
		}
		
		public void ReturnToPosition()
		{
			PlayAnimation (m_animation);
		}
		
		public void Win()
		{
			PlayAnimationRandom(m_animation, 5, 9);
		}
		
		public void Lose()
		{
			PlayAnimation(KutoAnimation.KutoLose);
		}
		

		public void ToQuitLeft()
		{
			PlayAnimation(KutoAnimation.KutoQuitLeft);
		}
		
		public void ToQuitRight()
		{
			PlayAnimation(KutoAnimation.KutoQuitRight);
		}

		public void ToClucClose ()
		{
			// Follows the steps of ToFade in reverse: BM(0f) on both shadows, ZJ.VB at 0 on the
			// table shadow, then ZJ.EB towards 1 with the same easing and 0.2 but no completion
			// callback.
			m_bodyShadow.BM (0f);
			m_tableShadow.BM (0f);
			ZJ.VB (m_tableShadow, 0f, false);
			ZJ.EB (m_tableShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
		}

		public void Stop()
		{
			// With speed 0 the animator holds its current frame; clearing the remembered state
			// lets the next PlayAnimation call restart with speed 1.
			m_animationClipName = null;
			m_animator.speed = 0f;
		}
		
		public void Victory()	
		{
			PlayAnimation(KutoAnimation.KutoWin);
		}

		protected override void HM ()
		{
			// The eye material is passed once although it is bound to both eyes and the teeth.
			PM.AB<SM>(m_bodyMaterial);
			PM.AB<SM>(m_eyeMaterial);
			PM.AB<SM>(m_flagstickMaterial);
			PM.AB<SM>(m_tableShadowMaterial);
			PM.AB<SM>(m_flagMaterial);
			PM.AB<SM>(m_bodyShadowMaterial);
		}

		#region Private methods

		void InitMaterials (ushort id)
		{
			m_flagstickMaterial = new TM(XQ.EP.DP.JB, XQ.WQ.DQ.FB, null).RB();
			m_bodyMaterial = new TM(XQ.EP.DP.JB, XQ.WQ.DQ.CB, null).RB();
			m_eyeMaterial = new TM(XQ.EP.DP.JB, XQ.WQ.DQ.EB, null).RB();
			m_tableShadowMaterial = new TM(XQ.EP.BB, XQ.WQ.DQ.JB, null).RB();
			m_bodyShadowMaterial = new TM(XQ.EP.AB, XQ.WQ.DQ.JB, null).RB();
			m_flagMaterial = new TM(XQ.EP.LB, XQ.WQ.QP.VC(id), null).RB();

			// The four figure materials get AC 3004, while the table and body shadows get 3003 and
			// 3001 below.
			m_flagstickMaterial.AC = 3004;
			m_bodyMaterial.AC = 3004;
			m_eyeMaterial.AC = 3004;
			m_flagMaterial.AC = 3004;

			m_eyeMaterial.VB.SetTexture("_Cube", (Texture)XQ.CP.BB("GarageBlur70"));
			m_eyeMaterial.CC("_RimPower", 0.18f);
			m_eyeMaterial.CC("_ReflMix", 0.28f);

			m_bodyMaterial.VB.SetTexture("_Cube", (Texture)XQ.CP.BB("GarageBlur70"));
			m_bodyMaterial.CC("_RimPower", 0.18f);
			m_bodyMaterial.CC("_ReflMix", 0.28f);

			m_flagstickMaterial.VB.SetTexture("_Cube", (Texture)XQ.CP.BB("GarageBlur70"));
			m_flagstickMaterial.CC("_RimPower", 0.2f);
			m_flagstickMaterial.CC("_ReflMix", 1f);

			m_tableShadowMaterial.AC = 3003;
			m_bodyShadowMaterial.AC = 3001;

			// One eye material serves both eyes and the teeth, so any change to it shows on all
			// three.
			RK.DB(RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick"), m_flagstickMaterial);
			RK.DB(RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick/flag"), m_flagMaterial);
			RK.DB(RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/L_eyeCtrl/L_eye"), m_eyeMaterial);
			RK.DB(RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/R_eyeCtrl/R_eye"), m_eyeMaterial);
			RK.DB(RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/teeth"), m_eyeMaterial);

			// The QD values returned by RK.DB are kept so ToFade and ToClucClose can act on the
			// shadows later.
			m_tableShadow = RK.DB(RK.HB(RenderObject, "shadow"), m_tableShadowMaterial);
			m_bodyShadow = RK.DB(RK.HB(RenderObject, "shadowWalkoff"), m_bodyShadowMaterial);

			// The body is bound through its renderer rather than RK.DB, and its skinned mesh is
			// set to four bones per vertex.
			QD kutoBody = RK.HB(RenderObject, "KUTO_BODY");
			kutoBody.AL.renderer.material = m_bodyMaterial.VB;
			kutoBody.AL.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
		}

		void InitAnimator ()
		{
			m_animator = RenderObject.AL.GetComponent<Animator>();
			m_animator.runtimeAnimatorController = (Resources.Load("AnimatorControllers/MiletixAnimatorController") as RuntimeAnimatorController);
			PlayAnimation(KutoAnimation.KutoStatic);
		}

		/// <summary>
		/// States are looked up by the enum member name through ToString(), so the controller's
		/// state names must match them; playback is on layer 0.
		/// </summary>
		void PlayAnimation (KutoAnimation animation)
		{
			// If animation is already playing
			if (m_animationClipName == animation)
				return;
			
			m_animationClipName = animation;
			// Resetting speed to 1 undoes a previous Stop.
			m_animator.speed = 1.0f;
			m_animator.Play (animation.ToString(), 0);
		}

		void PlayAnimationRandom (KutoAnimation animation, int min, int max)
		{
			// Unlike PlayAnimation, this has no already-playing check, so the state always
			// restarts.
			m_animationClipName = animation;
			m_animator.speed = 1.0f;
			m_animator.Play (animation.ToString(), 0);			
			// Random.Range with int bounds excludes max, so Win's 5 and 9 give 5 to 8; a roll of 6
			// calls Update(6), moving the animator six seconds into the state at once.
			int randomKutoOffset = UnityEngine.Random.Range (min, max);
			m_animator.Update(randomKutoOffset);
		}

		/// <summary>
		/// Completion callback of the table-shadow tween in ToFade.
		/// </summary>
		void HideTableShadow ()
		{
			m_tableShadow.AM (0f);
		}
		#endregion

	}
}
