/*
 * Entry state. It prepares the view and, if connected, starts the intro and the controller's
 * Prepare; the intro then moves on to counting down, or to out-of-sync. Without a connection it
 * goes straight to the connection-failed state.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
	using Events.EventIntro;

	public class InitialState : GlassTableState
	{
		private readonly EventIntro intro;

		public InitialState(GlassTableContext c) : base(c)
		{
			intro = new EventIntro(this, c.Network, c.Model, c.View, OnReady, OnOutOfSync);
		}

		public override void ConnectionFailed()
		{
			C.TransitionTo_ConnectionFailedState();
		}

		private void OnOutOfSync()
		{
			C.TransitionTo_OutOfSyncState();
		}

		private void OnReady()
		{
			C.TransitionTo_CountingDownState();
		}
      
		protected override void OnEnter()
		{
			Network.DisableConnectionTimeOut();
			View.Prepare();
         
			if (!Network.IsConnected)
			{
				ConnectionFailed();
				return;
			}

			intro.Start();
			C.Controller.Prepare();
		}
	}
}
