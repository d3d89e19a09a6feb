/*
 * On entry calls AJ on EB cast to LW, and that cast throws if EB isn't an LW. The hooks MB, NB,
 * OB, QB and RB each switch to a different next state.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class VUE : MUE {
		public VUE(RUE machine) : base(machine) {}

		public override void KB() {
			((LW)EB).AJ();
		}

		public override void MB() {
			SB(new SUE(AB, new PUE(AB)));
		}

		public override void NB() {
			SB(new XUE(AB));
		}

		public override void OB() {
			SB(new TUE(AB));
		}

		public override void QB() {
			SB(new UUE(AB));
		}

		public override void RB() {
			SB(new WUE(AB));
		}
	}
}
