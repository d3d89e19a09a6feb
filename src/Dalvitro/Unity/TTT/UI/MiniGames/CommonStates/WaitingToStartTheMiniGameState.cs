/*
 * On entry, broadcasts a ReadyToStartTheMiniGame event through the presenter. Entering the state
 * is its only behaviour.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;

namespace Dalvitro.Unity.TTT.UI.MiniGames.CommonStates
{
    public class WaitingToStartTheMiniGameState : MiniGameState
    {
        public WaitingToStartTheMiniGameState(IMiniGameStateMachine sm, IMiniGameStatePresenter p) : base(sm, p) { }

        protected override void OnEnter() {
            Broadcast(new ReadyToStartTheMiniGame());
        }
    }

}
