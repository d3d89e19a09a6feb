/*
 * Runs the countdown before play. On enter it subscribes to the view's countdown ticks, shows the
 * HUD, starts the countdown and starts the play-time tracker. On leave it stops the countdown and
 * unsubscribes. A connection failure during the countdown is only recorded. When the countdown
 * completes, that record decides between the connection-failed state and the playing state.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class CountingDownState : GlassTableState
    {
        bool connectionFailed;
        
        public CountingDownState(GlassTableContext c) : base(c)
        {
        }

        public override void ConnectionFailed()
        {
            connectionFailed = true;
        }

        public override void P1Forfeited()
        {
            Handle_P1Forfeited(0);
        }

        public override void P2Forfeited()
        {
            Handle_P2Forfeited(0);
        }

        public override void P1RequestsForfeit()
        {
            Handle_P1RequestsForfeit();
        }

        void OnCount(int count)
        {
            // Each tick displays every target from 3 down to the current count, so count 2
            // displays 3 and then 2.
            for (var n = 3; n >= count; n--)
                C.Controller.DisplayTarget(n);
        }

        void OnCountdownComplete()
        {
            if (connectionFailed)
            {
                C.TransitionTo_ConnectionFailedState();
                return;
            }

            C.TransitionTo_PlayingState();
        }

        protected override void OnEnter()
        {
            View.CountdownChanged += OnCount;
            View.DisplayHUD();
            View.StartCountdown(OnCountdownComplete);
            C.PlayTimeTracker.Start();
        }

        protected override void OnLeave()
        {
            View.StopCountdown();
            View.CountdownChanged -= OnCount;
        }
    }
}
