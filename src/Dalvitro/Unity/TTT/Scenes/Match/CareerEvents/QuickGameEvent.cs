/*
 * Runs a quick game outside the career by wrapping a MatchEventController, built with
 * QuickGameMatchCompleteStrategy and callbacks for quit, restart, replay, win, loss and
 * completion, together with a Crowd for the arena. One constructor restores from saved state and
 * recovers the match at once; the other only stores MatchDetails and leaves controller and crowd
 * to StartEvent. Wins and losses feed the rate-us scheduler and analytics. Match completion or a
 * confirmed quit returns to the main menu with an advert and a QuickGameDirectAccess, and
 * SaveGameState yields null once disposed.
 */
#region Using Directives

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.RemoteConfig;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.Services;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents {

    public class QuickGameEvent : IEventController {

        /// <summary>
        /// One strategy instance is passed to every controller and reused by NewMatch and Replay.
        /// </summary>
        private readonly QuickGameMatchCompleteStrategy matchCompleteStrategy = new QuickGameMatchCompleteStrategy();

        private readonly MatchDetails matchDetails;

        private Crowd crowd;
        private bool disposed;

        /// <summary>
        ///   controls the match
        /// </summary>
        private MatchEventController matchEventController;
        private ILegacyDialog restartDialog;
        private ILegacyDialog quitDialog;
        /// <summary>
        /// Field initializers run before the constructor bodies, so reputation is read when the
        /// object is created.
        /// </summary>
        private readonly IEventAnalytics analytics = new QuickGameEventAnalytics(Settings.Career.Reputation);
        private readonly IRemoteConfigAdvertBridge remoteConfigAdvertBridge;
        private readonly PlayTimeTracker playTimeTracker;

        public EventName EventName {
            get { return EventName.None; }
        } 

        /// <summary>
        /// Restore path: the controller is built and recovered from state.Match here instead of in
        /// StartEvent, and its details come from the saved match.
        /// </summary>
        public QuickGameEvent(QuickGameEventGameState state) : this() {
            matchDetails = new MatchDetails(Settings.QuickGame, QuickTipProvider.CreateForQuickGame(), state.Match.Details, true);
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            crowd = new Crowd(matchDetails.ArenaIndex);

            matchEventController =
                new MatchEventController(
                    matchDetails, matchCompleteStrategy, RequestQuit, RequestRestart, RequestReplay, OnPlayerWon, OnPlayerLost, OnMatchComplete, oc => remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement.QuickGame, oc), false);
            matchEventController.Recover(state.Match);
        }

        /// <summary>
        /// Fresh path: the crowd and the match controller are created later, in StartEvent.
        /// </summary>
        public QuickGameEvent(MatchDetails matchDetails) : this() {
            this.matchDetails = matchDetails;
        }

        private QuickGameEvent() {
            remoteConfigAdvertBridge = SL.Get<IRemoteConfigAdvertBridge>();
            playTimeTracker = new PlayTimeTracker();
        }
        
        /// <summary>
        /// Unlike the career base, nothing here clears the flag, so a disposed quick game stays
        /// disposed.
        /// </summary>
        public void Dispose() {
            if (disposed) {
                return;
            }
            disposed = true;
            analytics.DisposeIfNotNull();
            matchEventController.DisposeIfNotNull();
            restartDialog.DisposeIfNotNull();
            quitDialog.DisposeIfNotNull();
            crowd.DisposeIfNotNull();
        }

        public EventGameState SaveGameState() {
            return disposed ? null : new EventGameState {
                QuickGame = new QuickGameEventGameState {
                    Match = matchEventController.SaveGameState()
                }
            };
        }

        /// <summary>
        /// Any existing crowd is disposed before a new one is made for the arena; the controller is
        /// rebuilt and displayed before analytics and the timer start.
        /// </summary>
        public void StartEvent() {
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            crowd.DisposeIfNotNull();
            crowd = new Crowd(matchDetails.ArenaIndex);

            matchEventController =
                new MatchEventController(
                    matchDetails, matchCompleteStrategy, RequestQuit, RequestRestart, RequestReplay, OnPlayerWon, OnPlayerLost, OnMatchComplete,
                    oc => remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement.QuickGame, oc), false);
            matchEventController.Display();
            analytics.EventStarted();
            playTimeTracker.Start();
        }

        private void OnMatchComplete() {
            ReturnToMainMenu();
        }

        private void OnPlayerLost(IScoreCard scoreCard) {
            RateUsScheduler.Instance.Record.NegativeFinish();
            analytics.EventCompleted(EventResult.Lost);
        }

        private void OnPlayerWon(IScoreCard scoreCard) {
            RateUsScheduler.Instance.Record.PositiveFinish();
            analytics.EventCompleted(EventResult.Won);
        }

        private void OnQuitYes() {
            Sfx.Effects.Yes().Play();
            analytics.EventQuit();
            ReturnToMainMenu();
        }

        /// <summary>
        /// Replay waits 0.6 seconds without an advert, while OnRestartYes shows the advert first
        /// and then waits before starting a new match.
        /// </summary>
        private void OnReplayYes(IRestartMatches restarter) {
            playTimeTracker.Save();
            Context.Input.Disable();
            Chains.Wait
                .For(0.6f)
                .Then(() => matchEventController.Replay(restarter, matchCompleteStrategy));
        }

        /// <summary>
        /// Input is disabled before the dialog opens, which blocks play while the dialog is shown.
        /// </summary>
        private void RequestQuit() {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            quitDialog = SL.Resolver.Get<IScreenFactory>().TempWidgets.CreateQuickGameQuitLegacyDialog(OnQuitYes);
            quitDialog.PrepareAndDisplay();
        }

        private void RequestReplay(IRestartMatches restarter) {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            PresentRestartDialog(() => OnReplayYes(restarter));
        }

        private void RequestRestart(IRestartMatches restarter) {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            PresentRestartDialog(() => OnRestartYes(restarter));
        }

        private void OnRestartYes(IRestartMatches restarter) {
            playTimeTracker.Save();
            Context.Input.Disable();
            Sfx.Effects.Yes().Play();
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement.QuickGame, () => Chains.Wait
                .For(0.6f)
                .Then(() => matchEventController.NewMatch(restarter, matchCompleteStrategy)));
        }

        /// <summary>
        /// Restart and replay share this field, so it holds whichever dialog was opened last, and
        /// Dispose only reaches that one.
        /// </summary>
        private void PresentRestartDialog(Action onYes) {
            restartDialog = SL.Resolver.Get<IScreenFactory>().TempWidgets.CreateQuickGameRestartLegacyDialog(onYes);
            restartDialog.PrepareAndDisplay();
        }

        /// <summary>
        /// Used by both match completion and a confirmed quit; play time is paused and saved, and
        /// no callback follows the advert and level switch.
        /// </summary>
        private void ReturnToMainMenu() {
            Context.Input.Disable();
            playTimeTracker.PauseAndSave();
            MainMenuEntryPointBase.DirectAccessor = new QuickGameDirectAccess();
            SwitchLevel.WithAdTo(Levels.MainMenu, remoteConfigAdvertBridge, AdPlacement.QuickGame, null);
        }
    }
}
