/*
 * On entry calls ZI and AL on EB and starts an AH timer built with 18.0F and OnTimeout.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
	public sealed class XUE : MUE {
		private AH timer;

		public XUE(RUE machine) : base(machine) {}

		public override void KB() {
			((LW)EB).ZI();
			EB.AL();

			timer = new AH(18.0F, OnTimeout);
			timer.MB();
		}

		/// <summary>
		/// Runs on every way out, so the timer goes to UJ.AB whether MB, QB, RB or the timeout
		/// leaves this state.
		/// </summary>
		public override void LB() {
			UJ.AB(timer);
		}

		public override void MB() {
			SB(new SUE(AB, new PUE(AB)));
		}

		public override void QB() {
			SB(new UUE(AB));
		}

		public override void RB() {
			SB(new OUE(AB));
		}

		private void OnTimeout() {
			CB.GC();

			SB(new SUE(AB, new PUE(AB)));
		}
	}
}
