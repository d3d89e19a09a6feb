/*
 * Builds the intro context and starts it in InitialState. A broadcast ConnectionFailedEvent is
 * forwarded to whichever intro state is current.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro
{
	public class EventIntro : YObject
	{
		private readonly EventIntroContext context;

		public EventIntro(IDisposer disposer, INetwork network, IEventModel model, IEventView view,
			Action onReady, Action onOutOfSync) : base(disposer)
		{
			context = new EventIntroContext(this, network, view, model, onReady, onOutOfSync);
			SubscribeTo<ConnectionFailedEvent>(OnConnectionFailed);
		}


		public void Start()
		{
			// The context holds no state until this runs, so Start is expected once after
			// construction.
			context.TransitionTo(new InitialState(context));
		}


		private void OnConnectionFailed(ConnectionFailedEvent e)
		{
			context.State.ConnectionFailed();
		}
	}
}
