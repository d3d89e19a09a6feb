/*
 * The opponent is already ready; input stays enabled while waiting for the local player. A
 * continue request or timer expiry moves to Continuing, and quits or connection failures leave the
 * continue flow.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Dalvitro.Unity.TTT.Interfaces.Ui;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    public class WaitingForP1 : MatchResultsState
    {
        public WaitingForP1(MatchResultsContext c) : base(c)
        {
        }
        
        public override void Enter()
        {
            ((IPresentable) view).EnableInput();
            view.WaitingForP1();
        }
        
        public override void NetworkFailed()
        {
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
        
        public override void P1RequestedContinue()
        {
            TransitionTo(new Continuing(c));
        }
        
        public override void P1RequestedQuit()
        {
            TransitionTo(new P1Quit(c));
        }
        
        /// <summary>
        /// On expiry the local side announces itself ready with a ReadyToContinueCommand before
        /// continuing, as if P1 had pressed continue.
        /// </summary>
        public override void P1TimerExpired()
        {
            network.Send<ReadyToContinueCommand>(new ReadyToContinueCommand());
            TransitionTo(new Continuing(c));
        }

        public override void P2Quit()
        {
            TransitionTo(new P2Quit(c));
        }
    }
}
