/*
 * Waits for the opening serve after the intro. On entry it re-enables the connection timeout,
 * broadcasts that it is ready and starts the play-time tracker, which the forfeit state later
 * pauses and saves. The serve handlers work the same way as in the between-games state.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class WaitingToStartTheMatchState : MatchState
    {
        public WaitingToStartTheMatchState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        public override void P1ToServe()
        {
            // The first-serve flags are set before the transition, so the next state has them when
            // entered.
            sm.ServingState.FirstServeInGame = true;
            sm.RallyingState.FirstServeByP1();
            sm.TransitionTo_Serving();
        }

        public override void P2ToServe()
        {
            sm.ReceivingState.FirstServeInGame = true;
            sm.RallyingState.FirstServeByP2();
            sm.TransitionTo_Receiving();
        }

        protected override void OnEnter()
        {
            network.EnableConnectionTimeOut(5000);

            Broadcast(new ReadyToStartTheMatch());
            model.PlayTimeTracker.Start();
        }
    }
}
