/*
 * State with no hook overrides; its private Leave calls AB.CB.IF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class PUE : MUE {
		public PUE(RUE machine) : base(machine) {}

		private void Leave() {
			AB.CB.IF();
		}
	}
}
