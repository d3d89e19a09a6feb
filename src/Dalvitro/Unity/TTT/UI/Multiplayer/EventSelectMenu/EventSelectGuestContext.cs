/*
 * Runs the guest's event-select state machine. The constructor builds one instance of each guest
 * state around this context, and the TransitionTo_ methods swap the current State. Callers act
 * through State and reach the presenter through Presenter. The two start transitions first store
 * the host's command on the target state, so the command is there when that state is entered.
 * InitialState is created directly and kept in no field, so no method here returns to it.
 */
using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    [PublicAPI]
    public class EventSelectGuestContext
    {
        /// <summary>
        /// Each state is created once and reused for every entry, so any field a state set earlier,
        /// such as Command, is still set when it is entered again.
        /// </summary>
        private readonly ConfirmingDisconnectState confirmingDisconnectState;
        private readonly DisconnectedState disconnectedState;
        private readonly NetworkFailedState networkFailedState;
        private readonly Player2DisconnectedState player2DisconnectedState;
        private readonly StartingMatchState startingMatchState;
        private readonly StartingMiniGameState startingMiniGameState;
        private readonly WaitingForPlayer2State waitingForPlayer2State;

        public EventSelectGuestContext(EventSelectGuestPresenter p)
        {
            this.Presenter = p;
            this.confirmingDisconnectState = new ConfirmingDisconnectState(this);
            this.disconnectedState = new DisconnectedState(this);
            this.networkFailedState = new NetworkFailedState(this);
            this.player2DisconnectedState = new Player2DisconnectedState(this);
            this.startingMatchState = new StartingMatchState(this);
            this.startingMiniGameState = new StartingMiniGameState(this);
            this.waitingForPlayer2State = new WaitingForPlayer2State(this);
            // The starting state is assigned without calling Enter, unlike every state reached
            // through TransitionTo.
            this.State = new InitialState(this);
        }

        public EventSelectGuestPresenter Presenter { get; private set; }
        public GuestBaseState State { get; private set; }

        public void TransitionTo_ConfirmingDisconnect()
        {
            this.TransitionTo(this.confirmingDisconnectState);
        }

        public void TransitionTo_Disconnected()
        {
            this.TransitionTo(this.disconnectedState);
        }

        public void TransitionTo_NetworkFailedState()
        {
            this.TransitionTo(this.networkFailedState);
        }

        public void TransitionTo_Player2Disconnected()
        {
            this.TransitionTo(this.player2DisconnectedState);
        }

        public void TransitionTo_StartingMatch(HostReadyToStartMatchCommand cmd)
        {
            // The command is set before the transition, so it is already in place when Enter runs.
            this.startingMatchState.Command = cmd;
            this.TransitionTo(this.startingMatchState);
        }

        public void TransitionTo_StartingMiniGame(HostReadyToStartGlassTableCommand cmd)
        {
            this.startingMiniGameState.Command = cmd;
            this.TransitionTo(this.startingMiniGameState);
        }

        public void TransitionTo_WaitingForPlayer2()
        {
            this.TransitionTo(this.waitingForPlayer2State);
        }

        /// <summary>
        /// The outgoing state gets no Leave call here, unlike the host context. State is replaced
        /// before Enter runs, so anything that reads State during Enter sees the new state.
        /// </summary>
        private void TransitionTo(GuestBaseState newState)
        {
            this.State = newState;
            this.State.Enter();
        }
    }
}
