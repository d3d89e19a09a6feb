/*
 * Base for tournament career events, whose matches against CPU players run through a
 * MatchEventController. StartEvent records the start, fills matchDetails, replaces the crowd, and
 * builds and shows the controller wired to the derived win, loss and continue handlers. Later
 * matches reuse that controller through OnPlay, restart and replay. matchDetails and
 * matchCompleteStrategy are not assigned here, so derived classes must set them before StartEvent.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    using Analytics;
    using Chains;
    using Controllers;
    using DTO;
    using Extensions;
    using Models;
    using Services;
    using MainMenu.ViewModels.Career;
    using Models.MatchPlay;
    using TTT.Models;
    using static TTT.Models.Trophies;
    using Interfaces.Ui;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
    using static Data.Settings;

    public abstract class TournamentEventBase<TMatchCompleteStrategy> : CareerEventBase where TMatchCompleteStrategy : IMatchCompleteStrategy
    {
        protected Crowd crowd;
        protected TMatchCompleteStrategy matchCompleteStrategy;
        protected MatchDetails matchDetails;
        protected MatchEventController matchEventController;

        protected TournamentEventBase(CareerEventGameState state)
            : base(state, true)
        {
        }

        protected TournamentEventBase(CareerEventDetails eventDetails)
            : base(eventDetails, true, null)
        {
        }

        protected override void OnCareerEventComplete()
        {
            base.OnCareerEventComplete();
            Record.TournamentCompleted();
        }

        protected override void OnDispose()
        {
            crowd.DisposeIfNotNull();
        }

        protected override void OnEventWon()
        {
            base.OnEventWon();
            Record.TournamentWon(eventDetails.Id);
        }

        protected void OnPlay()
        {
            Context.Input.Disable();
            Audio.Sfx.Effects.PlayEvent().Play();
            SwitchLevel.To(Levels.Match, null, 1.1f);
        }

        /// <summary>
        /// Needs StartEvent to have created matchEventController. It updates the opponent settings,
        /// then starts a new match after half a second.
        /// </summary>
        protected virtual void OnPlay(CpuPlayer cpuPlayer, IRestartMatches restarter)
        {
            Context.Input.Disable();
            ConfigureMatchDetails(cpuPlayer);
            Wait.For(0.5f).Then(
                () => { matchEventController.NewMatch(restarter, matchCompleteStrategy); });
        }

        protected abstract string GetProsOpinion(Medal medal);

        protected virtual void OnReplayingMatch()
        {
        }

        /// <summary>
        /// Only runs if the player confirms the dialog. Replay calls the OnReplayingMatch hook and
        /// then Replay; restart below skips the hook, plays a sound and starts a new match.
        /// </summary>
        protected void OnRequestReplay(IRestartMatches restarter)
        {
            PresentRestartDialog(
                () => {
                    OnReplayingMatch();
                    OnReplayYes(restarter);
                });
        }

        protected void OnRequestRestart(IRestartMatches restarter)
        {
            PresentRestartDialog(() => { OnRestartYes(restarter); });
        }

        protected abstract void OnContinue();
        protected abstract void OnPlayerLostMatch(IScoreCard scoreCard);
        protected abstract void OnPlayerWonMatch(IScoreCard scoreCard);

        protected void ShowCareerProgress(string finish, Medal medal, int reputationEarned)
        {
            // The ad for AdPlacement is shown first, and the progress panel is prepared and
            // displayed only in its completion callback.
            ShowCareerProgress(finish, medal, false, GetProsOpinion(medal));
            careerProgress.SetReputationEarned(reputationEarned);
            careerProgress.SetAchievementBonus();
            remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, () => { careerProgress.PrepareAndDisplay(); });
        }

        protected void StartEvent(CpuPlayer cpuPlayer)
        {
            Record.TournamentStarted(eventDetails.Id);

            matchDetails.Player1 = HumanPlayer.FromSettings();
            matchDetails.TrackTrophies = true;

            ConfigureMatchDetails(cpuPlayer);

            // Any crowd from an earlier start is disposed before a new one is built for the arena.
            crowd.DisposeIfNotNull();
            crowd = new Crowd(matchDetails.ArenaIndex);

            // True only with no boost applications and a boost level of at most 0.25. For example,
            // level 0.25 with zero applications shows the tutorial, but level 0.3 does not.
            var showFeintTutorial = Career.BoostApplications == 0 && Career.BoostLevel <= 0.25f;
            matchEventController = new MatchEventController(
                matchDetails, matchCompleteStrategy,
                OnQuitEvent, OnRequestRestart, OnRequestReplay,
                OnPlayerWonMatch, OnPlayerLostMatch, OnContinue,
                oc => { remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, oc); },
                showFeintTutorial);
            matchEventController.Display();
        }

        private void ConfigureMatchDetails(CpuPlayer cpuPlayer)
        {
            // The CPU rating drives both camera retreat and maximum ball bounciness, so changing
            // the opponent changes both.
            matchDetails.Player2 = cpuPlayer;
            matchDetails.CameraRetreat = cpuPlayer.Rating;
            matchDetails.MaxBallBounciness = cpuPlayer.Rating;
        }

        private void OnReplayYes(IRestartMatches restarter)
        {
            Context.Input.Disable();
            Wait.For(0.6f).Then(
                () => { matchEventController.Replay(restarter, matchCompleteStrategy); });
        }

        private void OnRestartYes(IRestartMatches restarter)
        {
            Context.Input.Disable();
            Audio.Sfx.Effects.Yes().Play();
            Wait.For(0.6f).Then(
                () => { matchEventController.NewMatch(restarter, matchCompleteStrategy); });
        }

        private void PresentRestartDialog(System.Action onYes)
        {
            // Resets the rate-us positive count each time a restart or replay is offered.
            RateUsScheduler.Instance.Record.ResetPositiveOccurrence();
            restartDialog = SL.Resolver.Get<IScreenFactory>().TempWidgets.CreateCareerTournamentRestartLegacyDialog(onYes);
            restartDialog.PrepareAndDisplay();
        }

        protected static EventResult GetResultForAnalytics(int roundsWon)
        {
            // Maps rounds won to a tiered result. 0, and any value outside 0 to 5 such as 6 or -1,
            // give TieredLostOne.
            switch (roundsWon) {
                case 0: return EventResult.TieredLostOne;
                case 1: return EventResult.TieredWonOne;
                case 2: return EventResult.TieredWonTwo;
                case 3: return EventResult.TieredWonThree;
                case 4: return EventResult.TieredWonFour;
                case 5: return EventResult.TieredWonFive;
            }

            return EventResult.TieredLostOne;
        }
    }
}
