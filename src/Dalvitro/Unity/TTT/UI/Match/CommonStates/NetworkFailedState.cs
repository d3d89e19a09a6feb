/*
 * Terminal state after a lost connection. It disables input, broadcasts match completion and shows
 * the lost-connection screen, which aborts the match when dismissed.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class NetworkFailedState : MatchState
    {
        public NetworkFailedState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        /// <summary>
        /// Empty overrides, so a further connection failure or a forfeit confirmation has no effect
        /// in this state.
        /// </summary>
        public override void ConnectionFailed() { }

        public override void ForfeitConfirmed() {}

        protected override void OnEnter()
        {
            DisableInput();
            Broadcast(new MatchBroadcastEvents.MatchComplete());

            // The abort transition runs only when the view calls it back.
            view.DisplayLostConnection(sm.TransitionTo_MatchAborted, p.Session.ConnectionType);
        }

    }
}
