/*
 * On entry passes EB.RK and AB.CB.JF through MC.EB and GB, then calls FB with a null Action.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A {
	public sealed class OUE : MUE {
		public OUE(RUE machine) : base(machine) {}

		public override void KB() {
			MC.EB(EB.RK).GB(AB.CB.JF).FB(default(Action));
		}
	}
}
