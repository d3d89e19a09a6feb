/*
 * Disconnects and moves straight to the connection-failed state; its own connection-failure notice
 * is ignored.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class OutOfSyncState : GlassTableState
    {
        public OutOfSyncState(GlassTableContext c) : base(c) {}

        public override void ConnectionFailed() {}

        protected override void OnEnter()
        {
            Network.Disconnect();
            C.TransitionTo_ConnectionFailedState();
        }
    }
}
