/*
 * Holds the view, model and network shared by the intro states and tracks the current state. It
 * relays the states' ready and out-of-sync outcomes to the callbacks supplied by the owner.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro
{
	public class EventIntroContext : YObject
	{
		private readonly Action onOutOfSync;
		private readonly Action onReady;

		public EventIntroContext(IDisposer disposer, INetwork network, IEventView view, IEventModel model, Action onReady, Action onOutOfSync) : base(disposer)
		{
			this.onReady = onReady;
			this.onOutOfSync = onOutOfSync;
			View = view;
			Model = model;
			Network = network;
		}

		public IEventModel Model { get; private set; }
		public INetwork Network { get; private set; }
		public EventIntroState State { get; private set; }
		public IEventView View { get; private set; }


		public void OutOfSync()
		{
			onOutOfSync.Invoke();
		}


		public void Ready()
		{
			onReady.Invoke();
		}


		/// <summary>
		/// The old state is left before the new one enters. Because Leave disposes the state, each
		/// state object serves only once, and a transition made inside Enter nests within this
		/// call.
		/// </summary>
		public void TransitionTo(EventIntroState newState)
		{
			if( State != null ) State.Leave();
			State = newState;
			State.Enter();
		}


		/// <summary>
		/// Disposing the context leaves the active state, so its OnLeave cleanup runs.
		/// </summary>
		protected override void OnDispose()
		{
			if( State != null ) State.Leave();
		}
	}
}
