/*
 * Wraps four human behaviours behind one object and forwards each incoming player event to
 * whichever behaviour is current. The constructor loads every behaviour and relays its outward
 * events through this proxy's events. It also wires each behaviour's switch requests to methods
 * that replace the current behaviour and reset it. State changes are republished through
 * EnteringNewState with a label naming their source, and both a new proxy and Reset start in the
 * waiting behaviour.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
	[Logger( LogLevels.None, "/logs/humanBehaviourStates.log" )]
	public class HumanMatchBehaviourProxy: IHumanBehaviour
	{
		/// <summary>
		/// Raised with a behaviour label ("Rallying", "Receiving", "Serving" or "Waiting") followed
		/// by the state name.
		/// </summary>
		public event Action<string, string> EnteringNewState
		{
			add
			{
				enteringNewState += value;
			}

			remove
			{
				enteringNewState -= value;
			}
		}

		/// <summary>
		/// Like every event here, the accessors store handlers in private fields that start as
		/// empty delegates, so relays can invoke them without null checks.
		/// </summary>
		public event BehaviourEventHandler CompleteYourServiceSteps
		{
			add
			{
				completeYourServiceSteps += value;
			}
			remove
			{
				completeYourServiceSteps -= value;
			}
		}

		public event BehaviourEventHandler DontHitTheBallAnymore
		{
			add
			{
				dontHitTheBallAnymore += value;
			}
			remove
			{
				dontHitTheBallAnymore -= value;
			}
		}

		public event BehaviourEventHandler FollowTheBall
		{
			add
			{
				followTheBall += value;
			}
			remove
			{
				followTheBall -= value;
			}
		}

		public event BehaviourEventHandler PrepareToServeTheBall
		{
			add
			{
				prepareToServeTheBall += value;
			}
			remove
			{
				prepareToServeTheBall -= value;
			}
		}

		public event BehaviourEventHandler ServeTheBall
		{
			add
			{
				serveTheBall += value;
			}
			remove
			{
				serveTheBall -= value;
			}
		}

		public event BehaviourEventHandler StopFollowingTheBall
		{
			add
			{
				stopFollowingTheBall += value;
			}
			remove
			{
				stopFollowingTheBall -= value;
			}
		}

		public event BehaviourEventHandler UseTheReturnShot
		{
			add
			{
				useTheReturnShot += value;
			}
			remove
			{
				useTheReturnShot -= value;
			}
		}

		public event BehaviourEventHandler UseTheBasicServiceShot
		{
			add
			{
				useTheBasicServiceShot += value;
			}
			remove
			{
				useTheBasicServiceShot -= value;
			}
		}

		public event BehaviourEventHandler UseTheTossedServiceShot
		{
			add
			{
				useTheTossedServiceShot += value;
			}
			remove
			{
				useTheTossedServiceShot -= value;
			}
		}

		/// <summary>
		/// The relays to EnteringNewState are attached after each Load, so state entries raised
		/// inside Load would not reach this proxy's listeners.
		/// </summary>
		public HumanMatchBehaviourProxy()
		{
			this.rallying = LoadBehaviour( new HumanRallyingBehaviour() );
			receivingService = LoadBehaviour( new HumanReceivingServiceBehaviour() );
			serving = LoadBehaviour( new HumanServingBehaviour() );
			waitingForTheMatchToStart = LoadBehaviour( new HumanWaitingToPlayBehaviour() );

			rallying.EnteringNewState += s => enteringNewState( "Rallying", s.Name );
			receivingService.EnteringNewState += s => enteringNewState( "Receiving", s.Name );
			serving.EnteringNewState += s => enteringNewState( "Serving", s.Name );
			waitingForTheMatchToStart.EnteringNewState += s => enteringNewState( "Waiting", s.Name );

			SwitchToWaitingForTheMatchToStart();
		}

		/// <summary>
		/// Only the current behaviour sees the event. If handling triggers a switch request,
		/// currentBehaviour is replaced and the new behaviour is reset.
		/// </summary>
		public void Handle( IPlayerEvent @event )
		{
			currentBehaviour.HandleEvent( @event );
		}

		public void Reset()
		{
			SwitchToWaitingForTheMatchToStart();
		}

		/// <summary>
		/// Set only by the four Switch methods, and never null after construction.
		/// </summary>
		HumanBehaviour currentBehaviour;

		/// <summary>
		/// Subscribes the proxy to all of a behaviour's outward events before calling Load, then
		/// returns the same typed instance for the constructor to store. Each relay reads the
		/// proxy's field when it fires, so handlers added to the proxy later are still reached.
		/// </summary>
		private TBehaviour LoadBehaviour<TBehaviour>( TBehaviour behaviour )
			where TBehaviour : HumanBehaviour
		{
			behaviour.CompleteYourServiceSteps += () => completeYourServiceSteps();
			behaviour.DontHitTheBallAnymore += () => dontHitTheBallAnymore();
			behaviour.FollowTheBall += () => followTheBall();
			behaviour.ServeTheBall += () => serveTheBall();
			behaviour.StopFollowingTheBall += () => stopFollowingTheBall();

			// Any behaviour can request rallying, receiving or serving. None can request waiting,
			// which only the constructor and Reset select.
			behaviour.switchToRallyingBehaviour += SwitchToRallying;
			behaviour.switchToReceivingServiceBehaviour += SwitchToReceivingService;
			behaviour.switchToServingBehaviour += SwitchToServing;
			behaviour.PrepareToServeTheBall += () => prepareToServeTheBall();
			behaviour.UseTheReturnShot += () => useTheReturnShot();
			behaviour.UseTheBasicServiceShot += () => useTheBasicServiceShot();
			behaviour.UseTheTossedServiceShot += () => useTheTossedServiceShot();

			behaviour.Load();

			return behaviour;
		}

		/// <summary>
		/// Each switch sets currentBehaviour first and then resets it, so the behaviour restarts
		/// even if it was already current.
		/// </summary>
		private void SwitchToRallying()
		{
			M.Log4( this ).Debug( "Switching to Rallying" );
			currentBehaviour = rallying;
			currentBehaviour.Reset();
		}

		private void SwitchToReceivingService()
		{
			M.Log4( this ).Debug( "Switching to ReceivingService" );
			currentBehaviour = receivingService;
			currentBehaviour.Reset();
		}

		private void SwitchToServing()
		{
			M.Log4( this ).Debug( "Switching to Serving" );
			currentBehaviour = serving;
			currentBehaviour.Reset();
		}

		private void SwitchToWaitingForTheMatchToStart()
		{
			M.Log4( this ).Debug( "Switching to Waiting for the Match to Start" );
			currentBehaviour = waitingForTheMatchToStart;
			currentBehaviour.Reset();
		}

		readonly HumanRallyingBehaviour rallying;
		readonly HumanReceivingServiceBehaviour receivingService;
		readonly HumanServingBehaviour serving;
		readonly HumanWaitingToPlayBehaviour waitingForTheMatchToStart;

		/// <summary>
		/// Backing delegates for the events above; each starts empty so it can be invoked
		/// unconditionally.
		/// </summary>
		Action<string, string> enteringNewState = ( a, b ) => { };
		BehaviourEventHandler completeYourServiceSteps = () => { };
		BehaviourEventHandler dontHitTheBallAnymore = () => { };
		BehaviourEventHandler followTheBall = () => { };
		BehaviourEventHandler serveTheBall = () => { };
		BehaviourEventHandler prepareToServeTheBall = () => { };
		BehaviourEventHandler stopFollowingTheBall = () => { };
		BehaviourEventHandler useTheReturnShot = () => { };
		BehaviourEventHandler useTheBasicServiceShot = () => { };
		BehaviourEventHandler useTheTossedServiceShot = () => { };
	}
}
