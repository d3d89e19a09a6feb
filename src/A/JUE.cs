/*
 * Shows a panel named MatchResultsSplash holding the title text. FK builds that panel with a 480
 * by 240 text block, DK runs the first set of tweens and BJ the closing set, each handing onDone
 * to one tween. EK passes the panel to UJ.AB.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
	public sealed class JUE : APE<OBF>, ZY, DW, IDisposable {
		private readonly string title;
		private readonly DZE result;
		private QD panel;
		private RND content;

		public JUE(string title, DZE result) : base(new OBF()) {
			this.title = title;
			this.result = result;
			IP();
		}

		public void BJ(Action onDone) {
			ZJ.EB(content, 0.0F, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2F, null, null);
			// onDone rides on this 0.4F easeInQuad call, not on the 0.2F call above, so the caller
			// is told only when this call completes.
			JI.QB(content, null, iTween.EaseType.easeInQuad, null, null, 0.4F, null, -WG.BB(WG.BB(100.0F)), null, iTween.LoopType.none, onDone, null);
		}

		protected override void DK(Action onDone) {
			panel.LM(0.0F);
			// onDone is passed only to this 0.3F call; the ZJ.DB call below starts alongside it
			// and has no callback.
			ZJ.TB(content, null, Vector3.zero, 0.3F, iTween.EaseType.linear, onDone);
			ZJ.DB(content, 0.0F, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2F, null, null);
		}

		protected override void EK() {
			UJ.AB(panel);
		}

		protected override void FK() {
			panel = new KI("MatchResultsSplash", null, MG.CB(new MG(0.0F, 0.0F)), null, null, 51.0F);
			content = FDF.IB(panel, title, 2.0F, UG.CB(new UG(480.0F, 240.0F)), XQ.AO.WN.MD, YM.UpperCenter, "Text");
			panel.KM(0.0F);
		}
	}
}
