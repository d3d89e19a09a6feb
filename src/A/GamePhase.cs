/*
 * Base for game phases: Enter and Exit forward to overridable hooks, and subclasses set or clear
 * the shared state's DB flag through MarkReady and ClearReady, which gates SubmitIfReady.
 */
namespace A {
	using Dalvitro.Unity.TTT.Runtime;

	public abstract class GamePhase {
		protected readonly UIE State;
		protected readonly THE Controller;

		protected GamePhase(THE controller, UIE state) {
			this.Controller = controller;
			this.State = state;
		}
		public void Enter() {
			this.OnEnter();
		}
		public void Exit() {
			this.OnExit();
		}
		protected void MarkReady() {
			if (this.State.DB) {
			} else {
				this.State.DB = true;
			}
		}
		protected void ClearReady() {
			this.State.DB = false;
		}
		protected virtual void OnEnter() {
		}
		protected virtual void OnExit() {
		}
		public virtual void OnMessage(QLE message) {
		}
		public virtual void OnPrimaryAction() {
		}
		public virtual void OnSecondaryAction() {
		}
		/// <summary>
		/// Does nothing while DB is false; once it is set, passes the state's EB to the
		/// controller's NB.
		/// </summary>
		public void SubmitIfReady() {
			if (!this.State.DB) {
			} else {
				this.Controller.NB(this.State.EB);
			}
		}
	}
}
