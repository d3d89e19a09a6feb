/*
 * Drives the on-screen side of a multiplayer match: arena loading, camera moves, overlay widgets
 * and the splash and results screens. The constructor links itself to the presenter as its view.
 * Prepare then builds the environment and overlays and signals the presenter through
 * EnvironmentReady, after which the presenter calls the Display, serve and score methods. Timed
 * sequences are built with Start chains, where each step runs after the one before it completes,
 * or after a fixed wait. Screens and fade tokens registered with disposeToken are torn down
 * together in Dispose.
 */
using System;
using Dalvitro.Unity;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.RemoteConfig;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Events.Widgets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Notifications;
using Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor;
using Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults;
using Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut;
using Dalvitro.Unity.TTT.UI.Serving;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using ClearScreenEvent = Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents.ClearScreenEvent;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.UI.Match
{
    public class MatchView : IMatchPresentable, IMatchView, IDisposable
    {
        /// <summary>
        /// Collects screens and fade tokens registered through DisposeWith so that one Dispose call
        /// releases all of them.
        /// </summary>
        private readonly Dalvitro.Unity.ActionsToken disposeToken;
        private readonly IMatchPresenter p;
        private readonly IMultiplayerScreenFactory screenFactory;
        private readonly IMultiplayerTranslations translations;
        /// <summary>
        /// Supplies the arena data that Prepare loads.
        /// </summary>
        private readonly MatchViewModel vm;
        
        /// <summary>
        /// The widget fields from here down stay null until Prepare runs, so any method that
        /// touches them must be called after Prepare.
        /// </summary>
        private MainCamera camera;
        private Crowd crowd;
        private Fade.IModalToken fadeToken;
        private IForfeitButton forfeitButton;
        private IForfeitConfirm forfeitConfirm;
        private IGameResults gameResults;
        /// <summary>
        /// Parent overlay group for the forfeit button, strength monitor, voice chat, scorer and
        /// time-out button created in Prepare.
        /// </summary>
        private OverlayGroup instance;
        private OverlayMessages overlayMessages;
        private OverlayScorer scorer;
        private TimeOutButton timeOutButton;
        private IInstance watchMe;
        private StrengthMonitor strengthMonitor;
        private IVoiceChat voiceChat;

        public MatchView(
            IMultiplayerScreenFactory screenFactory,
            IMultiplayerTranslations translations,
            IMatchPresenter presenter,
            MatchViewModel vm)
        {
            disposeToken = new ActionsToken();
            this.screenFactory = screenFactory;
            this.translations = translations;
            this.vm = vm;

            p = presenter;
            // Sets up the two-way link, so the presenter can call back into this view.
            p.View = this;
        }
        
        
        public void DisableInput()
        {
            Context.Input.Disable();
        }


        public IMultiplayerMatchResults DisplayForfeit(
            string forfeitersName,
            IMatchPlayer1 player1,
            IMatchPlayer2 player2,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu)
        {
            // The splash is created now but only prepared and shown inside
            // DisplayMatchResultWithSplash.
            var s = screenFactory.CreateForfeitSplash(forfeitersName);
            // If player 1's outcome is Forfeited, player 1 sees the forfeited result. Any other
            // outcome means the opponent forfeited, so player 1 is shown as winning by default.
            var eventSpecificResult = player1.Results.Outcome == MatchOutcomes.Forfeited
                ? (IEventSpecificResult)ForfeitedResult.Create(translations.MatchResults)
                : WonByDefaultResult.Create(translations.MatchResults);
            return DisplayMatchResultWithSplash(
                player1, player2, eventSpecificResult, onContinueToNextMatch, onQuit, onContinueToMainMenu, s);
        }


        public void DisplayForfeitConfirmation(Action onClose)
        {
            DisableInput();
            // Confirming calls the presenter's ForfeitConfirmed and closing calls onClose. ZOrder
            // 80 places the dialog in front of lower-ordered elements.
            forfeitConfirm = screenFactory.CreateForfeitConfirm(p.ForfeitConfirmed, onClose, true);
            forfeitConfirm.ZOrder = 80;
            forfeitConfirm.PrepareAndDisplay(null);
        }


        public void DisplayLostConnection(Action oc, ConnectionTypes connectionType)
        {
            DisableInput();
            ClearScreen();
            // Removes any forfeit confirmation still open, so it cannot sit on top of the
            // lost-connection screen.
            forfeitConfirm.DisposeIfNotNull();
            // Registered with disposeToken, so Dispose releases it even if the player never acts
            // on it.
            var lostConnection = screenFactory.CreateLostConnection(true, connectionType, oc).DisposeWith(disposeToken);
            Start.With(lostConnection.Prepare)
                .Then(() =>
                {
                    // The modal fade goes up only after Prepare completes, right before the screen
                    // is shown.
                    GoModal();
                    lostConnection.Display();
                })
                .Run();
        }


        public void DisplayForNewGame(string winnersName, ISimpleScoreCard scoreCard, int bestOf, Action oc)
        {
            gameResults = screenFactory.CreateGameResults(winnersName,
                scoreCard.P1.Games, scoreCard.P2.Games, bestOf);
            
            // Prepare hands its continuation to the first step. Display(c) holds the chain until
            // the game-results screen is up, and only then are the scorer and table updated behind
            // it.
            Start.With(gameResults.Prepare)
                .Then(c =>
                {
                    scorer.Hide();
                    forfeitButton.Hide();
                    strengthMonitor.Hide();
                    voiceChat.FadeOut(0.3f);
                    gameResults.Display(c);
                }).Then(() =>
                {
                    scorer.Update(scoreCard);
                    scorer.Expand();
                    // Swaps ends on the table scorer and rotates the environment, so the players
                    // change sides between games.
                    Environment.TableScorer.ChangeEndsAndUpdate(scoreCard);
                    Environment.RotateEnvironment();
                })
                .Wait(2)
                .Then(gameResults.AnimateOut)
                .Then(() =>
                {
                    gameResults.Dispose();
                    // Cleared after disposing, so Dispose later does not dispose the same screen a
                    // second time.
                    gameResults = null;
                    scorer.Restore();
                    strengthMonitor.Display();
                    voiceChat.FadeIn(0.5f);
                    // The callback runs only after the whole sequence, including the two-second
                    // pause and the animate-out, has finished.
                    oc();
                })
                .Run();
        }


        public void DisplayForNewServer()
        {
            scorer.Expand();
        }


        public void DisplayNotification(Notification notification)
        {
            overlayMessages.DisplayNotification(notification);
        }


        public IMultiplayerMatchResults DisplayMatchAborted(IMatchPlayer1 player1, IMatchPlayer2 player2, Action onQuit)
        {
            DisableInput();
            // All three result actions (next match, quit, main menu) are wired to onQuit, so
            // whichever button is pressed after an abort leads to quitting.
            var results = screenFactory.CreateMatchResults(
                p.Session,
                player1,
                player2,
                MatchAbortedResult.Create(translations.MatchResults),
                onQuit,
                onQuit,
                onQuit);
            results.PrepareAndDisplay(null);
            results.DisposeWith(disposeToken);
            return results;
        }


        public IMultiplayerMatchResults DisplayMatchResults(
            string winnersName,
            IMatchPlayer1 player1,
            IMatchPlayer2 player2,
            ISimpleScoreCard scoreCard,
            byte bestOf,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu)
        {
            // The winner's name fills the PlayerWins template, and the animator also updates the
            // table scorer from the score card.
            var animator = new MultiplayerMatchWonAnimator(
                TempTranslationsProvider.Get("MatchView.PlayerWins").Fill(winnersName),
                Environment.TableScorer, scoreCard);
            var results = screenFactory.CreateMatchResults(
                p.Session,
                player1,
                player2,
                WonResult.Create(bestOf, player1, player2),
                onContinueToNextMatch,
                onQuit,
                onContinueToMainMenu);
            // Timeline: after 0.1s the screen is cleared (0.2s), the win animation plays, results
            // are prepared, and after 0.1s the animation leaves. After 0.5s more, the modal fade
            // and results appear, then the animator is disposed.
            animator.Prepare();
            Start.Wait(0.1f)
                .Then(ClearScreen)
                .Call(animator.Display)
                .Then(() => { results.Prepare(null); })
                .Wait(0.1f)
                .Call(animator.AnimateOut)
                .Wait(0.5f)
                .Then(() =>
                {
                    GoModal();
                    results.Display(null);
                })
                .Then(animator.Dispose)
                .Run();
            // Returned at once, before the chain has shown it, so the caller holds the screen
            // while its display is still pending.
            return results;
        }


        public IEventSelectGuest DisplayMultiplayerMenuGuest(IGuestSession session)
        {
            var er = screenFactory.CreateEventSelectGuest(session);
            er.PrepareAndDisplay(null);
            return er;
        }


        public IEventSelectHost DisplayMultiplayerMenuHost(IHostSession session)
        {
            var er = screenFactory.CreateEventSelectHost(session, true);
            // The host menu opens on the versus view for this session before it is displayed. The
            // guest menu skips this step.
            er.StartWithVersus(session);
            er.PrepareAndDisplay(null);
            return er;
        }


        public IMultiplayerMatchResults DisplayP1Disqualification(
            IMatchPlayer1 player1,
            IMatchPlayer2 player2,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu)
        {
            var splash = screenFactory.CreateP1DisqualificationSplash();
            return DisplayMatchResultWithSplash(player1, player2,
                DisqualifiedResult.Create(translations.MatchResults),
                onContinueToNextMatch, onQuit, onContinueToMainMenu, splash);
        }


        public IMultiplayerMatchResults DisplayP2Disqualification(
            IMatchPlayer1 player1,
            IMatchPlayer2 player2,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu)
        {
            // When player 2 is disqualified, player 1 is shown as winning by default. When player
            // 1 is disqualified, the disqualified result is used instead.
            var splash = screenFactory.CreateP2DisqualificationSplash(player2.Name);
            return DisplayMatchResultWithSplash(player1, player2,
                WonByDefaultResult.Create(translations.MatchResults),
                onContinueToNextMatch, onQuit, onContinueToMainMenu, splash);
        }


        public ITimeOutCombined DisplayTimeOut(IMatchPlayer1 player1, IMatchPlayer2 player2, Action oc)
        {
            // The time-out button stays enabled only while player 1 has time-outs left.
            timeOutButton.Enabled = player1.HasTimeOutsRemaining;
            var split = new TimeOutCombined(player1, player2, screenFactory, p.Session.Network,
                p.RequestResumeFromTimeOut);
            // The time-out screen is prepared before the overlays are cleared, then displayed, and
            // oc runs once it is showing.
            Start.With(split.Prepare)
                .Then(ClearScreen)
                .Then(split.Display)
                .Then(oc)
                .Run();
            return split;
        }


        public void Dispose()
        {
            // Disposing the token first releases every screen and fade registered with it before
            // the overlay group and environment go. instance is called directly, so Prepare must
            // have run before Dispose.
            disposeToken.Dispose();
            instance.Dispose();
            crowd.DisposeIfNotNull();
            Vignette.Dispose();
            Environment.TearDown();
            forfeitConfirm.DisposeIfNotNull();
            gameResults.DisposeIfNotNull();
            // The presenter is disposed last, after the view has released everything it created.
            p.Dispose();
        }


        public void EnableInput()
        {
            Context.Input.Enable();
        }


        public PipelineToken EnterArena(IMatchup matchup, bool rotated, Action oc)
        {
            // Rotation happens before anything is shown, so the arena already faces the correct
            // way when it fades in.
            if (rotated)
                Environment.RotateEnvironment();
            Vignette.Show();
            // Sequence: prepare the matchup, fade in Screen2, wait 0.3s, then show the matchup
            // joined with the HumanEntersArena broadcast. After a 4-second hold, oc runs. The
            // returned token represents the running chain.
            return Start
                .With(matchup.Prepare)
                .Then(() => { Screen2.FadeIn(); })
                .Wait(0.3f)
                .Join(matchup.Display, () =>
                {
                    p.Broadcast<MatchBroadcastEvents.HumanEntersArena>(new MatchBroadcastEvents.HumanEntersArena());
                })
                .Wait(4)
                .Then(oc)
                .Run();
        }


        public PipelineToken FlyDownToTable(IMatchup matchup, ScorerModel scorerModel, Action oc)
        {
            return Start
                .With(c =>
                {
                    // The matchup animates out and disposes itself on completion, while the camera
                    // flight runs at the same time. The chain continues only when the camera
                    // arrives.
                    matchup.AnimateOut(matchup.Dispose);
                    AnimateInCamera(c);
                })
                .Then(() =>
                {
                    oc();
                    scorer.Display(scorerModel);
                    strengthMonitor.Display();
                    voiceChat.FadeIn(0.5f);
                })
                .Run();
        }
        
        
        /// <summary>
        /// Rematch path: there is no matchup screen and no camera flight. The camera snaps straight
        /// to the table position and the overlays appear at once.
        /// </summary>
        public void EnterArenaForRematch(bool rotated, ScorerModel scorerModel, Action oc)
        {
            if (rotated)
                Environment.RotateEnvironment();
            Vignette.Show();
            Start.With(() => { Screen2.FadeIn(); })
                .Then(c =>
                {
                    p.Broadcast<MatchBroadcastEvents.HumanEntersArena>(new MatchBroadcastEvents.HumanEntersArena());
                    PositionCameraAtTable();
                    scorer.Display(scorerModel);
                    strengthMonitor.Display();
                    voiceChat.FadeIn(0.5f);
                    oc();
                })
                .Run();
        }


        public void GamePoint()
        {
            overlayMessages.GamePoint();
        }


        public void LetServe(Action oc)
        {
            overlayMessages.Let();
            // The two-second wait leaves the let message on screen before control returns to the
            // caller.
            Wait.For(2f).Then(oc);
        }
        
        
        public void MatchLost()
        {
            Effects.MatchLose().Play();
        }


        public void MatchPoint()
        {
            Effects.DramaticMoment().Play();
            overlayMessages.MatchPointForPlayer1();
        }
        
        
        public void MatchWon()
        {
            Effects.MatchWin().Play();
        }


        public ServeView Player1ToServe(Action onReady, Action onTimeOut)
        {
            // Hides the forfeit button while serving. UpdateForMatchPlay restores it once play
            // starts.
            forfeitButton.Hide();
            overlayMessages.EnsureNoVisibleInstances();
            timeOutButton.Display();
            var ssv = new ServeView(onTimeOut, translations.OverlayMessages);

            // The scorer shows player 1 as serving, and onReady fires only after the serve view
            // has finished displaying.
            Start.With(ssv.PrepareAndDisplay)
                .Then(() =>
                {
                    scorer.Player1ToServe();
                    onReady();
                })
                .Run();

            return ssv;
        }

        
        /// <summary>
        /// On the first serve of a game, the scorer updates straight away. The overlay messages and
        /// the time-out button are handed to FirstServeView, which receives onReady directly
        /// instead of going through a chain.
        /// </summary>
        public ServeView Player1ToServeForFirstTimeInGame(Action onReady, Action onTimeOut)
        {
            EnableInput();
            forfeitButton.Hide();
            overlayMessages.EnsureNoVisibleInstances();
            scorer.Player1ToServe();
            var fsv = new FirstServeView(overlayMessages, timeOutButton, onTimeOut, translations.OverlayMessages);
            fsv.PrepareAndDisplay(onReady);
            return fsv;
        }
        
        
        /// <summary>
        /// Unlike player 1's serve, this never shows the time-out button.
        /// </summary>
        public ReceiveView Player2ToServe(Action onReady)
        {
            EnableInput();
            forfeitButton.Hide();
            overlayMessages.EnsureNoVisibleInstances();
            var rsv = new ReceiveView(translations.OverlayMessages);
            Start.With(rsv.PrepareAndDisplay)
                .Then(() =>
                {
                    scorer.Player2ToServe();
                    onReady();
                })
                .Run();
            return rsv;
        }
        
        
        public ReceiveView Player2ToServeForFirstTimeInGame(Action onReady)
        {
            EnableInput();
            forfeitButton.Hide();
            overlayMessages.EnsureNoVisibleInstances();
            scorer.Player2ToServe();
            var rsv = new FirstReceiveView(overlayMessages, translations.OverlayMessages);
            rsv.PrepareAndDisplay(onReady);
            return rsv;
        }
        
        
        public void Prepare()
        {
            // Order matters: arena, colliders, table and table scorer load from the same arena
            // data before the camera is placed at the arena's start pose and the crowd is created.
            Vignette.LoadResources();
            var arenaData = vm.Arena;
            Environment.LoadArena(arenaData);
            Environment.LoadColliders(arenaData, "Colliders");
            Environment.LoadTable(arenaData.TableIndex);
            Environment.LoadTableScorer(arenaData.ScorerColorMultiplier);
            PrepareCamera(arenaData);
            crowd = new MultiplayerCrowd(arenaData.Index);

            instance = new OverlayGroup("Match");
            var let = TempTranslationsProvider.Get("MatchView.MatchPoint");
            // Both message arguments come from the MatchView.MatchPoint translation.
            overlayMessages = new OverlayMessages(let, let);
            var n = SL.Get<INativeBackListener>();
            forfeitButton =
                ForfeitButton.Create(instance, Materials.OverlayScorerAtlas, n, p.RequestForfeit);
            // The lambda reads the current network strength each time the monitor asks for it. The
            // two points are a position at the screen's width and one 90 scaled units inside the
            // usable right edge, both at 195 scaled units.
            strengthMonitor = new StrengthMonitor(disposeToken, instance,
                () => p.Session.Network.NetworkStrength,
                new Point(YScreen.width, (float)(SY)195),
                new Point(YScreen.Usable.Right - (float)(SX)90, (float)(SY)195));

            voiceChat = SL.Get<IScreenFactory>().TempWidgets.CreateVoiceChat(instance, p.Session.VoiceChatService);
            voiceChat.Position = new Point(YScreen.Usable.Right - (float)(SX)210, (float)(SY)145);
            // Starts fully transparent. The later FadeIn calls make it visible once the match is
            // at the table.
            voiceChat.SetAlpha(0);
            scorer = new OverlayScorer(instance);
            timeOutButton = TimeOutButton.Create(instance, Materials.OverlayScorerAtlas, n, p.RequestTimeOut);
            // Called last, so the presenter only continues once every widget this view uses
            // exists.
            p.EnvironmentReady();
        }


        public void ReplayPoint(Action oc)
        {
            overlayMessages.ReplayPoint();
            Wait.For(2f).Then(oc);
        }


        public void RestoreForPlayer1Serving()
        {
            forfeitButton.Restore();
            overlayMessages.Restore();
            scorer.Restore();
            timeOutButton.Display();
            strengthMonitor.Restore();
            voiceChat.FadeIn(0.5f);
        }


        public void RestoreForPlayer2Serving()
        {
            forfeitButton.Restore();
            overlayMessages.Restore();
            scorer.Restore();
            strengthMonitor.Restore();
            voiceChat.FadeIn(0.5f);
            // Input returns half a second after the overlays are restored, rather than immediately
            // as for player 1.
            Wait.For(0.5f).Then(EnableInput);
        }


        public void ShowWarningCardForPlayer1(Warnings warning)
        {
            scorer.ShowWarningToPlayer1(warning);
        }


        public void ShowWarningCardForPlayer2(Warnings warning)
        {
            scorer.ShowWarningToPlayer2(warning);
        }


        public void SuddenDeath()
        {
            Effects.DramaticMoment().Play();
            overlayMessages.SuddenDeath();
        }


        public void SwitchToMainMenu()
        {
            DisableInput();
            // Input stays disabled while the level switch and its advert run. The presenter is
            // told through the callback passed to WithAdTo.
            SwitchLevel.WithAdTo(Levels.MainMenu, SL.Get<IRemoteConfigAdvertBridge>(), AdPlacement.Multiplayer, () => p.ReturningToMainMenu());
        }


        public void TieBreak()
        {
            overlayMessages.TieBreak();
        }


        public void UpdateForMatchPlay()
        {
            EnableInput();
            forfeitButton.Restore();
            // Contracting the scorer and hiding the time-out button clears the play area for the
            // rally.
            scorer.Contract();
            timeOutButton.Hide();
        }

        public void UpdateScores(int pointWinner, ISimpleScoreCard scoreCard, Warnings p1Warning, Warnings p2Warning, Action oc)
        {
            scorer.Update(scoreCard, p1Warning, p2Warning);
            // pointWinner is passed so the score overlay can mark who took the point.
            overlayMessages.DisplayScore(scoreCard.P1.Points, scoreCard.P2.Points, pointWinner);
            Environment.TableScorer.Update(scoreCard);
            // Leaves the score on screen for two seconds before the caller continues.
            Wait.For(2f).Then(oc);
        }


        private void AnimateInCamera(Action oc)
        {
            // Both tweens take 3 seconds with the same easing, so they arrive together. Only the
            // camera's completion triggers oc.
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad,
                position: Environment.WatchMeAtTablePosition, time: 3);
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad,
                position: Environment.CameraAtTablePosition, time: 3, onComplete: oc);
        }


        private void ClearScreen(Action oc = null)
        {
            // Broadcasts ClearScreenEvent, then hides every overlay. oc runs after a 0.2-second
            // wait, giving the 0.3-second voice-chat fade-out most of its time.
            Context.Eventing.BroadcastEvent(new ClearScreenEvent());
            Vignette.StopReflectingBoostLevel();
            forfeitButton.Hide();
            overlayMessages.Hide();
            scorer.Hide();
            strengthMonitor.Hide();
            voiceChat.FadeOut(0.3f);
            timeOutButton.Hide();
            Wait.For(0.2f).Then(oc);
        }


        private IMultiplayerMatchResults DisplayMatchResultWithSplash(IMatchPlayer1 player1, IMatchPlayer2 player2,
            IEventSpecificResult eventSpecificResult, Action onContinueToNextMatch, Action onQuit,
            Action onContinueToMainMenu, IMatchResultsSplash splash)
        {
            // Shared by the forfeit and disqualification paths: the results screen is created up
            // front, and the splash is prepared before the timed chain starts.
            var results = screenFactory.CreateMatchResults(
                p.Session,
                player1,
                player2,
                eventSpecificResult,
                onContinueToNextMatch,
                onQuit,
                onContinueToMainMenu);
            splash.Prepare(null);
            Start.Wait(0.1f)
                .Then(oc =>
                {
                    // ClearScreen gets no continuation here. The chain instead waits on
                    // splash.Display, with the overlays fading out at the same time.
                    ClearScreen();
                    splash.Display(oc);
                })
                .Wait(0.5f)
                .Then(results.Prepare)
                .Wait(0.5f)
                .Then(splash.AnimateOut)
                .Wait(0.1f)
                .Then(() =>
                {
                    GoModal();
                    results.Display(null);
                })
                .Then(splash.Dispose)
                .Run();
            return results;
        }


        private void GoModal(float alpha = 0.9f, float zOrder = 00f)
        {
            // Default alpha is 0.9 at z-order 0. Each token is registered with disposeToken, so
            // fades replaced by a later GoModal call are still released on Dispose.
            fadeToken = Fade.GoModalWithGraphic(0, 0.4f, alpha, zOrder);
            fadeToken.DisposeWith(disposeToken);
        }
        
        
        private void PositionCameraAtTable()
        {
            // Sets both positions instantly, to the same targets AnimateInCamera tweens toward.
            watchMe.Position = Environment.WatchMeAtTablePosition;
            camera.Position = Environment.CameraAtTablePosition;
        }
        
        
        private void PrepareCamera(ArenaData arenaData)
        {
            // Takes the shared camera and the WatchMe instance, then moves them to the arena's
            // start pose, converting the start rotation from Euler angles.
            camera = Instances.Common.Camera;
            watchMe = Instances.Common.WatchMe;
            camera.Position = arenaData.CameraStartPosition;
            camera.Rotation = Quaternion.Euler(arenaData.CameraStartRotation);
            watchMe.Position = arenaData.WatchMeStartPosition;
        }
    }
}
