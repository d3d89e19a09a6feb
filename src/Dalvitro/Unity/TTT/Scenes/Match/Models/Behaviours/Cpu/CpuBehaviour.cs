/*
 * Base for computer-player behaviours. It holds the action hooks and the state objects that each
 * derived behaviour's Load wires into a rule chain, using the When, YouMust and IfThe calls
 * inherited from PlayerBehaviour. The hooks are public delegate fields, so CpuBehaviourProxy adds
 * its own handlers to them with += before it calls Load. Each instance builds its own set of state
 * objects, so the behaviours a proxy holds share no state instances.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    public abstract class CpuBehaviour : PlayerBehaviour
    {
        protected CpuBehaviour()
        {}

        /// <summary>
        /// Every hook starts as an empty lambda, so invoking one with nothing attached does nothing
        /// instead of throwing on null. These are plain fields rather than events, so any code
        /// holding the behaviour can add to them, replace them or invoke them. Load passes each
        /// field's current delegate into the rule chain, and delegates are immutable, so handlers
        /// added after Load are not seen by that chain.
        /// </summary>
        public BehaviourEventHandler AvoidTheBall = () => { };
        public BehaviourEventHandler DontLeanOverTheTable = () => { };
        public BehaviourEventHandler FollowTheBall = () => { };
        public BehaviourEventHandler HitTheBallWhenYouAreCloseEnough = () => { };
        public BehaviourEventHandler IgnoreAnyBallMovements = () => { };
        public BehaviourEventHandler JiggleAroundToShowThatYouAreReady = () => { };
        public BehaviourEventHandler PositionYourselfToHit = () => { };
        public BehaviourEventHandler RunToYourServingPosition = () => { };
        public BehaviourEventHandler SelectAServiceShot = () => { };
        /// <summary>
        /// The three switch hooks are how a behaviour hands control to another behaviour. The proxy
        /// attaches its SwitchTo methods to them.
        /// </summary>
        public BehaviourEventHandler switchToRallyingBehaviour = () => { };
        public BehaviourEventHandler switchToReceivingServiceBehaviour = () => { };
        public BehaviourEventHandler switchToServingBehaviour = () => { };
        public BehaviourEventHandler ServeTheBall = () => { };
        public BehaviourEventHandler WalkToYourWaitingPosition = () => { };


        #region State declarations
        [Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.None, filePath: "/logs/cpuBehaviourStates.log")]
        public class CpuBehaviourState : State
        {
            public CpuBehaviourState(string name) : base(name)
            {}
        }

        /// <summary>
        /// The strings passed here become each State's Name, which the proxy reports through
        /// EnteringNewState.
        /// </summary>
        protected readonly State ItsALetService = new CpuBehaviourState("ItsALetService");
        protected readonly State ItsYourTurnToServe = new CpuBehaviourState("ItsYourTurnToServe");
        protected readonly State ItsTheOpponentsTurnToServe = new CpuBehaviourState("ItsTheOpponentsTurnToServe");
        protected readonly State ItsYourOpponentsTurnToHitTheBall = new CpuBehaviourState("ItsYourOpponentsTurnToHitTheBall");
        protected readonly State TheBallIsOnYourSideOfTheTable = new CpuBehaviourState("TheBallIsOnYourSideOfTheTable");
        protected readonly State TheBallIsInPlay = new CpuBehaviourState("TheBallIsInPlay");
        protected readonly State TheBallShouldBeLeft = new CpuBehaviourState("TheBallShouldBeLeft");
        protected readonly State ThePointIsOver = new CpuBehaviourState("ThePointIsOver");
        protected readonly State YouAreWaitingForTheBallToCrossTheNet = new CpuBehaviourState("YouAreWaitingForTheBallToCrossTheNet");
        protected readonly State YouAreWaitingForTheMatchToStart = new CpuBehaviourState("YouAreWaitingForTheMatchToStart");
        protected readonly State YouAreWaitingForTheUmpireToSayServe = new CpuBehaviourState("YouAreWaitingForTheUmpireToSayServe");
        protected readonly State YouAreWaitingForTheUmpiresVerdict = new CpuBehaviourState("YouAreWaitingForTheUmpiresVerdict");
        protected readonly State YouAreWaitingForYourOpponentToReturnTheBall = new CpuBehaviourState("YouAreWaitingForYourOpponentToReturnTheBall");
        protected readonly State YouHaveBeenToldToServe = new CpuBehaviourState("YouHaveBeenToldToServe");
        protected readonly State YouHaveHitTheBall = new CpuBehaviourState("YouHaveHitTheBall");
        protected readonly State YouServe = new CpuBehaviourState("YouServe");
        protected readonly State YourServeWasGood = new CpuBehaviourState("switchToRallyingBehaviour");
        protected readonly State YourOpponentIsServing = new CpuBehaviourState("YourOpponentIsServing");
        #endregion
    }
}
