/*
 * Handles the pause between games of a match. On entry it fetches the score card and has the view
 * show the new-game screen with the last game's winner. Only after that does it broadcast
 * ReadyForNewGame. A serve event then picks the serving or receiving state, after flagging the
 * first serve of the game on that state and telling the rallying state who serves.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class BetweenGamesState : MatchState
    {
        public BetweenGamesState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        /// <summary>
        /// Has to be set before the state is entered, because OnEnter reads it. It can't be read
        /// from outside.
        /// </summary>
        public string WinnersName { private get; set; }

        public override void P1ToServe()
        {
            // These flags are set before the transition, so the next state already has them when
            // it is entered.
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
            // The score card is read at entry time, so it includes the game that just ended.
            ISimpleScoreCard scoreCard = vm.GetScoreCard();

            // The broadcast is queued with Then after the display step, which is passed the
            // chain's oc, so peers hear ReadyForNewGame only after the display call.
            Chains.Start
                .With(oc => view.DisplayForNewGame(WinnersName, scoreCard, model.BestOf, oc))
                .Then(() => Broadcast(new ReadyForNewGame()))
                .Run();
        }
    }
}
