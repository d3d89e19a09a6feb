/*
 * Switches states, calling LB on the old state, then KB on the new one.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class RUE {
		public RUE(QXE game) {
			// Set before the first state is made, because that state's constructor reads CB.
			CB = game;
			EB(new QUE(this));
		}

		public QXE CB {get; private set;}

		public MUE DB {get; private set;}

		public void EB(MUE state) {
			if (DB != null)
				DB.LB();

			DB = state;
			DB.KB();
		}
	}
}
