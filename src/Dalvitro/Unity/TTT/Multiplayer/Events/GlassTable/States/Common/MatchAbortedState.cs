/*
 * Handles an aborted match. On enter it disables input, marks the model as aborted, shows the
 * aborted screen, pauses and saves the play-time tracker, and records the event as aborted.
 * Connection failures are ignored in this state. Quitting records a quit event and returns to the
 * main menu with a table direct accessor set on the main menu entry point.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class MatchAbortedState : GlassTableState
    {
        public MatchAbortedState(GlassTableContext c) : base(c) { }

        public override void ConnectionFailed() { }

        protected override void OnEnter()
        {
            DisableInput();
            Model.MatchAborted();
            View.DisplayMatchAborted(Model.Player1, Model.Player2, OnQuit).DisposeWith(this);
            // The tracker is paused before the analytics call reads its elapsed time.
            C.PlayTimeTracker.PauseAndSave();
            Analytics.Track.EventCompletedMultiplayer(
                            Model.Player1.Results.PrestigeWon,
                            Analytics.EventResult.Aborted,
                            C.PlayTimeTracker.SessionElapsedMilliseconds);
        }

        private void OnQuit()
        {
            Analytics.Track.EventQuit(
                            0,
                            0,
                            C.PlayTimeTracker.SessionElapsedMilliseconds);
            MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
            C.SwitchToMainMenu();
        }
    }
}
