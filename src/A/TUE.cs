/*
 * State with no overrides, so every hook does nothing.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class TUE : MUE {
		public TUE(RUE machine) : base(machine) {}
	}
}
