/*
 * Base for the human player's behaviours. It exposes action hooks as events over protected
 * delegate fields, which derived classes pass into their rule chains in Load, and it declares the
 * states those chains use. Unlike the action hooks, the three switch hooks are public fields, so
 * the owner attaches to them directly. Handle is a public way to feed in player events, passing
 * them on to the inherited HandleEvent.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
    public abstract class HumanBehaviour : PlayerBehaviour, IHumanBehaviour
    {
        /// <summary>
        /// Each event only adds to or removes from its field. Load passes the field's current
        /// delegate, and delegates are immutable, so handlers must be subscribed before Load runs;
        /// otherwise the rule chain keeps the earlier delegate.
        /// </summary>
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
        /// This event is backed by useTheServiceShot, the field HumanServingBehaviour passes when
        /// told to serve. The tossed shot has its own event below.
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

        /// <summary>
        /// Only forwards, so what happens with an event that matches no rule is decided by the
        /// inherited HandleEvent.
        /// </summary>
        public void Handle(IPlayerEvent @event)
        {
            HandleEvent(@event);
        }


        /// <summary>
        /// Every field starts as an empty lambda, so a rule that fires with no subscriber invokes a
        /// no-op rather than null.
        /// </summary>
        protected BehaviourEventHandler completeYourServiceSteps = () => { };
        protected BehaviourEventHandler dontHitTheBallAnymore = () => { };
        protected BehaviourEventHandler followTheBall = () => { };
        protected BehaviourEventHandler prepareToServeTheBall = () => { };
        protected BehaviourEventHandler serveTheBall = () => { };
        protected BehaviourEventHandler stopFollowingTheBall = () => { };
        protected BehaviourEventHandler useTheReturnShot = () => { };
        protected BehaviourEventHandler useTheServiceShot = () => { };
        protected BehaviourEventHandler useTheTossedServiceShot = () => { };

        /// <summary>
        /// As with the action hooks, handlers must be attached before Load, because Load passes
        /// these fields' current values.
        /// </summary>
        public BehaviourEventHandler switchToRallyingBehaviour = () => { };
        public BehaviourEventHandler switchToReceivingServiceBehaviour = () => { };
        public BehaviourEventHandler switchToServingBehaviour = () => { };

        protected HumanBehaviour()
        {}

        #region State declarations
        [Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.None, filePath: "/logs/humanBehaviourStates.log")]
        public class HumanBehaviourState : State
        {
            public HumanBehaviourState(string name) : base(name)
            {}
        }

        /// <summary>
        /// Each behaviour instance gets its own state objects, and the strings are the names those
        /// objects are built with.
        /// </summary>
        protected readonly State YouAreWaitingForTheMatchToStart = new HumanBehaviourState("YouAreWaitingForTheMatchToStart");
        protected readonly State ItsTheOpponentsTurnToServe = new HumanBehaviourState("ItsTheOpponentsTurnToServe");
        protected readonly State ItsYourTurnToServe = new HumanBehaviourState("ItsYourTurnToServe");
        protected readonly State ItsYourOpponentsTurnToHitTheBall = new HumanBehaviourState("ItsYourOpponentsTurnToHitTheBall");
        protected readonly State YouHaveBeenToldToServe = new HumanBehaviourState("YouHaveBeenToldToServe");
        protected readonly State TheBallIsHit = new HumanBehaviourState("TheBallIsHit");
        protected readonly State TheBallIsTossed = new HumanBehaviourState("TheBallIsTossed");
        protected readonly State ItsALetService = new HumanBehaviourState("ItsALetService");
        protected readonly State YourServeWasGood = new HumanBehaviourState("switchToRallyingBehaviour");
        protected readonly State ThePointIsOver = new HumanBehaviourState("ThePointIsOver");
        protected readonly State YouAreWaitingToHitTheBall = new HumanBehaviourState("YouAreWaitingToHitTheBall");
        protected readonly State YouShouldBeHittingTheBall = new HumanBehaviourState("YouShouldBeHittingTheBall");
        protected readonly State YouAreWaitingForTheUmpiresVerdict = new HumanBehaviourState("YouAreWaitingForTheUmpiresVerdict");
        protected readonly State YouAreWaitingForYourOpponentToReturnTheBall = new HumanBehaviourState("YouAreWaitingForYourOpponentToReturnTheBall");
        protected readonly State YourTurnServingIsOver = new HumanBehaviourState("YourTurnServingIsOver");
        #endregion
    }
}
