/*
 * Serves as the guest-side mini game presenter, and also as the state machine and state presenter
 * that its states call back into. It starts in an initial state and holds the starting and waiting
 * states as properties. Each transition leaves the current state, makes the target current and
 * then enters it. Broadcast forwards events to the global eventing context, and Dispose leaves
 * whichever state is current.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.UI.MiniGames.CommonStates;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.UI.MiniGames {
    [Logger(LogLevels.Debug, @"/logs/miniGameView.log")]
    public class MiniGameGuestPresenter : IMiniGamePresenter, IMiniGameStateMachine, IMiniGameStatePresenter {
        /// <summary>
        /// TransitionTo needs this to be non-null, and the constructor makes sure of that by
        /// starting in InitialState.
        /// </summary>
        IMiniGameState state;
        readonly ActionsToken eventsToken;

        public MiniGameGuestPresenter(
            IGuestSession session, 
            MiniGameModel miniGame,
            MiniGameViewModel viewModel
        )
        {
            this.Session = session;
            this.Network = session.Network;
            this.MiniGame = miniGame;
            this.ViewModel = viewModel;
            // Each state receives this object twice: once as its state machine and once as its
            // presenter.
            this.state = new InitialState(this, this);
            WaitingToStartTheMiniGameState = new WaitingToStartTheMiniGameState(this, this);
            // The target states are built once and reused, so their fields, such as the ready
            // flags, keep their values if a state is entered again.
            MiniGameStartingState = new MiniGameStartingState(this, this);
        }
        public Logger Logger { get; private set; }
        public MiniGameModel MiniGame { get; private set; }

        public MiniGameStartingState MiniGameStartingState { get; private set; }
        public INetwork Network { get; private set; }
        public ISession Session { get; private set; }
        public IMiniGamePresentable View { get; set; }

        public void Broadcast<T>(T e) where T : class, IBroadcastEvent {
            Context.Eventing.BroadcastEvent(e);
        }

        public MiniGameViewModel ViewModel { get; private set; }

        public WaitingToStartTheMiniGameState WaitingToStartTheMiniGameState { get; private set; }

        public void Dispose() {
            M.Log("******* MiniGameGuestPresenter.Dispose");
            eventsToken.DisposeIfNotNull();

            if (state != null) {
                state.Leave();
            }
        }

        /// <summary>
        /// The order matters. The old state leaves before the field changes, and the new state is
        /// already current when its Enter runs.
        /// </summary>
        public void TransitionTo(IMiniGameState newState) {
            state.Leave();
            state = newState;
            state.Enter();
        }

        public void TransitionTo_MatchStarting() {
            TransitionTo(MiniGameStartingState);
        }

        public void TransitionTo_WaitingToStartGame() {
            TransitionTo(WaitingToStartTheMiniGameState);
        }
    }
}
