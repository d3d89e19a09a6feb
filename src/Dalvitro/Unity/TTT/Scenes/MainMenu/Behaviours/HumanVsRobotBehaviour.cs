/*
 * Supplies the human side's behaviour for a match by exposing nine events that callers subscribe
 * to. It raises a few of them in response to player events: the return shot on start and whenever
 * the ball crosses the net, stop-following at that same moment, and follow when the ball first
 * hits the near side.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours
{
    public class HumanVsRobotBehaviour : IHumanBehaviour
    {
        /// <summary>
        /// Each backing delegate starts as a no-op, so it is never null and can be invoked without
        /// a check. Subscribers removing their own handlers never remove the no-op.
        /// </summary>
        BehaviourEventHandler completeYourServiceSteps = () => { };
        BehaviourEventHandler dontHitTheBallAnymore = () => { };
        BehaviourEventHandler followTheBall = () => { };
        BehaviourEventHandler prepareToServeTheBall = () => { };
        BehaviourEventHandler serveTheBall = () => { };
        BehaviourEventHandler stopFollowingTheBall = () => { };
        BehaviourEventHandler useTheReturnShot = () => { };
        BehaviourEventHandler useTheServiceShot = () => { };
        BehaviourEventHandler useTheTossedServiceShot = () => { };

        public event BehaviourEventHandler CompleteYourServiceSteps
        {
            add { completeYourServiceSteps += value; }
            remove { completeYourServiceSteps -= value; }
        }

        public event BehaviourEventHandler DontHitTheBallAnymore
        {
            add { dontHitTheBallAnymore += value; }
            remove { dontHitTheBallAnymore -= value; }
        }

        public event BehaviourEventHandler FollowTheBall
        {
            add { followTheBall += value; }
            remove { followTheBall -= value; }
        }

        public event BehaviourEventHandler PrepareToServeTheBall
        {
            add { prepareToServeTheBall += value; }
            remove { prepareToServeTheBall -= value; }
        }

        public event BehaviourEventHandler ServeTheBall
        {
            add { serveTheBall += value; }
            remove { serveTheBall -= value; }
        }

        public event BehaviourEventHandler StopFollowingTheBall
        {
            add { stopFollowingTheBall += value; }
            remove { stopFollowingTheBall -= value; }
        }

        public event BehaviourEventHandler UseTheReturnShot
        {
            add { useTheReturnShot += value; }
            remove { useTheReturnShot -= value; }
        }

        /// <summary>
        /// Handlers added through this event are stored in useTheServiceShot.
        /// </summary>
        public event BehaviourEventHandler UseTheBasicServiceShot
        {
            add { useTheServiceShot += value; }
            remove { useTheServiceShot -= value; }
        }

        public event BehaviourEventHandler UseTheTossedServiceShot
        {
            add { useTheTossedServiceShot += value; }
            remove { useTheTossedServiceShot -= value; }
        }

        public void Initialise()
        {
            // Raises UseTheReturnShot once, so only handlers attached before this call receive it.
            useTheReturnShot();
        }

        public void Handle(IPlayerEvent @event)
        {
            // Handlers of UseTheReturnShot run before those of StopFollowingTheBall; any other
            // event type is ignored.
            if (@event is BallCrossesTheNet)
            {
                useTheReturnShot();
                stopFollowingTheBall();
            }
            else if (@event is BallHitsTablesNearSideForTheFirstTime) followTheBall();
        }
    }
}
