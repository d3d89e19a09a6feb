/*
 * First state of a zone fight. It checks the connection, prepares the view and controller, and
 * runs the event intro. The intro reports back through two callbacks: one moves on to the
 * countdown when both sides are ready, the other moves to the out-of-sync state.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common
{

    public class InitialState : ZoneFightState
    {
        private readonly EventIntro.EventIntro intro;

        public InitialState(ZoneFightContext c) : base(c)
        {
            // The intro gets this state plus the context's network, model and view. OnReady and
            // OnOutOfSync are its only ways to leave this state.
            intro = new EventIntro.EventIntro ( this, c.Network, c.Model, c.View, OnReady, OnOutOfSync );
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
            // The connection timeout is off during the intro. The playing state turns it back on.
            Network.DisableConnectionTimeOut();
            View.Prepare();

            // The view is prepared first, so it is ready even when the connection is already gone.
            if ( ! Network.IsConnected )
            {
                ConnectionFailed();
                return;
            }

            // The intro starts before the controller is prepared. Both run only when connected.
            intro.Start();
            C.Controller.Prepare();
        }
    }
}
