/*
 * The local player is ready and input is disabled while waiting for the opponent. A Timer
 * constructed with 18 bounds the wait. The opponent's ready command moves to Continuing; if the
 * timer fires first, the connection is dropped and the failure path runs.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Interfaces.Ui;

    public class WaitingForP2 : MatchResultsState
    {
        private Timer timer;

        
        public WaitingForP2(MatchResultsContext c) : base(c)
        {
        }
        

        public override void Enter()
        {
            ((IPresentable) view).DisableInput();
            view.WaitingForP2();

            timer = new Timer(18, OnLocalTimerFired);
            timer.Start();
        }

        /// <summary>
        /// Disposing the timer on leave stops it firing after the opponent continues or quits.
        /// </summary>
        public override void Leave()
        {
            timer.DisposeIfNotNull();
        }

        public override void NetworkFailed()
        {
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
        
        public override void P2Quit()
        {
            TransitionTo(new P2Quit(c));
        }

        public override void P2RequestedContinue()
        {
            TransitionTo(new Continuing(c));
        }

        private void OnLocalTimerFired()
        {
            // Disconnects before reporting the failure, so the opponent no longer counts as
            // connected once the screen moves on.
            network.Disconnect();
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
    }
}
