/*
 * Builds a badge view from a "ReputationSmall" badge with a main sprite on its MAIN child and a
 * star sprite on its STAR child. OS also attaches a collider and a click handler to MAIN, while PS
 * doubles the badge's NL instead. Callers then fade the star alone (RS), fade or set both sprites
 * (TM, TS), move the star vertically (QS), or start and stop a pulse on the main sprite (SS, US).
 * HM hands the view, the pulse and both sprites to UJ.AB.
 */
using System;
using Dalvitro.Unity;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UPC : SD
	{
		private readonly SM mainSprite;

		private readonly QD view;

		private readonly SM starSprite;

		/// <summary>
		/// Stays null until SS first runs; US returns without effect while it is null, and HM still
		/// passes it to UJ.AB.
		/// </summary>
		private PHB pulse;

		private UPC(QD parent, NN text, QD badge) : base()
		{
			base.AL = new GameObject("ReputationRView");
			base.JL = parent;
			this.view = badge;
			badge.JL = this;
			this.mainSprite = new TM(XQ.EP.DB, text, null).RB();
			this.starSprite = new TM(XQ.EP.BB, text, null).RB();
			QD mainView = RK.HB(badge, "MAIN");
			QD starView = RK.HB(badge, "STAR");
			// The main view starts at WL 1 and the star view at 0.
			mainView.WL = 1f;
			starView.WL = 0f;
			RK.DB(mainView, this.mainSprite);
			RK.DB(starView, this.starSprite);
			mainView.EL = Dalvitro.Unity.TTT.Runtime.BM.FB;
			starView.EL = Dalvitro.Unity.TTT.Runtime.BM.FB;
			float scale = GN.JB<float>(0.5f, 0.5f, 1f);
			badge.NL = badge.NL * scale;
			badge.ML = LK.KB(new Vector3(0f, 0f, 180f));
		}

		public static UPC OS(QD parent, Action onClick)
		{
			NN text = XQ.WQ.SP.ME("B", "C");
			QD badge = XQ.UO.NO.LB.BB(null, null, null, null, "ReputationSmall", null, null, false);
			QD mainView = RK.HB(badge, "MAIN");
			mainView.AL.AddComponent<BoxCollider>();
			// The handler ignores item and point; if onClick is null, the NullReferenceException
			// comes only when the handler fires, not here.
			RK.CB(mainView, new SK((QD item, Vector3 point) => onClick.Invoke()));
			return new UPC(parent, text, badge);
		}

		public static UPC PS(QD parent)
		{
			NN text = XQ.WQ.SP.ME("C", "D");
			QD badge = XQ.UO.NO.LB.BB(null, null, null, null, "ReputationSmall", null, null, false);
			// This doubling happens before the constructor, which multiplies NL again by scale.
			badge.NL = badge.NL * 2f;
			return new UPC(parent, text, badge);
		}

		public float QS
		{
			set
			{
				// The star's x offset stays 0; only y follows value through GK.WB.
				float offset = GK.WB(value, -0.013f, -0.47f);
				this.starSprite.ZB = new Vector2(0f, offset);
			}
		}

		public void RS(float alpha, float duration = 0f, float delay = 0f)
		{
			// When GK.MB matches both delay and duration against 0f, the alpha is applied at once
			// and no tween starts.
			if (GK.MB(delay, 0f, 5) && GK.MB(duration, 0f, 5))
			{
				this.starSprite.VB.color = XJ.AB(this.starSprite.VB.color, alpha);
				return;
			}
			float single = this.starSprite.VB.color.a;
			QD qD = this;
			float? nullable = new float?(delay);
			float? nullable1 = new float?(duration);
			// Linear tween from the star's current alpha to the target, applied each step by
			// OnStarFade.
			ZJ.ZB(qD, single, alpha, new Action<QD, float>(this.OnStarFade), null, nullable, nullable1, null, iTween.EaseType.linear, null);
		}

		public void TM(float duration, float alpha)
		{
			float single = this.mainSprite.VB.color.a;
			QD qD = this;
			float? nullable = new float?(duration);
			// The start value is read from the main sprite only, but OnFade sets both sprites, so
			// the star jumps to the main sprite's alpha on the first step.
			ZJ.ZB(qD, single, alpha, new Action<QD, float>(this.OnFade), null, null, nullable, null, iTween.EaseType.linear, null);
		}

		public void SS()
		{
			if (this.pulse == null)
			{
				// Created once on the main sprite's VB and reused by later calls.
				this.pulse = new PHB(this.mainSprite.VB);
			}
			this.pulse.EB();
		}

		public void TS(float alpha)
		{
			this.mainSprite.VB.color = XJ.AB(this.mainSprite.VB.color, alpha);
			this.starSprite.VB.color = XJ.AB(this.starSprite.VB.color, alpha);
		}

		public void US()
		{
			if (this.pulse == null)
			{
				return;
			}
			this.pulse.FB();
		}

		private void OnStarFade(QD target, float alpha)
		{
			this.starSprite.VB.color = XJ.AB(this.starSprite.VB.color, alpha);
		}

		private void OnFade(QD target, float alpha)
		{
			this.TS(alpha);
		}

		protected override void HM()
		{
			UJ.AB(this.view);
			UJ.AB(this.pulse);
			UJ.AB(this.mainSprite);
			UJ.AB(this.starSprite);
		}
	}
}
