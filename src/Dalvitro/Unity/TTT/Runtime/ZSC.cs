/*
 * Places a model with a collider, a shadow and three trophy parts, gives the shadow and each
 * trophy its own new material, and hands the model to the owner. PB resets the trophies to a
 * raised height and animates them down one after another, while RB sets them straight at the same
 * final height. Both then register the collider's click handler, which forwards clicks to the
 * owner's DB. Dispose destroys the parts, the owner and the materials.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZSC : IDisposable
	{
		readonly QD collider;
		readonly QD model;
		readonly Action onClick;
		readonly QD shadow;
		readonly QD trophyA;
		readonly QD trophyB;
		readonly QD trophyC;
		readonly SM trophyAMaterial;
		readonly SM trophyBMaterial;
		readonly SM trophyCMaterial;
		readonly SM shadowMaterial;
		readonly UT owner;

		public ZSC(UT owner)
		{
			this.owner = owner;
			this.model = XQ.YO.WO.CB.BB(new Vector3(-1.497f, 0f, -0.447f), LK.KB(new Vector3(0f, 353.734f, 0f)));
			RK.JB(this.model, LLD.HLD.EB);
			this.collider = RK.HB(this.model, "Collider");
			this.shadow = RK.HB(this.model, "TrophiesShadow");
			this.trophyA = RK.HB(this.model, "Trophy_A");
			this.trophyB = RK.HB(this.model, "Trophy_B");
			this.trophyC = RK.HB(this.model, "Trophy_C");
			this.shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.JG, null).RB();
			this.trophyAMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.NG, null).RB();
			this.trophyBMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.OG, null).RB();
			this.trophyCMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.PG, null).RB();
			RK.DB(this.shadow, this.shadowMaterial);
			RK.DB(this.trophyA, this.trophyAMaterial);
			RK.DB(this.trophyB, this.trophyBMaterial);
			RK.DB(this.trophyC, this.trophyCMaterial);
			owner.FB(this.model);
			// The owner's DB is kept as a delegate so the click handler can call it later without
			// going back through the owner.
			this.onClick = owner.DB;
			this.ResetTrophies();
		}

		public void PB()
		{
			// Trace of the timing: trophy A starts at 0s, B at 0.2s and C at 0.4s, and each move
			// takes 0.3s, so C finishes at 0.7s; each completion runs its own landed callback.
			var targetHeight = 3.866f;
			var duration = 0.3f;
			var stagger = 0.2f;
			// Resetting first makes each move start from height 7, even if an earlier call left
			// the trophies at the target.
			this.ResetTrophies();
			ZJ.JB(this.trophyA, 0f * stagger, iTween.EaseType.easeOutExpo, null, null, null, duration, null, targetHeight, null, null, iTween.LoopType.none, null, OnTrophyALanded);
			ZJ.JB(this.trophyB, 1f * stagger, iTween.EaseType.easeOutExpo, null, null, null, duration, null, targetHeight, null, null, iTween.LoopType.none, null, OnTrophyBLanded);
			ZJ.JB(this.trophyC, 2f * stagger, iTween.EaseType.easeOutExpo, null, null, null, duration, null, targetHeight, null, null, iTween.LoopType.none, null, OnTrophyCLanded);
			this.owner.EB();
			ZJ.EB(this.shadow, 0.7f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.7f, null, null);
			this.RegisterClick();
		}

		public void QB()
		{
			this.collider.KM(0f);
			this.owner.GB();
		}

		public void RB()
		{
			// This must match the target in PB so the state without animation equals the end of
			// the animated one.
			var targetHeight = 3.866f;
			this.trophyA.FM = targetHeight;
			this.trophyB.FM = targetHeight;
			this.trophyC.FM = targetHeight;
			ZJ.VB(this.shadow, 0.7f, false);
			this.owner.HB();
			this.RegisterClick();
		}

		public void Dispose()
		{
			UJ.AB(this.collider);
			UJ.AB(this.shadow);
			UJ.AB(this.owner);
			UJ.AB(this.trophyA);
			UJ.AB(this.trophyB);
			UJ.AB(this.trophyC);
			UJ.AB(this.model);
			UJ.AB(this.shadowMaterial);
			PM.AB(this.trophyAMaterial);
			PM.AB(this.trophyBMaterial);
			PM.AB(this.trophyCMaterial);
		}

		public void SB()
		{
			this.collider.LM(0f);
			this.owner.IB();
		}

		void RegisterClick()
		{
			RK.CB(this.collider, this.OnColliderClicked);
		}

		void ResetTrophies()
		{
			// Start height 7 lies above the final 3.866, so the animated trophies move down by
			// 3.134.
			var startHeight = 7;
			ZJ.VB(this.shadow, 0f, false);
			this.trophyA.FM = startHeight;
			this.trophyB.FM = startHeight;
			this.trophyC.FM = startHeight;
			this.owner.JB();
			RK.OB(this.collider);
		}

		static void OnTrophyALanded()
		{
			ES.MB.JC().WB(0f);
		}

		static void OnTrophyBLanded()
		{
			ES.MB.JC().WB(0f);
		}

		static void OnTrophyCLanded()
		{
			ES.MB.JC().WB(0f);
		}

		void OnColliderClicked(QD sender, Vector3 point)
		{
			ES.MB.BD().WB(0f);
			this.onClick();
		}
	}
}
