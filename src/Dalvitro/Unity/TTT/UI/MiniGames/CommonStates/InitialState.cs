/*
 * Starting state for a mini game; when the match starts, it moves the state machine to the
 * match-starting state.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;

namespace Dalvitro.Unity.TTT.UI.MiniGames.CommonStates {
    public class InitialState : MiniGameState {
        public InitialState(IMiniGameStateMachine sm, IMiniGameStatePresenter p) : base(sm, p) { }

        public override void MatchStarted() {
            sm.TransitionTo_MatchStarting();
        }


    }
}
