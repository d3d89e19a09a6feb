/*
 * Owns a connection state machine and starts it in AuthenticatingState when Connect is called. It
 * forwards every Disconnected message to whichever state is current, so that state picks the next
 * one.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LeaderboardConnection : ContextComponent
    {
        private readonly ConnectionStateMachine stateMachine;

        public LeaderboardConnection(RootContext root, NetworkClient client, ProfileStore profiles,
            Authenticator authenticator, System.Action onReady, System.Action onFailed) : base(root)
        {
            stateMachine = new ConnectionStateMachine(this, client, authenticator, profiles, onReady, onFailed);
            Subscribe<Disconnected>(OnDisconnected);
        }

        public void Connect()
        {
            stateMachine.TransitionTo(new AuthenticatingState(stateMachine));
        }

        private void OnDisconnected(Disconnected message)
        {
            stateMachine.CurrentState.OnDisconnected();
        }
    }
}
