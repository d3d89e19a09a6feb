/*
 * Terminal state after a lost connection: it disables input and shows the lost-connection message,
 * handing it the match-aborted transition as its callback; further failures are ignored.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
	using Interfaces;

	public class ConnectionFailedState : GlassTableState
    {
        public ConnectionFailedState(GlassTableContext c) : base(c) {}

        public override void ConnectionFailed() {}

        protected override void OnEnter()
        {
            DisableInput();
            IEventView view = View;
            view.DisplayLostConnection(C.TransitionTo_MatchAborted);
        }
    }
}
