/*
 * Shared base for the in-match state of both sides. On entry it turns the connection timeout back
 * on and starts the remote time retriever. Subclasses start the sync handshake and route its
 * outcome to OnSynced or OnSyncTimeOut. Leaving the state stops the controller.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common
{
    public abstract class PlayingState : ZoneFightState
    {
        protected PlayingState(ZoneFightContext c) : base(c) { }

        public override void ConnectionFailed() { C.TransitionTo_ConnectionFailedState(); }

        /// <summary>
        /// Forfeit notices from either player are ignored while playing.
        /// </summary>
        public override void P1Forfeited() { }

        public override void P2Forfeited() { }

        /// <summary>
        /// A player 1 forfeit request only asks for confirmation and does not end the match at
        /// once.
        /// </summary>
        public override void P1RequestsForfeit() { Handle_P1RequestsForfeit(); }

        protected void OnSynced()
        {
            M.Log ( "************* OnSynced" );
            // The sync callback can arrive after this state has been left. The StateLeft check
            // keeps a stale callback from starting play.
            if ( StateLeft ) return;
            C.Controller.Play();
        }

        protected void OnSyncTimeOut()
        {
            // Same guard as OnSynced, so a late timeout cannot pull a different, newer state into
            // out-of-sync.
            if ( StateLeft ) return;
            C.TransitionTo_OutOfSyncState();
        }

        protected override void OnLeave() { C.Controller.Stop(); }

        protected override void OnEnter()
        {
            Network.EnableConnectionTimeOut ( 10000u );
            C.RemoteTimeRetriever.Start();
        }
    }
}
