/*
 * Base for the states of an RUE machine. It caches objects taken from the machine's QXE, and its
 * hooks are empty so each subclass overrides only what it reacts to. RUE.EB calls LB when a state
 * is left and KB when one is entered.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
	public abstract class MUE {
		protected readonly RUE AB;
		protected readonly TC BB;
		protected readonly JBB CB;
		protected readonly AAB DB;
		protected readonly JTE EB;

		protected MUE(RUE machine) {
			AB = machine;
			BB = machine.CB.GD;
			EB = machine.CB.YC;
			DB = machine.CB.HE;
			// Assigned after DB, since CB is read from DB.
			CB = DB.OB;
		}

		public virtual void JB() {}

		public virtual void KB() {}

		public virtual void LB() {}

		public virtual void MB() {}

		public virtual void NB() {}

		public virtual void OB() {}

		public virtual void PB() {}

		public virtual void QB() {}

		public virtual void RB() {}

		protected void SB(MUE state) {
			AB.EB(state);
		}
	}
}
