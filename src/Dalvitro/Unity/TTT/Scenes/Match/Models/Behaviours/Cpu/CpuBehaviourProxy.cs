/*
 * Presents one computer player as a single object over four behaviour state machines, with only
 * one of them current at a time. The constructor builds the waiting, serving, receiving and
 * rallying behaviours, relays their action hooks and state-entry reports through its own events,
 * and starts in waiting. HandleEvent passes each player event to the current behaviour only, and a
 * behaviour's switch hook runs one of the SwitchTo methods here. For example, while waiting,
 * UmpireSaysServeWhenReady leads to ItsYourTurnToServe, whose switchToServingBehaviour hook calls
 * SwitchToServing, which makes serving current and resets it.
 */
using M = Dalvitro.Unity.M;

using System;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    [Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.None, filePath: "/logs/cpuBehaviourStates.log")]
    public class CpuBehaviourProxy
    {
        public CpuBehaviourProxy()
        {
            // LoadBehaviour attaches the hooks before calling Load, so each behaviour's rule chain
            // receives delegates that already reach the proxy.
            rallying = LoadBehaviour(new CpuRallyingBehaviour());
            receivingService = LoadBehaviour(new CpuReceivingServiceBehaviour());
            serving = LoadBehaviour(new CpuServingBehaviour());
            waitingToPlay = LoadBehaviour(new CpuWaitingToStartTheMatchBehaviour());

            // The first argument labels which machine entered the state, so a subscriber sees
            // pairs such as ("Serving", "YouServe").
            rallying.EnteringNewState += s => enteringNewState("Rallying", s.Name);
            receivingService.EnteringNewState += s => enteringNewState("Receiving", s.Name);
            serving.EnteringNewState += s => enteringNewState("Serving", s.Name);
            waitingToPlay.EnteringNewState += s => enteringNewState("Waiting", s.Name);

            // Without this call, currentBehaviour would stay null and the first HandleEvent call
            // would throw a NullReferenceException.
            SwitchToWaitingToPlay();
        }

        public event Action<string, string> EnteringNewState
        {
            add { enteringNewState += value; }
            remove { enteringNewState -= value; }
        }

        /// <summary>
        /// Only the current behaviour receives events; the other three get nothing while they are
        /// inactive.
        /// </summary>
        public void HandleEvent(IPlayerEvent @event)
        {
            currentBehaviour.HandleEvent(@event);
        }

        /// <summary>
        /// Each action event only adds to or removes from a private field. The behaviours reach
        /// that field through the lambdas set up in LoadBehaviour, so subscribing to these events
        /// after construction still works.
        /// </summary>
        public event BehaviourEventHandler AvoidTheBall
        {
            add { avoidTheBall += value; }
            remove { avoidTheBall -= value; }
        }

        public event BehaviourEventHandler DontLeanOverTheTable
        {
            add { dontLeanOverTheTable += value; }
            remove { dontLeanOverTheTable -= value; }
        }

        public event BehaviourEventHandler FollowTheBall
        {
            add { followTheBall += value; }
            remove { followTheBall -= value; }
        }

        public event BehaviourEventHandler HitTheBallWhenYouAreCloseEnough
        {
            add { hitTheBallWhenYouAreCloseEnough += value; }
            remove { hitTheBallWhenYouAreCloseEnough -= value; }
        }

        public event BehaviourEventHandler IgnoreAnyBallMovements
        {
            add { ignoreAnyBallMovements += value; }
            remove { ignoreAnyBallMovements -= value; }
        }

        public event BehaviourEventHandler JiggleAroundToShowThatYouAreReady
        {
            add { jiggleAroundToShowThatYouAreReady += value; }
            remove { jiggleAroundToShowThatYouAreReady -= value; }
        }

        public event BehaviourEventHandler PositionYourselfToHit
        {
            add { positionYourselfToHit += value;}
            remove { positionYourselfToHit -= value;}
        }

        public event BehaviourEventHandler RunToYourServingPosition
        {
            add { runToYourServingPosition += value; }
            remove { runToYourServingPosition -= value; }
        }

        public event BehaviourEventHandler SelectAServiceShot
        {
            add { selectAServiceShot += value; }
            remove { selectAServiceShot -= value; }
        }

        public event BehaviourEventHandler ServeTheBall
        {
            add { serveTheBall += value; }
            remove { serveTheBall -= value; }
        }

        public event BehaviourEventHandler WalkToYourWaitingPosition
        {
            add { walkToYourWaitingPosition += value; }
            remove { walkToYourWaitingPosition -= value; }
        }

        /// <summary>
        /// Wires every hook of a newly built behaviour to the proxy, then runs its Load. The action
        /// hooks get lambdas that read the proxy's field when they are invoked, not when they are
        /// attached, so handlers added to the proxy's events later are still reached. The switch
        /// hooks get the SwitchTo method groups directly. The order matters: Load receives the hook
        /// fields' current delegates, so anything attached after Load would not be part of the
        /// behaviour's rules.
        /// </summary>
        TBehaviour LoadBehaviour<TBehaviour>(TBehaviour behaviour) where TBehaviour : CpuBehaviour
        {
            behaviour.AvoidTheBall += () => avoidTheBall();
            behaviour.DontLeanOverTheTable += () => dontLeanOverTheTable();
            behaviour.FollowTheBall += () => followTheBall();
            behaviour.HitTheBallWhenYouAreCloseEnough += () => hitTheBallWhenYouAreCloseEnough();
            behaviour.IgnoreAnyBallMovements += () => ignoreAnyBallMovements();
            behaviour.JiggleAroundToShowThatYouAreReady += () => jiggleAroundToShowThatYouAreReady();
            behaviour.PositionYourselfToHit += () => positionYourselfToHit();
            behaviour.RunToYourServingPosition += () => runToYourServingPosition();
            behaviour.SelectAServiceShot += () => selectAServiceShot();
            // Any behaviour may request any switch. The target is always the single readonly
            // instance built in the constructor.
            behaviour.switchToRallyingBehaviour += SwitchToRallying;
            behaviour.switchToReceivingServiceBehaviour += SwitchToReceivingService;
            behaviour.switchToServingBehaviour += SwitchToServing;
            behaviour.ServeTheBall += () => serveTheBall();
            behaviour.WalkToYourWaitingPosition += () => walkToYourWaitingPosition();

            behaviour.Load();
            return behaviour;
        }

        /// <summary>
        /// Each SwitchTo method replaces currentBehaviour and calls Reset on the new one. The
        /// behaviour being left is not touched.
        /// </summary>
        public void SwitchToRallying()
        {
            M.Log4(this).Debug("Switching to Rallying");
            currentBehaviour = rallying;
            currentBehaviour.Reset();
        }

        public void SwitchToReceivingService()
        {
            M.Log4(this).Debug("Switching to ReceivingService");
            currentBehaviour = receivingService;
            currentBehaviour.Reset();
        }

        public void SwitchToServing()
        {
            M.Log4(this).Debug("Switching to Serving");
            currentBehaviour = serving;
            currentBehaviour.Reset();
        }

        /// <summary>
        /// Also called by the constructor. Because it is public, outside code can put the player
        /// back into waiting as well.
        /// </summary>
        public void SwitchToWaitingToPlay()
        {
            M.Log4(this).Debug("Switching to Waiting to Play");
            currentBehaviour = waitingToPlay;
            currentBehaviour.Reset();
        }

        readonly CpuRallyingBehaviour rallying;
        readonly CpuReceivingServiceBehaviour receivingService;
        readonly CpuServingBehaviour serving;
        readonly CpuWaitingToStartTheMatchBehaviour waitingToPlay;
        /// <summary>
        /// This is null only during construction, before SwitchToWaitingToPlay runs.
        /// </summary>
        CpuBehaviour currentBehaviour;

        /// <summary>
        /// Backing fields for the public events. Each starts as an empty lambda so the relays in
        /// LoadBehaviour can invoke it when no subscriber is attached.
        /// </summary>
        Action<string, string> enteringNewState = (a, b) => { };
        BehaviourEventHandler avoidTheBall = () => { };
        BehaviourEventHandler positionYourselfToHit = () => { };
        BehaviourEventHandler dontLeanOverTheTable = () => { };
        BehaviourEventHandler followTheBall = () => { };
        BehaviourEventHandler hitTheBallWhenYouAreCloseEnough = () => { };
        BehaviourEventHandler ignoreAnyBallMovements = () => { };
        BehaviourEventHandler jiggleAroundToShowThatYouAreReady = () => { };
        BehaviourEventHandler runToYourServingPosition = () => { };
        BehaviourEventHandler selectAServiceShot = () => { };
        BehaviourEventHandler serveTheBall = () => { };
        BehaviourEventHandler walkToYourWaitingPosition = () => { };
    }
}
