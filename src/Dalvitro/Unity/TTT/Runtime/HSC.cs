/*
 * Shows bonus text and brings in panel elements. ZD pops up localized text holding the bonus and
 * runs three tweens on it. BC forwards DB.QB to ZHD. CC resets three elements and then brings them
 * in one after another through a timed chain.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HSC : BMC
	{

		public HSC(WRC info, Action firstAction, Action secondAction) : base(info, firstAction, secondAction)
		{
		}

		public void ZD(int bonus)
		{
			// The localized format stored under CareerEventsSquares.SquaresBonus is filled with
			// bonus. The values 34, 391 and 3.4 pass through the BB extension before use.
			YHC label = YHC.XR("SquaresBonus", XJ.BB(NCB.CB("CareerEventsSquares.SquaresBonus"), new object[]
			{
				bonus
			}), null, LQ.JN.DB, new float?((34f).BB()), null, new IG?(EG.CB(new EG(548f,
				250f))), null, new float?(1f + YHC.JU(0.1f)), null, new Color?(LJ.EB("16ae48")),
				null, new float?((391f).BB()), null, new GHC?(GHC.EB),
				new XHC?(XHC.BB), new ZHC?(ZHC.AB), null, null, null,
				new float?((3.4f).BB()), null, null, null, null, null, null, false);
			// Runs for 0.9 times 1 + YHC.JU(0.1), the expression also given to XR, and then calls
			// label.QM(0f).
			NJ.EB(label, new float?(0f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none,
				null, new float?((1f + YHC.JU(0.1f)) * 0.9f), null, () => label.QM(0f));
			NJ.FB(label, null, iTween.EaseType.linear, true, null, null, new float?(0.8f), null, new float?((150f).BB()), null,
				iTween.LoopType.none, null);
			// Grows the label toward 1.5 times its FM over 0.8, the same length as the FB tween
			// above.
			NJ.UB(label, null, new Vector3?(label.FM * 1.5f), new float?(0.8f), iTween.EaseType.linear,
				iTween.LoopType.none, null);
		}

		protected override void BC()
		{
			ZHD.BC(this.DB.QB);
			ZHD.LC(this.DB.QB);
			ZHD.QC();
		}

		protected override void CC()
		{
			base.CC();
			this.JD();
			this.LD();
			this.KD();
			// NJ.VB with 0 runs first, so each later tween toward 1 starts from that value.
			NJ.VB(this.EB, 0f, false);
			NJ.VB(this.OB, 0f, false);
			NJ.VB(this.HB, 0f, false);
			// Each step hands onComplete to its 0.3 tween, so the chain moves on only when that
			// tween ends. HB(0.2f) sits between steps, and FB(null) starts the chain.
			Dalvitro.Unity.TTT.Runtime.KC.CB(0.6f).GB(delegate(Action onComplete) {
				NJ.EB(EB, new float?(1f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none,
					null, new float?(0.3f), null, onComplete);
			}).HB(0.2f).GB(delegate(Action onComplete) {
				NJ.EB(OB, new float?(1f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none,
					null, new float?(0.3f), null, onComplete);
			}).HB(0.2f).GB(delegate(Action onComplete) {
				NJ.EB(HB, new float?(1f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none,
					null, new float?(0.3f), null, onComplete);
			}).FB(null);
		}
	}
}
