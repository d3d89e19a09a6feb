/*
 * Plays the controller's extra-time sequence. When the controller calls back, it moves to the
 * countdown state, or to the connection-failed state if a connection failure was recorded in the
 * meantime. Forfeits here reach the shared handlers with 1, where the countdown state passes 0.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class ExtraTimeState : GlassTableState
    {
        bool connectionFailed;

        public ExtraTimeState(GlassTableContext c) : base(c)
        {
        }

        public override void ConnectionFailed()
        {
            connectionFailed = true;
        }

        public override void P1Forfeited()
        {
            Handle_P1Forfeited(1);
        }

        public override void P2Forfeited()
        {
            Handle_P2Forfeited(1);
        }

        private void StartCountdown()
        {
            if (connectionFailed)
                C.TransitionTo_ConnectionFailedState();
            else
                C.TransitionTo_CountingDownState();
        }

        protected override void OnEnter()
        {
            C.Controller.ExtraTime(StartCountdown);
        }
    }
}
