/*
 * Runs a career tournament in which the human plays a group stage and then, if they win it, a
 * knockout bracket. Every match is played through one shared match controller. One constructor
 * starts a new event from six opponent ids, and the other rebuilds the event from saved state,
 * including a stage screen that was showing. childController points at the current stage, which
 * answers IsLastMatch and Opponent. Match results are held in onContinue and only handed to that
 * stage when OnContinue fires. Stage-end callbacks choose the finish text, medal and reputation
 * share, then report the result to analytics.
 */
#region using

using System;
using System.Linq;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.Widgets;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    public partial class GroupBasedKnockoutEvent : TournamentEventBase<GroupBasedKnockoutCompleteStrategy>
    {
        private readonly GroupStageController groupStage;
        private readonly IGroupBasedKnockoutChildController knockout;
        private readonly Player[] players;
        /// <summary>
        /// Starts as the group stage and is switched to the knockout in OnPlayerWonGroupStage.
        /// SaveGameState records which stage is current by comparing this reference with
        /// groupStage.
        /// </summary>
        private IGroupChildController childController;
        /// <summary>
        /// Set after each match result and run by OnContinue. It is not cleared after running, so
        /// it keeps the last result until the next match replaces it.
        /// </summary>
        private Action onContinue;
        
        public GroupBasedKnockoutEvent(GroupBasedKnockoutEventGameState state) : base(state)
        {
            matchDetails = new MatchDetails(
                Settings.Career,
                QuickTipProvider.CreateForCareer(),
                state.Match.Details,
                false
            );
            matchCompleteStrategy = new GroupBasedKnockoutCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle);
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
            
            
            // When the career progress screen was showing, only the match surroundings and that
            // screen are restored. players, groupStage and knockout then stay null, which is why
            // SaveGameState and OnDispose treat them as optional.
            if (state.DisplayingCareerProgress)
            {
                matchEventController.RecoverEnvironment(state.Match);
                RecoverToCareerProgress(state.CareerProgress);
                return;
            }

            crowd = new Crowd(matchDetails.ArenaIndex);

            var playerCache = new PlayerCache(state.Players);
            players = playerCache.Players.ToArray();
            
            groupStage = new GroupStageController(
                playerCache,
                state.GroupStage,
                eventDetails.Name,
                matchDetails.FirstTo,
                matchDetails.BestOf,
                OnQuitEvent,
                OnPlay,
                OnPlayerWonGroupStage,
                OnPlayerLostGroupStage
            );

            knockout = new KnockoutVerticalController(
                playerCache,
                state.Knockout,
                groupStage.Groups,
                eventDetails,
                OnQuitEvent,
                (r, v) => OnPlay(),
                OnPlayerLostKnockout,
                OnPlayerWonKnockout
            );

            // IsGroupStage picks which stage receives the next match result. The cast gives both
            // branches of the conditional a common type.
            childController = state.IsGroupStage ? (IGroupChildController)groupStage : knockout;
            
            
            // When neither a group table nor a knockout view was saved, the whole match state is
            // recovered and no screen fade is scheduled.
            if (state.GroupStage.Table == null && state.Knockout.Visualisation == null)
            {
                matchEventController.Recover(state.Match);
                return;
            }
            matchEventController.RecoverEnvironment(state.Match);
            
            
            // Otherwise only the environment is recovered, and the stage screen fades in 0.2
            // seconds later.
            Wait.For(.2f).Then(Screen2.FadeIn);
        }
        
        /// <summary>
        /// The same six ids are passed as both opponents and padding, so CreatePlayers' two length
        /// checks both test one array. The knockout has no tree until PrepareForQuarters runs.
        /// </summary>
        public GroupBasedKnockoutEvent(CareerEventDetails eventDetails, MatchDetails matchDetails, int[] opponentIds) : base(eventDetails)
        {
            this.matchDetails = matchDetails;
            players = CreatePlayers(Settings.Profile.Name, Settings.Profile.Flag, opponentIds, opponentIds);
            
            matchCompleteStrategy = new GroupBasedKnockoutCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle);
            
            
            groupStage = new GroupStageController(
                eventDetails.Name,
                matchDetails.FirstTo,
                matchDetails.BestOf,
                players,
                OnQuitEvent,
                OnPlay,
                OnPlayerWonGroupStage,
                OnPlayerLostGroupStage
            );
            knockout = new KnockoutVerticalController(
                eventDetails,
                OnQuitEvent,
                (r, v) => OnPlay(),
                OnPlayerLostKnockout,
                OnPlayerWonKnockout
            );
            
            childController = groupStage;
        }

        public override ICareerEventIntro CreateIntro(Action onQuit)
        {
            return SL.Get<IScreenFactory>().Tournament.CreateGroupBasedKnockoutIntroVisualisation(eventDetails, groupStage.GroupWithPlayerIn.Index,
                groupStage.Groups, eventDetails.NameWithoutArticle, groupStage.CurrentPlayerMatch, groupStage.GroupWithPlayerIn, onQuit,
                r => OnPlay());
        }
        
        public override EventGameState SaveGameState()
        {
            // The stage parts use null-conditional calls because a restore onto the career
            // progress screen never builds them.
            var tournament = new GroupBasedKnockoutEventGameState
            {
                Match = matchEventController.SaveGameState(),
                Players = players?.Select(p => p.SaveGameState()).ToArray(),
                GroupStage = groupStage?.SaveGameState(),
                Knockout = knockout?.SaveGameState(),
                IsGroupStage = childController == groupStage
            };
            
            SaveGameState(tournament);
            return new EventGameState
            {
                GroupBasedKnockout = tournament
            };
        }
        
        protected override string GetProsOpinion(Medal medal)
        {
            return WiffWaffSays.GetForSpecialEvent(medal);
        }
        
        protected override void OnContinue()
        {
            // Input is disabled before the stored result is handed on. The knockout views enable
            // it again once their animations finish.
            Context.Input.Disable();
            onContinue.InvokeIfNotNull();
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            groupStage.DisposeIfNotNull();
            knockout.DisposeIfNotNull();
            quitDialog.DisposeIfNotNull();
            matchCompleteStrategy.DisposeIfNotNull();
            matchEventController.DisposeIfNotNull();
        }

        protected override void OnPlay(CpuPlayer cpuPlayer, IRestartMatches restarter)
        {
            // Before the current stage's last match, both players' match-point text becomes the
            // championship-point string. Other matches keep whatever text matchDetails already
            // holds.
            if (childController.IsLastMatch)
            {
                matchDetails.Player1MatchPointText = matchDetails.Player2MatchPointText = TempTranslationsProvider.Get("GroupBasedKnockoutEvent.ChampionshipPoint");
            }

            base.OnPlay(cpuPlayer, restarter);
        }

        /// <summary>
        /// The stage is not told of the loss here; the closure runs later from OnContinue. On the
        /// stage's last match the strategy is told first.
        /// </summary>
        protected override void OnPlayerLostMatch(IScoreCard scoreCard)
        {
            OnMatchComplete();
            if (childController.IsLastMatch)
            {
                matchCompleteStrategy.LostLastMatch();
            }
            onContinue = () => childController.PlayerLostMatch(scoreCard);
        }

        /// <summary>
        /// The win is recorded at once through OnMatchWon, but the stage only learns of it when
        /// OnContinue runs the stored closure.
        /// </summary>
        protected override void OnPlayerWonMatch(IScoreCard scoreCard)
        {
            OnMatchComplete();
            OnMatchWon(scoreCard, matchDetails);
            
            if (childController.IsLastMatch)
            {
                matchCompleteStrategy.WonLastMatch();
            }
            
            onContinue = () => childController.PlayerWonMatch(scoreCard);
        }

        protected override void OnStartEvent()
        {
            // The first opponent comes from the current stage, which is the group stage for a new
            // event.
            var cpuPlayer = CpuPlayer.FromIndex(childController.Opponent.Id);
            StartEvent(cpuPlayer);
        }

        /// <summary>
        /// Both arrays must hold exactly six ids, or this throws before any player is created. The
        /// distributor builds and places the players.
        /// </summary>
        private static Player[] CreatePlayers(string humanName, ushort flagId, int[] opponentIds, int[] paddingIds)
        {
            if (opponentIds.Length != 6)
            {
                throw new InvalidOperationException("GroupBasedKnockout tournaments require 6 opponent Ids, not " + opponentIds.Length);
            }
            if (paddingIds.Length != 6)
            {
                throw new InvalidOperationException("GroupBasedKnockout tournaments require 6 padding Ids, not " + paddingIds.Length);
            }

            var distributor = new GroupBasedKnockoutPlayerDistributor(humanName, flagId, opponentIds, paddingIds);
            return distributor.Distribute();
        }
        
        /// <summary>
        /// finish is the human's group place. Places 2, 3 and 4 map to exit texts, and any other
        /// value, including 1, gives an empty string.
        /// </summary>
        private static string GetGroupStageFinishText(int finish)
        {
            switch (finish)
            {
                case 2:
                    return TempTranslationsProvider.Get("GroupBasedKnockoutEvent.GroupStageExit2Of4");
                case 3:
                    return TempTranslationsProvider.Get("GroupBasedKnockoutEvent.GroupStageExit3Of4");
                case 4:
                    return TempTranslationsProvider.Get("GroupBasedKnockoutEvent.GroupStageExit4Of4");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// finish here is 5 minus the knockout round number. So 2 is a lost final, 3 a lost
        /// semi-final and 4 a lost quarter-final; other values give an empty string.
        /// </summary>
        private static string GetKnockoutFinishText(int finish)
        {
            switch (finish)
            {
                case 2:
                    return TempTranslationsProvider.Get("CommonTranslations.Finalist");
                case 3:
                    return TempTranslationsProvider.Get("CommonTranslations.SemiFinalist");
                case 4:
                    return TempTranslationsProvider.Get("CommonTranslations.QuarterFinalist");
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Gives the share of the full reputation award for a knockout exit, halving for each round
        /// short of the final. Round 1 gives 4-1=3, so 1/2^3 = 0.125. Round 2 gives 0.25 and round
        /// 3 gives 0.5, while an outright win uses 1 in OnPlayerWonKnockout.
        /// </summary>
        private float GetNormalisedFinish()
        {
            var podiumFinish = (4 - knockout.CurrentRound.Number);
            return 1f / 2f.Pow(podiumFinish);
        }
        
        /// <summary>
        /// Finish 2 (lost final) earns silver, finish 3 (lost semi-final) earns bronze, and every
        /// other finish earns no medal.
        /// </summary>
        private static Medal GetMedalForLoser(int finish)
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
        /// A group exit always earns no medal and a zero reputation share. The group view is
        /// disposed before the progress screen is shown.
        /// </summary>
        private void OnPlayerLostGroupStage(int finish)
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.NegativeFinish();
            groupStage.DisposeIfNotNull();

            OnCareerEventComplete();
            OnEventLost();

            ShowCareerProgress(GetGroupStageFinishText(finish), Medal.None, AwardReputationForFinish(0f));
            analytics.EventCompleted(GetResultForAnalytics(0));
        }

        private void OnPlayerWonGroupStage()
        {
            Context.Input.Disable();
            // childController switches first so the next opponent and result come from the
            // knockout. The chain then slides the groups out, builds the quarter-final tree from
            // the group winners, and shows the bracket.
            childController = knockout;
            Start.With(groupStage.AnimateOutLeftwards)
                .Then(onComplete => knockout.PrepareForQuarters(groupStage.Groups, onComplete))
                .Then(knockout.DisplayQuarters)
                .Run();
        }

        private void OnPlayerLostKnockout()
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.NegativeFinish();
            // Disposing the knockout only disposes its view. The tree still answers CurrentRound
            // below, and that is still the round that was lost, because a loss never advances it.
            knockout.DisposeIfNotNull();
            
            // Round 1 gives 4 (quarter-finalist, no medal), round 2 gives 3 (bronze) and round 3
            // gives 2 (silver).
            var positionalFinish = (5 - knockout.CurrentRound.Number);
            UpdateBestFinish(positionalFinish);

            OnCareerEventComplete();
            OnEventLost();
            
            var normalisedFinish = GetNormalisedFinish();
            var medal = GetMedalForLoser(positionalFinish);
            ShowCareerProgress(GetKnockoutFinishText(positionalFinish), medal, AwardReputationForFinish(normalisedFinish));

            // The only medal-less knockout exit is a quarter-final loss, which reports round
            // number minus one, 0 here, the same value a group exit reports.
            analytics.EventCompleted(medal == Medal.None ? GetResultForAnalytics(knockout.CurrentRound.Number-1) : medal.ToAnalyticResult());
        }

        private void OnPlayerWonKnockout()
        {
            Context.Input.Disable();
            RateUsScheduler.Instance.Record.PositiveFinish();
            
            // Winning the final counts as first place and earns gold and the full reputation
            // share.
            UpdateBestFinish(1);
            
            OnCareerEventComplete();
            OnEventWon();
            TickerUnity.Hide();
            knockout.DisposeIfNotNull();
            ShowCareerProgress(
                TempTranslationsProvider.Get("CommonTranslations.FirstPlace"),
                Medal.Gold,
                AwardReputationForFinish(1f));
            analytics.EventCompleted(EventResult.Gold);
        }
    }
}
