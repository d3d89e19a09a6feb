/*
 * On entry calls CB.GC and passes DB.RB.OB to EB.VK, then moves to PUE once VK's callback runs.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A {
	public sealed class UUE : MUE {
		public UUE(RUE machine) : base(machine) {}

		public override void KB() {
			CB.GC();

			var message = DB.RB.OB;

			EB.VK(message, OnDone);
		}

		private void OnDone() {
			AB.EB(new PUE(AB));
		}
	}
}
