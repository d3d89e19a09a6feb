/*
 * Runs the host's event-select state machine. Every host state is built once in the constructor
 * around this context and reused, and the TransitionTo_ methods swap the current State. The two
 * waiting transitions first hand the host's ready command to the waiting state, so it is available
 * on entry. Each transition calls Leave on the outgoing state before Enter on the new one.
 */
using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    [PublicAPI]
    public class EventSelectHostContext
    {
        private readonly ConfirmingDisconnectState confirmingDisconnectState;
        private readonly DisconnectedState disconnectedState;
        private readonly NetworkFailedState networkFailedState;
        private readonly Player1ChoosingEventState player1ChoosingEventState;
        private readonly Player2DisconnectedState player2DisconnectedState;
        private readonly WaitingForPlayer2ForVersusState waitingForPlayer2ForVersusState;
        private readonly WaitingForPlayer2ForMiniGameState waitingForPlayer2ForMiniGameState;

        public EventSelectHostContext(EventSelectHostPresenter p)
        {
            this.Presenter = p;
            this.confirmingDisconnectState = new ConfirmingDisconnectState(this);
            this.disconnectedState = new DisconnectedState(this);
            this.networkFailedState = new NetworkFailedState(this);
            this.player1ChoosingEventState = new Player1ChoosingEventState(this);
            this.player2DisconnectedState = new Player2DisconnectedState(this);
            this.waitingForPlayer2ForVersusState = new WaitingForPlayer2ForVersusState(this);
            this.waitingForPlayer2ForMiniGameState = new WaitingForPlayer2ForMiniGameState(this);
            // InitialState is assigned without Enter, but its Leave still runs on the first
            // transition, so that Leave runs without an earlier Enter.
            this.State = new InitialState(this);
        }

        public EventSelectHostPresenter Presenter { get; private set; }
        public HostBaseState State { get; private set; }

        public void TransitionTo_ConfirmingDisconnect()
        {
            this.TransitionTo(this.confirmingDisconnectState);
        }

        public void TransitionTo_NetworkFailed()
        {
            this.TransitionTo(this.networkFailedState);
        }

        public void TransitionTo_Player1ChoosingEvent()
        {
            this.TransitionTo(this.player1ChoosingEventState);
        }

        public void TransitionTo_Player2Disconnected()
        {
            this.TransitionTo(this.player2DisconnectedState);
        }

        public void TransitionTo_WaitingForPlayer2InMatch(HostReadyToStartMatchCommand cmd)
        {
            // The command is set before transitioning, so the waiting state holds it when Enter
            // runs.
            this.waitingForPlayer2ForVersusState.Command = cmd;
            this.TransitionTo(this.waitingForPlayer2ForVersusState);
        }

        public void TransitionTo_WaitingForPlayer2InMiniGame(HostReadyToStartGlassTableCommand cmd)
        {
            this.waitingForPlayer2ForMiniGameState.Command = cmd;
            this.TransitionTo(this.waitingForPlayer2ForMiniGameState);
        }

        public void TransitionTo_Disconnected()
        {
            this.TransitionTo(this.disconnectedState);
        }

        /// <summary>
        /// Leave runs while the old state is still current. State is then replaced before Enter, so
        /// during Enter State already reports the new state. Transitioning to the current state
        /// calls Leave and then Enter on the same instance.
        /// </summary>
        private void TransitionTo(HostBaseState newState)
        {
            this.State.Leave();
            this.State = newState;
            this.State.Enter();
        }
    }
}
