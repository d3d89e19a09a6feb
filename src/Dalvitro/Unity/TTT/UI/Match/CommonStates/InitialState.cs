/*
 * First match state. It waits for the environment to be ready, checks the network connection, then
 * moves to either the rematch or the normal match-starting state.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class InitialState : MatchState
    {
        public InitialState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        public override void EnvironmentReady()
        {
            // With no connection it goes to the network-failed state and returns, so MatchStarting
            // is never broadcast and the timeout is left as it is.
            if (network.IsConnected == false)
            {
                sm.TransitionTo_NetworkFailed();
                return;
            }

            // Disables the connection timeout before the broadcast and the start-up transitions.
            network.DisableConnectionTimeOut();

            Broadcast(new MatchStarting());

            if (model.IsRematch)
            {
                sm.TransitionTo_RematchStarting();
            }
            else
            {
                sm.TransitionTo_MatchStarting();
            }
        }
    }
}
