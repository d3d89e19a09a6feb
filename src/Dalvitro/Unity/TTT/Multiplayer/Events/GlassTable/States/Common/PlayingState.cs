/*
 * Base for active play. On entry it starts remote time retrieval, and on leaving it stops the
 * controller. Subclasses call OnSynced to start play or OnSyncTimeOut to go out of sync. Forfeits
 * pass the controller's elapsed fraction.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public abstract class PlayingState : GlassTableState
    {
        protected PlayingState(GlassTableContext c) : base(c) {}

        public override void ConnectionFailed()
        {
            C.TransitionTo_ConnectionFailedState();
        }

        public override void P1Forfeited()
        {
            var t = C.Controller.NormalisedTimeRemaining;
            Handle_P1Forfeited(t);
        }

        public override void P2Forfeited()
        {
            var t = C.Controller.NormalisedTimeRemaining;
            Handle_P2Forfeited(t);
        }

        public override void P1RequestsForfeit()
        {
            Handle_P1RequestsForfeit();
        }

        protected void OnSynced()
        {
            // These callbacks can arrive after the state was left; StateLeft stops them from
            // starting play or changing state then.
            if (StateLeft) return;
            C.Controller.Play();
        }

        protected void OnSyncTimeOut()
        {
            if (StateLeft) return;
            C.TransitionTo_OutOfSyncState();
        }

        protected override void OnLeave()
        {
            C.Controller.Stop();
        }

        protected override void OnEnter()
        {
	        Network.EnableConnectionTimeOut(10000); // longer timeout to handle delivery of extra time + to avoid ready command disconnect
			C.RemoteTimeRetriever.Start();
        }
    }
}
