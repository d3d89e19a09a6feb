/*
 * Plays the arena entrance and waits until both players are ready, then moves to the
 * waiting-to-start state. The local player counts as ready once the entrance completes, and a
 * ready command is sent at that point. The other player counts as ready when P2ReadyToPlay
 * arrives.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;

namespace Dalvitro.Unity.TTT.UI.MiniGames.CommonStates
{
    public class MiniGameStartingState : MiniGameState
    {
        bool p1Ready;
        bool p2Ready;
        /// <summary>
        /// Ensures there is only one transition, even if Test runs again after both flags are set.
        /// </summary>
        bool transitioned;

        public MiniGameStartingState(IMiniGameStateMachine sm, IMiniGameStatePresenter p) : base(sm, p) { }

        public override void P2ReadyToPlay() {
            p2Ready = true;
            Test();
        }

        void OnComplete() {
            p1Ready = true;

            Send(new ReadyToPlayCommand(), Test);
        }

        /// <summary>
        /// Both flags are needed, and they can arrive in either order. Whichever of P2ReadyToPlay
        /// or the send callback comes second triggers the transition.
        /// </summary>
        void Test() {
            if (transitioned) return;
            if (!p1Ready || !p2Ready) return;

            transitioned = true;

            sm.TransitionTo_WaitingToStartGame();
        }

        protected override void OnEnter() {
            view.EnterArena(true, model.Player1, model.Player2, OnComplete);
        }
    }

}
