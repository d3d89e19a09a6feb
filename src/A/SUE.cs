/*
 * Holds the state to move to next; its private Continue switches to that state.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class SUE : MUE {
		private readonly MUE nextState;

		public SUE(RUE machine, MUE next) : base(machine) {
			nextState = next;
		}

		private void Continue() {
			SB(nextState);
		}
	}
}
