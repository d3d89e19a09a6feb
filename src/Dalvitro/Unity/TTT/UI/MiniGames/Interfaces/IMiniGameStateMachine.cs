/*
 * Mini-game state machine with only two named transitions, and no state properties or general
 * TransitionTo.
 */
namespace Dalvitro.Unity.TTT.UI.MiniGames.Interfaces {
    public interface IMiniGameStateMachine{
        void TransitionTo_WaitingToStartGame();
        void TransitionTo_MatchStarting();
    }
}
