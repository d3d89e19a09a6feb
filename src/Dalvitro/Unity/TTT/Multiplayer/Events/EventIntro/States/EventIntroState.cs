/*
 * Base for the intro states: each one reads the shared model, network and view through the
 * context. Leave runs the subclass cleanup and then disposes the state, so a state is not reused
 * after leaving.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public abstract class EventIntroState : YObject
	{
		protected readonly EventIntroContext C;

		protected IEventModel Model
		{
			get { return C.Model; }
		}

		protected INetwork Network
		{
			get { return C.Network; }
		}

		protected IEventView View
		{
			get { return C.View; }
		}

		protected EventIntroState(EventIntroContext c)
		{
			C = c;
		}

		public abstract void ConnectionFailed();


		public void Enter()
		{
			OnEnter();
		}


		public void Leave()
		{
			OnLeave();
			Dispose();
		}

		protected abstract void OnEnter();


		protected virtual void OnLeave() {}
	}
}
