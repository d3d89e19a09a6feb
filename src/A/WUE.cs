/*
 * Works like VUE, but entry also calls EB.ZK. NB and PB lead to OUE, with PB first sending an HLE
 * through CB.OC; MB, OB and QB lead to SUE, TUE and UUE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class WUE : MUE {
		public WUE(RUE machine) : base(machine) {}

		public override void KB() {
			((LW)EB).AJ();
			EB.ZK();
		}

		public override void MB() {
			SB(new SUE(AB, new PUE(AB)));
		}

		public override void NB() {
			SB(new OUE(AB));
		}

		public override void OB() {
			SB(new TUE(AB));
		}

		public override void PB() {
			CB.OC(new HLE());
			SB(new OUE(AB));
		}

		public override void QB() {
			SB(new UUE(AB));
		}
	}
}
