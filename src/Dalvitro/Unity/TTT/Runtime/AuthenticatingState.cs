/*
 * Signs in when the state is entered and, once the sign-in callback fires, moves the state machine
 * to Offline, Online or Registration. A disconnect while waiting goes straight to Offline.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AuthenticatingState : ConnectionState
    {
        public AuthenticatingState(ConnectionStateMachine machine) : base(machine)
        {
        }

        public override void OnDisconnected()
        {
            Machine.TransitionTo(new OfflineState(Machine));
        }

        private void OnSignedIn()
        {
            // Connection is checked before registration, so a lost network leads to OfflineState
            // even for a registered profile.
            if (!Network.IsConnected)
            {
                Machine.TransitionTo(new OfflineState(Machine));
                return;
            }

            if (Profile.IsRegistered)
            {
                Machine.TransitionTo(new OnlineState(Machine));
                return;
            }

            Machine.TransitionTo(new RegistrationState(Machine));
        }

        protected override void OnEnter()
        {
            Auth.SignIn(Profile.UserId, Profile.Token, new System.Action(OnSignedIn));
        }

        protected override void OnExit()
        {
        }
    }
}
