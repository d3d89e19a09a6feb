using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.MiniGames.CommonStates;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;
using System;
using Lanrimex.Core;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.UI.MiniGames
{

    /// <summary>
    /// This is the mini-game "brain", for the host Player.
    /// The brain is a state machine, it managers the numerous possible states and 
    /// events. And updated the game's 'View' and 'View Model' depending on the events/state.
    /// 
    /// This class represents the brain to the host Player. It coordinates all events, inputs,
    /// network messages and so on which are relevant to the mini-game being played.
    /// </summary>
    [Logger(LogLevels.All, "/logs/miniGameView.log")]
    public class MiniGameHostPresenter : IMiniGamePresenter, IDisposable, IMiniGameStateMachine, IMiniGameStatePresenter
    {
        /// <summary>
        /// Host-side state machine that holds the current mini-game state and switches between the
        /// prebuilt states.
        /// </summary>
        private readonly ActionsToken eventsToken;

        private IMiniGameState state;

        public MiniGameHostPresenter(IHostSession session, MiniGameModel miniGame, MiniGameViewModel viewModel)
        {
            Session = session;
            Network = session.Network;
            MiniGame = miniGame;
            ViewModel = viewModel;

            // Every state is built against this presenter and reads Session, Network, MiniGame and
            // ViewModel in its constructor, so those must be assigned before any state is created.
            state = new InitialState(this, this);
            WaitingToStartTheMiniGameState = new WaitingToStartTheMiniGameState(this, this);
            MiniGameStartingState = new MiniGameStartingState(this, this);
        }

        public Logger Logger { get; private set; }

        public MiniGameModel MiniGame { get; private set; }

        public MiniGameStartingState MiniGameStartingState { get; private set; }

        public INetwork Network { get; private set; }

        #region IMiniGamePresenter Members

        public ISession Session { get; private set; }

        public IMiniGamePresentable View { get; set; }

        /// <summary>
        /// Unlike MiniGameState.Broadcast, this passes null events through unchecked.
        /// </summary>
        public void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            Context.Eventing.BroadcastEvent(e);
        }

        public MiniGameViewModel ViewModel { get; private set; }

        public WaitingToStartTheMiniGameState WaitingToStartTheMiniGameState { get; private set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IMiniGameStateMachine Members

        /// <summary>
        /// The old state always leaves before the new one enters. The same state objects are
        /// reused, so entering a state a second time runs its OnEnter again on the same instance.
        /// </summary>
        public void TransitionTo(IMiniGameState newState)
        {
            state.Leave();
            state = newState;
            state.Enter();
        }

        #endregion

        #region IMiniGameStatePresenter Members

        public void TransitionTo_MatchStarting()
        {
            TransitionTo(MiniGameStartingState);
        }

        public void TransitionTo_WaitingToStartGame()
        {
            TransitionTo(WaitingToStartTheMiniGameState);
        }

        #endregion
    }
}
