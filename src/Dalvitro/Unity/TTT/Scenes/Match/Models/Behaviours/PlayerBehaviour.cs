/*
 * Serves as the base for player behaviours that a subclass describes in Load with a fluent
 * When(...).YouMust(...).AndIfThe<...>(...) chain. The builders attach entry actions to a State's
 * Entering event and register event-to-state handlers on it, and the first state named becomes the
 * initial state. The StateMachine is built lazily on the first Reset or HandleEvent, so Load has
 * to run before either, and its state changes are forwarded to EnteringNewState subscribers.
 */
using System;
using Lanrimex.Core.Diagnostics;
using Dalvitro.Unity.States;
using EventHandler = Dalvitro.Unity.States.EventHandler;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours
{
	public abstract class PlayerBehaviour
	{
		public abstract void Load();

		public event Action<IState> EnteringNewState
		{
			add { enteringNewState += value; }
			remove { enteringNewState -= value; }
		}

		/// <summary>
		/// Starts as a no-op so the forwarding lambda can invoke it without a null check when
		/// nobody has subscribed.
		/// </summary>
		private Action<IState> enteringNewState = _ => {};

		private State initialState;
		private StateMachine stateMachine;

		public void HandleEvent(IEvent @event)
		{
			if (stateMachine == null)
			{
				Reset();
			}
			stateMachine.ReceiveEvent(@event);
		}

		public void Reset()
		{
			if (stateMachine == null)
			{
				stateMachine = new StateMachine(initialState);
				// The lambda reads the field on each call, so handlers added to EnteringNewState
				// after the machine exists are still reached.
				stateMachine.EnteringNewState += s => enteringNewState(s);
			}
			stateMachine.Reset();
		}

		protected WhenResponse When(State state)
		{
			if (initialState == null)
			{
				initialState = state;
			}
			
			return new WhenResponse(state);
		}

		protected class WhenResponse
		{
			private readonly State state;

			public WhenResponse(State state)
			{
				this.state = state;
			}

			/// <summary>
			/// Adds one handler that maps the event type TEvent to the target state, with by as an
			/// optional extra argument; the returned FollowOnResponse keeps adding to the same
			/// state.
			/// </summary>
			public FollowOnResponse IfThe<TEvent>(State then, Func<object> by = null) where TEvent : IPlayerEvent
			{
				state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then, by));
				return new FollowOnResponse(state);
			}

			public FollowOnResponse Then(BehaviourEventHandler behaviourEvent)
			{
				return YouMust(behaviourEvent);
			}

			public FollowOnResponse WhenThe<TEvent>(State then, Func<object> by = null) where TEvent : IPlayerEvent
			{
				return IfThe<TEvent>(then, by);
			}

			public FollowOnResponse YouMust(BehaviourEventHandler behaviourEvent)
			{
				state.Entering += _ => behaviourEvent();
				return new FollowOnResponse(state);
			}
		}

		protected class WhenEverResponse<TEvent>
		{
			private readonly State state;

			public WhenEverResponse(State state)
			{
				this.state = state;
			}

			public void YouMust(BehaviourEventHandler behaviourEvent)
			{
				state.Entering += _ => behaviourEvent();
			}
		}

		protected class FollowOnResponse
		{
			private readonly State state;
			
			public FollowOnResponse(State state)
			{
				this.state = state;
			}

			public FollowOnResponse And(BehaviourEventHandler behaviourEvent)
			{
				state.Entering += _ => behaviourEvent();
				return new FollowOnResponse(state);
			}

			public FollowOnResponse AndIfThe<TEvent>(State then, Func<object> by = null) where TEvent : IPlayerEvent
			{
				state.RegisterEventHandlers(new EventHandler(typeof(TEvent), then, by));
				return new FollowOnResponse(state);
			}

			public FollowOnResponse AndWhenThe<TEvent>(State then, Func<object> by = null) where TEvent : IPlayerEvent
			{
				return AndIfThe<TEvent>(then, by);
			}

			public FollowOnResponse But(BehaviourEventHandler behaviourEvent)
			{
				return And(behaviourEvent);
			}

			public FollowOnResponse OrIfThe<TEvent>(State then, Func<object> by = null) where TEvent : IPlayerEvent
			{
				return AndIfThe<TEvent>(then, by);
			}

			/// <summary>
			/// Returns void, so a catch-all ends the chain for that state.
			/// </summary>
			public void Otherwise(State then, Func<object> by = null)
			{
				var catchAll = new CatchAllHandler(then, by);
				state.RegisterCatchAllHandler(catchAll);
			}
		}
	}
}
