/*
 * Events a mini-game state must handle: Enter, Leave, player 2 being ready, and the mini-game
 * starting.
 */
namespace Dalvitro.Unity.TTT.UI.MiniGames.Interfaces
{
    public interface IMiniGameState
    {
        void Enter();
        void Leave();
        
        void P2ReadyToPlay();

        void MiniGameStarted();
    }
}
