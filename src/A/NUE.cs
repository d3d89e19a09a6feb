/*
 * On entry shows a prompt through CB.VC. Confirming calls YK and moves to VUE, while cancelling or
 * MB moves to SUE wrapping PUE. Leaving passes the prompt to UJ.AB.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
	public sealed class NUE : MUE {
		private UC prompt;

		public NUE(RUE machine) : base(machine) {}

		public override void KB() {
			prompt = CB.VC(new SJE(), 5.0F, OnConfirmed, OnCancelled, false);
		}

		public override void LB() {
			UJ.AB(prompt);
		}

		public override void MB() {
			SB(new SUE(AB, new PUE(AB)));
		}

		private void OnConfirmed() {
			AB.CB.YC.YK();

			SB(new VUE(AB));
		}

		private void OnCancelled() {
			CB.GC();

			SB(new SUE(AB, new PUE(AB)));
		}
	}
}
