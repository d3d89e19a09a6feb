/*
 * Runs a 32-player knockout tournament as a career event and shows its intro bracket.
 * KnockoutEvent is built either fresh, from event details and opponent ids, or from a saved
 * KnockoutEventGameState. The match controller reports each match result. The event then stores an
 * onContinue closure, and OnContinue runs it later, either advancing the bracket through the
 * horizontal controller or ending the event with a finish, medal and reputation.
 * KnockoutIntroVisualisation wraps the bracket visual for the intro; its Prepare must run before
 * Display or Hide.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Player = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Player;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Knockout.Horizontal;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
    /// <summary>
    /// Drives one knockout tournament. The result handlers record the outcome at once but defer the
    /// on-screen follow-up until the player continues.
    /// </summary>
    public class KnockoutEvent : TournamentEventBase<KnockoutMatchCompleteStrategy>, IKnockoutEvent
    {
        /// <summary>
        /// Stays null when restored straight into the career-progress screen, which is why saving
        /// and disposal check for null.
        /// </summary>
        readonly KnockoutHorizontalController controller;

        readonly Player[] players;
        /// <summary>
        /// Set by the last match-result handler and run by OnContinue. Until a result arrives,
        /// continuing does nothing.
        /// </summary>
        Action onContinue;
        static Player[] CreatePlayers(string playerName, ushort flagId, int[] opponentIds, int[] paddingIds)
        {
            // pick a randomish slot for this player
            var insertAt = UnityEngine.Random.Range(0, 32);
            // The random slot is 0 to 31, since the upper bound is exclusive, so the player lands
            // anywhere in the 32-place draw.
            return new KnockoutPlayerDistributor(playerName, flagId, opponentIds, paddingIds, insertAt).Distribute();
        }

        /// <summary>
        /// Maps a finish place to its label. Places 2 to 6 follow from 7 minus the round lost in,
        /// so finish 1 and anything else gives an empty string.
        /// </summary>
        static string GetFinishText(int finish)
        {
            switch (finish)
            {
                case 2:
                    return TempTranslationsProvider.Get("CommonTranslations.Finalist");
                case 3:
                    return TempTranslationsProvider.Get("CommonTranslations.SemiFinalist");
                case 4:
                    return TempTranslationsProvider.Get("CommonTranslations.QuarterFinalist");
                case 5:
                    return TempTranslationsProvider.Get("KnockoutEvent.SecondRoundExit");
                case 6:
                    return TempTranslationsProvider.Get("KnockoutEvent.FirstRoundExit");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only the final and semi-final losers get a medal; for example, losing in round 4 gives
        /// finish 3 and Bronze.
        /// </summary>
        static Medal GetMedalForLoser(int finish)
        {
            switch (finish)
            {
                case 2:
                    return Medal.Silver;
                case 3:
                    return Medal.Bronze;
                default:
                    return Medal.None;
            }
        }

        /// <summary>
        /// Restores an event from saved state, rebuilding match details, the strategy and the match
        /// controller before the bracket.
        /// </summary>
        public KnockoutEvent(KnockoutEventGameState state, IKnockoutHorizontalTranslations translations)
            : base(state)
        {
            matchDetails = new MatchDetails(Settings.Career, QuickTipProvider.CreateForCareer(), state.Match.Details, false);
            matchCompleteStrategy = new KnockoutMatchCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle);

            matchEventController = new MatchEventController(
                matchDetails,
                matchCompleteStrategy,
                OnQuitEvent,
                OnRequestRestart,
                OnRequestReplay,
                OnPlayerWonMatch,
                OnPlayerLostMatch,
                OnContinue,
                oc => remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, oc, null),
                false
            );

            var cache = new PlayerCache(state.Players);
            players = cache.Players.ToArray();
            // An event saved on the progress screen has already ended, so it returns before the
            // crowd and bracket are built.
            if (state.DisplayingCareerProgress)
            {
                matchEventController.RecoverEnvironment(state.Match);
                RecoverToCareerProgress(state.CareerProgress);
                return;
            }

            crowd = new Crowd(matchDetails.ArenaIndex);

            controller = new KnockoutHorizontalController(
                cache,
                state.Controller,
                eventDetails,
                OnQuitEvent,
                OnPlay,
                OnPlayerWonKnockout,
                translations
            );

            // No saved visualisation means a match was in progress, so the full match is
            // recovered. Otherwise only the environment is restored and the bracket screen fades
            // in after 0.2 seconds.
            if (!state.Controller.Visualisation.HasValue)
            {
                matchEventController.Recover(state.Match);
            }
            else
            {
                matchEventController.RecoverEnvironment(state.Match);
                Wait.For(0.2f)
                    .Then(Screen2.FadeIn);
            }
        }


        /// <summary>
        /// Starts a new event for the current profile. The opponent ids also serve as the padding
        /// ids when the 32 places are filled.
        /// </summary>
        public KnockoutEvent(CareerEventDetails eventDetails, MatchDetails matchDetails, int[] opponentIds, IKnockoutHorizontalTranslations translations)
            : base(eventDetails)
        {
            this.matchDetails = matchDetails;
            players = CreatePlayers(Settings.Profile.Name, Settings.Profile.Flag, opponentIds, opponentIds);

            // The bracket halves each round across five rounds, so any other count is rejected
            // before the controller is built.
            if (players.Length != 32)
            {
                throw new System.InvalidOperationException("Knockout tournaments require 32 players, not " + players.Length);
            }
            matchCompleteStrategy = new KnockoutMatchCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle);

            controller = new KnockoutHorizontalController(
                eventDetails,
                players,
                OnQuitEvent,
                OnPlay,
                OnPlayerWonKnockout,
                translations
             );
        }

        public override ICareerEventIntro CreateIntro(Action onQuit)
        {
            // Builds the intro for the round holding the player's pair. The round result passed to
            // the callback is ignored and play simply starts.
            return SL.Get<IScreenFactory>()
                .Tournament
                .CreateKnockoutHorizontalForRound(
                    eventDetails,
                    controller.CurrentRound.PairWithPlayerIn.Index,
                    controller.CurrentRound.Pairs,
                    onQuit,
                    r =>
                    {
                        OnPlay();
                    });
        }

        public override EventGameState SaveGameState()
        {
            var state = new KnockoutEventGameState()
            {
                Match = matchEventController.SaveGameState(),
                Players = players.Select(s => s.SaveGameState()).ToArray(),
            };
            // The controller is null for an event restored into career progress, so no controller
            // state is written then.
            if (controller != null)
            {
                state.Controller = controller.SaveGameState();
            }

            // Hands the knockout state to the base overload before it is wrapped for saving.
            SaveGameState(state);

            return new EventGameState()
            {
                Knockout = state
            };
        }

        protected override string GetProsOpinion(Medal medal)
        {
            return WiffWaffSays.GetForTournament(medal);
        }

        protected override void OnContinue()
        {
            // Input is disabled before the stored closure runs, so a double tap cannot run it
            // twice while the next screen loads.
            Input.Disable();
            onContinue.InvokeIfNotNull();
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            controller.DisposeIfNotNull();
            quitDialog.DisposeIfNotNull();

            matchCompleteStrategy.DisposeIfNotNull();
            matchEventController.DisposeIfNotNull();
        }

        protected override void OnPlay(CpuPlayer cpuPlayer, IRestartMatches restarter)
        {
            // In the final, both players' match point labels are replaced with tournament point
            // text before the match starts.
            if (controller.IsLastMatch)
            {
                matchDetails.Player1MatchPointText = matchDetails.Player2MatchPointText = TempTranslationsProvider.Get("KnockoutEvent.TournamentPoint");
            }

            base.OnPlay(cpuPlayer, restarter);
        }

        /// <summary>
        /// Any lost match ends the tournament, so completion and loss are reported immediately, and
        /// only the progress screen waits for continue.
        /// </summary>
        protected override void OnPlayerLostMatch(IScoreCard scoreCard)
        {
            RateUsScheduler.Instance.Record.NegativeFinish();

            OnMatchComplete();
            OnCareerEventComplete();
            OnEventLost();

            if (controller.IsLastMatch)
            {
                matchCompleteStrategy.LostLastMatch();
            }

            onContinue = () =>
            {
                // Rounds are numbered 1 to 5, so losing in round 1 gives finish 6, a first-round
                // exit, and losing the final gives 2, finalist.
                var finish = 7 - controller.CurrentRound.Number;
                UpdateBestFinish(finish);
                var medal = GetMedalForLoser(finish);

                controller.DisposeIfNotNull();
                ShowCareerProgress(GetFinishText(finish), medal, AwardReputationForFinish(GetNormalisedFinish()));

                // Medal-less exits are reported with the round before the one lost; medal finishes
                // use the medal's analytic result.
                analytics.EventCompleted(medal == Medal.None
                    ? GetResultForAnalytics(controller.CurrentRound.Number - 1)
                    : EventResultHelp.ToAnalyticResult(medal));
            };
        }

        /// <summary>
        /// A won match only advances the bracket once the player continues. Finishing the event
        /// comes later through OnPlayerWonKnockout.
        /// </summary>
        protected override void OnPlayerWonMatch(IScoreCard scoreCard)
        {
            OnMatchComplete();
            OnMatchWon(scoreCard, matchDetails);

            if (controller.IsLastMatch)
            {
                matchCompleteStrategy.WonLastMatch();
            }

            onContinue = () =>
            {
                controller.PlayerWonMatch(scoreCard);
            };
        }

        protected override void OnStartEvent()
        {
            // The current bracket opponent's id selects the CPU player for the match.
            var opponent = CpuPlayer.FromIndex(controller.Opponent.Id);
            StartEvent(opponent);
        }

        /// <summary>
        /// Halves the reputation factor per round short of the final. Losing in round 5 gives 1/2
        /// and round 1 gives 1/32, while winning uses 1.
        /// </summary>
        float GetNormalisedFinish()
        {
            var round = 6 - controller.CurrentRound.Number;
            return 1f / 2f.Pow(round);
        }

        /// <summary>
        /// Called by the bracket controller when the player wins the tournament. It awards first
        /// place, gold and full reputation.
        /// </summary>
        void OnPlayerWonKnockout()
        {
            Input.Disable();

            RateUsScheduler.Instance.Record.PositiveFinish();

            UpdateBestFinish(1);

            OnCareerEventComplete();
            OnEventWon();

            TickerUnity.Hide();

            var reputation = AwardReputationForFinish(1f);

            controller.DisposeIfNotNull();
            ShowCareerProgress(TempTranslationsProvider.Get("KnockoutEvent.FirstPlace"), Medal.Gold, reputation);

            analytics.EventCompleted(EventResult.Gold);
        }
    }

    /// <summary>
    /// Shows the knockout bracket as an event intro and lets the device back button quit it.
    /// </summary>
    public class KnockoutIntroVisualisation : ICareerEventIntro, IDisposable
    {
        readonly KnockoutHorizontalViewModel model;
        readonly INativeBackListener nativeBackListener;
        readonly Action<IRestartMatches> onPlay;
        readonly Action onContinue;
        readonly IKnockoutHorizontalTranslations translations;
        readonly Action onQuit;
        /// <summary>
        /// Created in Prepare, so Display and Hide depend on Prepare having run first.
        /// </summary>
        KnockoutHorizontalVisualisation knockout;

        public KnockoutIntroVisualisation(KnockoutHorizontalViewModel model, Action onQuit, Action<IRestartMatches> onPlay, Action onContinue, IKnockoutHorizontalTranslations translations)
        {
            this.model = model;
            this.onQuit = onQuit;
            this.onPlay = onPlay;
            this.onContinue = onContinue;
            this.translations = translations;

            nativeBackListener = SL.Get<INativeBackListener>();
            // The back handler is registered as soon as the intro exists, before anything is
            // shown.
            nativeBackListener.Push(OnNativeBackPressed);
        }

        public void Display(Action onComplete)
        {
            // Input comes back only after the animation to round 1 finishes, and then the caller
            // is told.
            Start
                .With(new Action<Action>(knockout.AnimateToRound1))
                .Then(Input.Enable)
                .Then(onComplete)
                .Run();
        }

        public void Dispose()
        {
            // Removes the back handler in case it is still registered, since pressing back already
            // popped it.
            nativeBackListener.EnsureNot(OnNativeBackPressed);
            knockout.DisposeIfNotNull();
        }

        public void Hide(Action onComplete)
        {
            knockout.Hide(onComplete);
        }

        public void PlaySelectSound()
        {
            Effects.EnterEvent().Play();
        }

        public void Prepare(Action onComplete)
        {
            knockout = new KnockoutHorizontalVisualisation(model, onQuit, onContinue, onPlay, translations);
            knockout.PrepareForRound1(onComplete);
        }

        void OnNativeBackPressed()
        {
            Input.Disable();
            // Pops itself so a second back press cannot call onQuit again.
            nativeBackListener.Pop(OnNativeBackPressed);
            onQuit();
        }
    }
}
