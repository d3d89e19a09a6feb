/*
 * Sets up and runs one match scene, and turns match events into calls on the delegates given to
 * the constructor. The constructor resets the results screen, retains the results atlas, turns
 * input off, resets the match context and builds the view and then a match controller. Restart and
 * replay both swap in a new match controller after the current restarter animates out; replay does
 * the rebuild inside the ad callback. Pausing hands control to a pause screen and resuming hands
 * it back. Saved state joins the details, umpire and view parts, and Recover uses the umpire and
 * view parts again.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using static Dalvitro.Unity.TTT.Models.Trophies;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// The match controller is given this instance as its callback target, so the IMatchCallbacks
    /// members here are how match events reach the delegates held below.
    /// </summary>
    public class MatchEventController : Controller, IMatchCallbacks
    {
        private readonly ArenaData arenaData;
        private readonly MatchDetails matchDetails;
        private readonly Action matchComplete;
        private readonly MemoryCleaner memoryCleaner;
        private readonly Action<IScoreCard> playerLost;
        private readonly Action<IScoreCard> playerWon;
        private readonly Action requestQuit;
        private readonly Action<IRestartMatches> requestReplay;
        private readonly Action<IRestartMatches> requestRestart;
        private readonly ITexturino resultsAtlas;
        private readonly MatchEventView view;
        private readonly Action<Action> showAd;
        private readonly bool showGetBoostPopup;
        /// <summary>
        /// Not readonly because NewMatch and Replay each dispose the current match controller and
        /// put a new one here.
        /// </summary>
        private MatchController matchController;
        /// <summary>
        /// Set each time PauseMatch runs; the restart handler built there reads this field when it
        /// is clicked.
        /// </summary>
        private Interfaces.Ui.IPause pauseScreen;

        public MatchEventController(MatchDetails matchDetails, IMatchCompleteStrategy matchCompleteStrategy, Action requestQuit, Action<IRestartMatches> requestRestart, Action<IRestartMatches> requestReplay, Action<IScoreCard> playerWon, Action<IScoreCard> playerLost, Action matchComplete, Action<Action> showAd, bool showGetBoostPopup = false)
        {
            // A null ad callback is replaced by one that just runs the continuation, so Replay
            // still rebuilds the match without showing an ad.
            if (showAd == null)
            {
                M.LogWarning("Creating MatchEventController with a null ShowAd callback.");
                showAd = oc => { if (oc != null) oc(); };
            }

            this.matchDetails = matchDetails;
            this.requestQuit = requestQuit;
            this.requestRestart = requestRestart;
            this.requestReplay = requestReplay;
            this.playerWon = playerWon;
            this.playerLost = playerLost;
            this.matchComplete = matchComplete;
            this.showAd = showAd;
            this.showGetBoostPopup = showGetBoostPopup;

            memoryCleaner = new MemoryCleaner("MatchEventController");

            global::Dalvitro.Unity.TTT.Models.Trophies.Display.ResetMatchResultsScreen();
            // Retained here and released in OnDispose; the two calls must stay paired.
            resultsAtlas = Assets.Textures.Atlases.ResultsAtlas.Retain();

            // Input stays off until a later step turns it on, such as Recover, the boost popup
            // closing or the pause screen appearing.
            Context.Input.Disable();
            Context.Input.SetLayerMask(LayerMask.AllLayers);

            MatchContext.Reset();
            arenaData = ArenaData.ForArena(matchDetails.ArenaIndex);
            // The view must exist before the match controller, which takes the view's overlay
            // group; PauseMatch becomes the pause button's click handler.
            view = new MatchEventView(arenaData, matchDetails.TableIndex, PauseMatch);
            matchController = new MatchController(view.Overlays, matchDetails, arenaData, this, matchCompleteStrategy);
        }

        public void ClearScreen()
        {
            view.Clear();
        }

        public void Display()
        {
            view.RandomlyRotateEnvironment();

            // With the popup, the screen fades in first and the arena animation waits until the
            // popup's callback runs.
            if (showGetBoostPopup)
            {
                Screen2.FadeIn();
                CreateAndShowGetBoostPopup(matchController.AnimateIntoArena);
            }
            else
            {
                matchController.AnimateIntoArena();
            }
        }

        public void FadeScreenOut()
        {
            view.FadeScreenOut();
        }

        /// <summary>
        /// Steps in order: fade the music, wait for the restarter to animate out, wait 0.1s,
        /// dispose the old restarter and controller, build and announce the new match, wait 0.2s,
        /// then clean memory, reset the view and animate in.
        /// </summary>
        public void NewMatch(IRestartMatches restarter, IMatchCompleteStrategy matchCompleteStrategy)
        {
            MusicPlayer.Instance.FadeOut(4);

            Chains.Start.With(restarter.AnimateOut).Wait(0.1f).Then(() =>
            {
                restarter.DisposeIfNotNull();
                matchController.DisposeIfNotNull();

                matchController = new MatchController(view.Overlays, matchDetails, arenaData, this, matchCompleteStrategy);
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.MatchStarting());
            }).Wait(0.2f).Then(() =>
            {
                memoryCleaner.FullCleanNow();
                view.Reset();
                matchController.AnimateForNewMatch();
            }).Run();
        }

        public void MatchComplete()
        {
            matchComplete();
        }

        public void MatchStarting()
        {
            // Trophy records count a started match only when the match details ask for trophy
            // tracking.
            if (matchDetails.TrackTrophies)
            {
                Record.MatchStarted();
            }
        }

        public void PlayerLost(IScoreCard sc)
        {
            playerLost(sc);
        }

        public void PlayerWon(IScoreCard sc)
        {
            playerWon(sc);
        }

        public void QuitRequested()
        {
            requestQuit();
        }

        public void Recover(MatchEventGameState state)
        {
            // A saved umpire means the save was made mid-match, so play resumes at once; without
            // one the match starts over from the arena entrance.
            if (state.Umpire != null)
            {
                MatchContext.Resume();
                Context.Input.Enable();
                view.DisplayForRecovery(state.View);
                matchController.Recover(state.Umpire);
            }
            else
            {
                matchController.AnimateIntoArena();
            }
        }

        public void RecoverEnvironment(MatchEventGameState state)
        {
            view.RecoverEnvironment(state.View);
        }

        /// <summary>
        /// Unlike NewMatch there are no waits, and the rebuild happens only when showAd invokes its
        /// continuation.
        /// </summary>
        public void Replay(IRestartMatches restarter, IMatchCompleteStrategy matchCompleteStrategy)
        {
            MusicPlayer.Instance.FadeOut(4);

            Chains.Start.With(restarter.AnimateOut).Then(() =>
            {
                showAd(() =>
                {
                    restarter.DisposeIfNotNull();
                    matchController.DisposeIfNotNull();

                    matchController = new MatchController(view.Overlays, matchDetails, arenaData, this, matchCompleteStrategy);
                    Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.MatchStarting());
                    memoryCleaner.FullCleanNow();
                    view.Reset();
                    matchController.AnimateForReplay();
                });
            }).Run();
        }

        public void ReplayRequested(IRestartMatches restarter)
        {
            requestReplay(restarter);
        }

        public void RestartRequested(IRestartMatches restarter)
        {
            requestRestart(restarter);
        }

        public void RestoreScreen()
        {
            view.Restore();
        }

        public void RotateEnvironment(Action onComplete = null)
        {
            // The callback runs right after the rotation call returns, inside the view's static
            // method.
            MatchEventView.RotateEnvironment(onComplete);
        }

        public MatchEventGameState SaveGameState()
        {
            // Recover reads back the Umpire and View parts of this object.
            return new MatchEventGameState
            {
                Details = matchDetails.SaveGameState(),
                Umpire = matchController.SaveState(),
                View = view.SaveGameState()
            };
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            view.DisposeIfNotNull();
            matchController.DisposeIfNotNull();
            memoryCleaner.DisposeIfNotNull();
            pauseScreen.DisposeIfNotNull();
            resultsAtlas.ReleaseIfNotNull();
        }

        /// <summary>
        /// Input stays off while the popup is shown. The popup's callback reports whether a boost
        /// was awarded, passes an award on to the match controller, turns input back on and then
        /// runs the continuation.
        /// </summary>
        private Interfaces.Ui.IGetBoostView CreateAndShowGetBoostPopup(Action oc)
        {
            Context.Input.Disable();

            var boostScreen = SL.Get<Interfaces.Ui.IScreenFactory>().CreateGetBoostForMatch(boostAwarded =>
            {
                if (boostAwarded)
                {
                    matchController.BoostPurchased();
                }

                Context.Input.Enable();

                if (oc != null)
                {
                    oc();
                }
            });

            boostScreen.PrepareAndDisplay(null);

            return boostScreen;
        }

        private void PauseMatch()
        {
            // Input goes off first so no taps land while the match is paused and the pause screen
            // is built.
            Context.Input.Disable();
            ClearScreen();
            matchController.Pause();
            // The restart handler passes the pause screen itself as the restarter.
            pauseScreen = SL.Get<Interfaces.Ui.IScreenFactory>().CreatePause(matchDetails, true, new Player1(), QuitRequested, () => RestartRequested(pauseScreen), ResumeMatch);

            // Input is turned back on only after the pause screen has been prepared and shown.
            Chains.Start.With(pauseScreen.PrepareAndDisplay).Then(Context.Input.Enable).Run();

            MatchContext.Pause();
        }

        private void ResumeMatch()
        {
            // The chain disposes the pause screen after it animates out, plans a memory clean in
            // 0.5s and resumes the controller, the context and input. RestoreScreen is called
            // after the chain is started, not inside it.
            Chains.Start.With(pauseScreen.AnimateOut).Then(() =>
            {
                pauseScreen.DisposeIfNotNull();
                memoryCleaner.FullCleanIn(0.5f);
                matchController.Resume();
                MatchContext.Resume();
                Context.Input.Enable();
            }).Run();

            RestoreScreen();
        }
    }
}
