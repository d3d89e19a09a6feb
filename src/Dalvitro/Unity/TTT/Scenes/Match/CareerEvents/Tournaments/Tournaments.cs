/*
 * Runs a career league tournament in which the human plays one CPU opponent per round while the
 * other pairings of that round are played out by a random point-by-point simulator. LeagueEvent
 * owns the match flow and career rewards and hands each finished match to LeagueController. The
 * controller updates player stats, decides whether the league is won, and shows either the
 * standings before the next round or the final summary. The schedule classes turn a fixed player
 * list into per-round pairings named by letter codes, and each layer can save its state and be
 * rebuilt from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Random = System.Random;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    public class LeagueEvent : TournamentEventBase<LeagueMatchCompleteStrategy>
    {
	    /// <summary>
	    /// Null when the event is restored onto the career progress screen, because that
	    /// constructor path builds no controller.
	    /// </summary>
	    private readonly LeagueController controller;
        /// <summary>
        /// Only the fresh-start constructor fills this; its length scales the finish in
        /// OnPlayerLostLeague.
        /// </summary>
        private readonly Player[] players;

        /// <summary>
        /// Builds the six-player field: the human goes in first, each opponent id becomes a CPU
        /// player from that id's data, and the whole array is then reordered by descending id.
        /// </summary>
        private static Player[] CreatePlayers(string playerName, ushort flagId, IList<int> opponentIds)
        {
            // Exactly five opponents are required because the schedule accepts only four or six
            // players, and five plus the human makes six.
            if (opponentIds.Count != 5)
                throw new InvalidOperationException("League tournaments require 5 opponents, not " + opponentIds.Count);
            
            var players = new Player[6];

            players[0] = Player.CreateHuman(playerName, flagId);

            for (var loop = 0; loop < opponentIds.Count; loop++)
            {
                var id = opponentIds[loop];
                var data = CpuPlayerData.GetForIndex(id);

                players[loop + 1] = Player.CreateCpuOpponent(id, data.LongName, data.FullName, data.Country);
            }

            // Ids are formatted to three digits so the text sort matches numeric order for ids up
            // to 999; e.g. 7 and 12 become "007" and "012", putting 12 ahead of 7. This order
            // decides which player is A to F in the schedule's pairing codes.
            players = players.OrderByDescending(p => p.Id.ToString("000")).ToArray();

            return players;
        }

        /// <summary>
        /// Text for a losing finish from second to sixth; first place is worded in
        /// OnPlayerWonLeague, and any other value gives an empty string.
        /// </summary>
        private static string GetFinishText(int finish)
        {
			switch(finish)
			{
				case 2: 
					return TempTranslationsProvider.Get("CommonTranslations.SecondPlace");
				case 3: 
					return TempTranslationsProvider.Get("CommonTranslations.ThirdPlace");
				case 4: 
					return TempTranslationsProvider.Get("CommonTranslations.ForthPlace");
				case 5: 
					return TempTranslationsProvider.Get("CommonTranslations.FifthPlace");
				case 6: 
					return TempTranslationsProvider.Get("CommonTranslations.SixthPlace");
				default: 
					return string.Empty;
			}
        }

        /// <summary>
        /// Only second and third earn a medal, silver and bronze; fourth and below, and any other
        /// number, get none.
        /// </summary>
        private static Medal GetMedalForLoser(int finish)
        {
	        switch (finish)
	        {
		        case 2: return Medal.Silver;
				case 3: return Medal.Bronze;
				default: return Medal.None;
	        }
        }

        /// <summary>
        /// Rebuilds the event from a save; the branch depends on whether it was taken on the career
        /// progress screen, during a match, or while a league table was on screen.
        /// </summary>
        public LeagueEvent(LeagueEventGameState state) : base(state)
        {
            matchDetails = new MatchDetails(Settings.Career, QuickTipProvider.CreateForCareer(), state.Match.Details, false);
            matchCompleteStrategy = new LeagueMatchCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle, HasPlayerWonLeague);
            matchEventController = new MatchEventController(matchDetails, matchCompleteStrategy, OnQuitEvent, OnRequestRestart, OnRequestReplay, OnPlayerWonMatch, OnPlayerLostMatch, OnContinue, oc => remoteConfigAdvertBridge.ShowAdForPlacement(AdPlacement, oc, null), false);

			// Career progress is shown once the league is decided, so only the match environment
			// and progress screen are restored, with no controller or crowd.
			if(state.DisplayingCareerProgress)
			{
				matchEventController.RecoverEnvironment(state.Match);
				RecoverToCareerProgress(state.CareerProgress);
			}
			else
			{
				crowd = new Crowd(matchDetails.ArenaIndex);
				
				// Rebuilding the controller with a saved table also recreates and shows that
				// table.
				controller = new LeagueController(state.Controller, eventDetails, matchDetails.FirstTo, matchDetails.BestOf, OnQuitEvent, OnPlay, OnPlayerWonLeague, OnPlayerLostLeague);

				
				// No saved table means the save was taken inside a match rather than on the
				// standings.
				if(!state.Controller.Table.HasValue)
				{
					// If the match had already been won, the controller's stats for it are undone
					// before the match is recovered.
					if(state.Match.IsMatchWon)
						controller.UndoLastMatch();
					
					matchEventController.Recover(state.Match);
				}
				else
				{
					// The controller has already rebuilt the table, so only the match environment
					// behind it is restored and the screen fades in after a 0.2 second wait.
					matchEventController.RecoverEnvironment(state.Match);
					
					Chains.Wait.For(0.2f).Then(Screen2.FadeIn);
				}
			}
        }

        /// <summary>
        /// Starts a new league: players come from the profile's name and flag plus the opponent
        /// ids, and the controller moves the schedule into round one.
        /// </summary>
        public LeagueEvent(CareerEventDetails eventDetails, MatchDetails matchDetails, int[] opponentIds) : base(eventDetails)
        {
            this.matchDetails = matchDetails;
            players = CreatePlayers(Settings.Profile.Name, Settings.Profile.Flag, opponentIds);

            matchCompleteStrategy = new LeagueMatchCompleteStrategy(eventDetails.CareerLevel, eventDetails.NameWithoutArticle, HasPlayerWonLeague);
            controller = new LeagueController(eventDetails, matchDetails.FirstTo, matchDetails.BestOf, players, OnQuitEvent, OnPlay, OnPlayerWonLeague, OnPlayerLostLeague);
        }

        public override ICareerEventIntro CreateIntro(Action onQuit)
        {
            var name = eventDetails.NameWithoutArticle;
            // The intro gets the sorted players and the human's first-round match; starting play
            // goes through OnPlay.
            return new LeagueIntroVisualisation(players, controller.CurrentPlayerMatch, onQuit, () => OnPlay(), name);
        }

        public override EventGameState SaveGameState()
        {
            // Controller is null after a restore onto the career progress screen, and then no
            // controller state is saved.
            var state = new LeagueEventGameState {Match = matchEventController.SaveGameState(), Controller = controller?.SaveGameState()};

			// The base overload adds the shared event state to the same object.
			SaveGameState(state);

            return new EventGameState {League = state};
        }

        protected override string GetProsOpinion(Medal medal)
        {
            return WiffWaffSays.GetForLeague(medal);
        }

        /// <summary>
        /// Input stays off while the controller shows the next round's standings or the final
        /// summary; each table display turns it back on after its steps finish.
        /// </summary>
        protected override void OnContinue()
        {
            Context.Input.Disable();
			controller.Display();	
        }

		protected override void OnDispose()
        {
            base.OnDispose();

            controller.DisposeIfNotNull();
            quitDialog.DisposeIfNotNull();
            matchCompleteStrategy.DisposeIfNotNull();
            matchEventController.DisposeIfNotNull();
        }

        /// <summary>
        /// The loss is still passed to the controller, so it counts in the table and the league
        /// carries on.
        /// </summary>
        protected override void OnPlayerLostMatch(IScoreCard scoreCard)
        {
            Context.Input.Disable();

            OnMatchComplete();

            controller.MatchComplete(scoreCard);
        }

        /// <summary>
        /// OnMatchWon handles the win before the controller records the score card.
        /// </summary>
        protected override void OnPlayerWonMatch(IScoreCard scoreCard)
        {
            OnMatchComplete();
            OnMatchWon(scoreCard, matchDetails);
            
            controller.MatchComplete(scoreCard);
        }

        /// <summary>
        /// The controller undoes the stats of the match just played and clears HasWonLeague before
        /// the replay.
        /// </summary>
        protected override void OnReplayingMatch()
        {
            base.OnReplayingMatch();

            controller.UndoLastMatch();
        }

		/// <summary>
		/// The rest of the round is simulated before the human's match starts, so those results are
		/// already in the group when it ends.
		/// </summary>
		protected override void OnStartEvent()
		{
			var player = CpuPlayer.FromIndex(controller.Opponent.Id);

			controller.SimulateOtherMatches();
			StartEvent(player);
		}

        /// <summary>
        /// Read by the match complete strategy; it turns true only after MatchComplete on the final
        /// round with the human first.
        /// </summary>
        private bool HasPlayerWonLeague()
        {
            return controller.HasWonLeague;
        }

        private void OnPlayerWonLeague()
	    {
		    var finish = TempTranslationsProvider.Get("CommonTranslations.FirstPlace");
		    var medal = Medal.Gold;

            ShowCareerProgress(finish, medal, AwardReputationForFinish(1f));
	    }

	    /// <summary>
	    /// positionalFinish is 1-based. Reputation scales with place: with six players, second
	    /// gives (6 - 1) / 6 ≈ 0.83 and sixth gives 1/6 ≈ 0.17, while a win passes 1.
	    /// </summary>
	    private void OnPlayerLostLeague(int positionalFinish)
	    {
		    var medal = GetMedalForLoser(positionalFinish);
		    var normalisedFinish = (float) (players.Length - (positionalFinish - 1)) / players.Length;

		    ShowCareerProgress(GetFinishText(positionalFinish), medal, AwardReputationForFinish(normalisedFinish));
	    }
    }

    /// <summary>
    /// Holds the league's players, group standings, schedule and the table on screen, and reports
    /// the final place through playerWins or playerLoses.
    /// </summary>
    public class LeagueController : IDisposable
    {
        private readonly int bestOf;
        private readonly CareerEventDetails eventDetails;
        private readonly int firstTo;
        private readonly Group group;
        private readonly Action<int> playerLoses;
        private readonly Action playerWins;
        private readonly Player[] players;
        private readonly Action<CpuPlayer, IRestartMatches> requestPlay;
        private readonly Action requestQuit;
        private readonly ILeagueSchedule schedule;

        /// <summary>
        /// Replaced each time a standings or summary table is shown; null until the first one.
        /// </summary>
        private ILeagueTable table;

		/// <summary>
		/// Restores from a save; one PlayerCache built from the saved players is shared by group
		/// and schedule, so both resolve saved ids against the same players.
		/// </summary>
		public LeagueController(LeagueControllerGameState state, CareerEventDetails eventDetails, int firstTo, int bestOf, Action requestQuit, Action<CpuPlayer, IRestartMatches> requestPlay, Action playerWins, Action<int> playerLoses)
        {
            this.eventDetails = eventDetails;
            this.firstTo = firstTo;
            this.bestOf = bestOf;
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.playerWins = playerWins;
            this.playerLoses = playerLoses;

            var playerCache = new PlayerCache(state.Players);

            players = playerCache.Players.ToArray();
            group = new Group(playerCache, state.Group);
            schedule = new LeagueSchedule(playerCache, state.Schedule);

            // With no saved table the save was taken mid-match, and nothing is displayed here.
            if (state.Table == null)
                return;

			var type = (LeagueTableType) state.Table.Value;

			if(type == LeagueTableType.LeagueStandings)
				DisplayForLeagueStandings();
			else if(type == LeagueTableType.LeagueStandingsSummary)
				DisplayForLeagueStandingsSummary();
			else
				throw new InvalidOperationException("Unrecognised League Table: " + state.Table);
        }

        /// <summary>
        /// New league: the group starts at index 0 with all players and the schedule is moved into
        /// round one, so CurrentPlayerMatch is ready for the intro.
        /// </summary>
        public LeagueController(CareerEventDetails eventDetails, int firstTo, int bestOf, Player[] players, Action requestQuit, Action<CpuPlayer, IRestartMatches> requestPlay, Action playerWins, Action<int> playerLoses)
        {
            this.eventDetails = eventDetails;
            this.firstTo = firstTo;
            this.bestOf = bestOf;
            this.players = players;
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.playerWins = playerWins;
            this.playerLoses = playerLoses;

            group = new Group(0, players);
            schedule = new LeagueSchedule(players);
            schedule.AdvanceToNextRound();
        }

        public LeagueMatch CurrentPlayerMatch
        {
            get { return schedule.CurrentPlayerMatch; }
        }

        public bool HasWonLeague { get; private set; }

        public Player Opponent
        {
            // LeagueMatch keeps the human in Player1, so Player2 of the human's match is the
            // opponent.
            get { return schedule.CurrentPlayerMatch.Player2; }
        }

		public void AnimateOutLeftwards(Action onComplete)
		{
			table.HideLeftwards(onComplete);
		}

        /// <summary>
        /// Called after each match: if rounds remain, moves to the next one and shows standings
        /// with its pairing, otherwise shows the summary. With four players and three rounds, the
        /// call after round 3 finds no more rounds and goes to the summary.
        /// </summary>
        public void Display()
        {
            if (schedule.HasMoreRounds)
            {
                schedule.AdvanceToNextRound();
                DisplayForLeagueStandings();
                return;
            }

            DisplayForLeagueStandingsSummary();
        }

        public void Dispose()
        {
            table.DisposeIfNotNull();
        }

        public void MatchComplete(IScoreCard scoreCard)
        {
            // Each player of the human's match gets the score card side matching its slot in the
            // pairing.
            CurrentPlayerMatch.Player1.Stats.Update(scoreCard.P1);
            CurrentPlayerMatch.Player2.Stats.Update(scoreCard.P2);

            // Ranking is recomputed after every match; the human's index in it is their place, 0
            // meaning top.
            var playersRanked = group.SortPlayersInWinningOrderForcingHumanToTop().ToList();
            var playerFinish = playersRanked.FindIndex(p => p.IsPlayer);

            // The league counts as won only after the final round with the human first; earlier
            // rounds leave it false.
            HasWonLeague = !schedule.HasMoreRounds && playerFinish == 0;
        }

        public LeagueControllerGameState SaveGameState()
        {
            var state = new LeagueControllerGameState {Group = group.SaveGameState()};

            state.Players = players.Select(p => p.SaveGameState()).ToArray();
            state.Schedule = schedule.SaveGameState();
            state.Table = table?.SaveGameState();

            return state;
        }

        /// <summary>
        /// Plays out every pairing of the current round except the human's, using each CPU's data
        /// rating, and adds the results to both players' stats.
        /// </summary>
        public void SimulateOtherMatches()
        {
            var simulator = new MatchSimulator();

            foreach (var match in schedule.CurrentMatches)
            {
                if (match == CurrentPlayerMatch)
                    continue;

                var p1Data = CpuPlayerData.GetForIndex(match.Player1.Id);
                var p2Data = CpuPlayerData.GetForIndex(match.Player2.Id);

                var p1 = new SimulationPlayer(new CpuPlayer(p1Data), p1Data.Rating);
                var p2 = new SimulationPlayer(new CpuPlayer(p2Data), p2Data.Rating);

                var scorecard = simulator.Simulate(firstTo, bestOf, p1, p2);

                match.Player1.Stats.Update(scorecard.P1);
                match.Player2.Stats.Update(scorecard.P2);
            }
        }

        /// <summary>
        /// Clears the win flag and discards stats for the last point on both players of the human's
        /// match.
        /// </summary>
        public void UndoLastMatch()
        {
            HasWonLeague = false;
            CurrentPlayerMatch.Player1.Stats.DiscardStatsForLastPoint();
            CurrentPlayerMatch.Player2.Stats.DiscardStatsForLastPoint();
        }

        private void DisplayForLeagueStandings()
        {
            var factory = SL.Get<IScreenFactory>();

            table = factory.Tournament.CreateLeagueTableForStandings(requestQuit, OnRequestPlay, group, eventDetails.NameWithoutArticle, schedule.RoundNumber);

            // Prepares the table for the human's next match, then shows it, and only then enables
            // input, so input stays off until the table is up.
            Start.With(oc => table.PrepareForNextMatch(CurrentPlayerMatch, oc)).Then(table.DisplayNextMatch).Then(Context.Input.Enable).Run();
        }

        private void DisplayForLeagueStandingsSummary()
        {
            var factory = SL.Get<IScreenFactory>();

            table = factory.Tournament.CreateLeagueTableForStandingsSummary(requestQuit, OnContinue, group, eventDetails.NameWithoutArticle);

            Start.With(table.PrepareForSummary).Then(table.DisplaySummary).Then(Context.Input.Enable).Run();
        }

        /// <summary>
        /// Works out the final place after the summary: index 0 is a win, otherwise index plus one
        /// is passed on as a 1-based place, e.g. index 2 gives third.
        /// </summary>
        private void OnContinue()
        {
            var playerWinningOrder = group.SortPlayersInWinningOrderForcingHumanToTop();
            var playerFinish = playerWinningOrder.ToList().FindIndex(p => p.IsPlayer);

            if (playerFinish == 0)
            {
                playerWins();
                return;
            }

            playerLoses(playerFinish + 1);
        }

        /// <summary>
        /// Same order as OnStartEvent: other matches are simulated before the human's match is
        /// requested.
        /// </summary>
        private void OnRequestPlay(IRestartMatches restarter)
        {
            var player = CpuPlayer.FromIndex(Opponent.Id);

            SimulateOtherMatches();
            requestPlay(player, restarter);
        }
    }

    /// <summary>
    /// Three rounds in which each of four players, A to D, meets every other once.
    /// </summary>
    public class FourPlayerLeagueSchedule : NPlayerLeagueSchedule
    {
        public FourPlayerLeagueSchedule(PlayerCache playerCache, NPlayerLeagueScheduleGameState state) : base(playerCache, state)
        {
        }

        public FourPlayerLeagueSchedule(IList<Player> players) : base(players, 3)
        {
            if (players.Count != 4)
                throw new InvalidOperationException("A four player league schedule must have four players! Not " + players.Count);
        }

        /// <summary>
        /// Rounds past 3 give null, which AdvanceToNextRound turns into no current matches.
        /// </summary>
        protected override LeagueMatch[] GetMatchesForRound(int round)
        {
            switch (round)
            {
                case 1:
                    return new[] {GetLeagueMatchFor("AB"), GetLeagueMatchFor("CD")};
                case 2:
                    return new[] {GetLeagueMatchFor("AC"), GetLeagueMatchFor("BD")};
                case 3:
                    return new[] {GetLeagueMatchFor("AD"), GetLeagueMatchFor("BC")};
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Chooses the four- or six-player schedule from the player count and forwards every member to
    /// it; other counts throw.
    /// </summary>
    public class LeagueSchedule : ILeagueSchedule
    {
        private readonly ILeagueSchedule schedule;

        /// <summary>
        /// Size is taken from the saved player ids, so a save restores the same kind of schedule it
        /// came from.
        /// </summary>
        public LeagueSchedule(PlayerCache playerCache, NPlayerLeagueScheduleGameState state)
        {
            var ids = state.Players;

            if (ids.Length == 4)
                schedule = new FourPlayerLeagueSchedule(playerCache, state);
            else if (ids.Length == 6)
                schedule = new SixPlayerLeagueSchedule(playerCache, state);
            else
                throw new InvalidOperationException("We only support leagues with 4 or 6 players, not " + ids.Length);
        }

        public LeagueSchedule(IList<Player> players)
        {
            switch (players.Count)
            {
                case 4:
                    schedule = new FourPlayerLeagueSchedule(players);
                    break;
                case 6:
                    schedule = new SixPlayerLeagueSchedule(players);
                    break;
                default:
                    throw new InvalidOperationException("We only support leagues with 4 or 6 players, not " + players.Count);
            }
        }

        public LeagueMatch[] CurrentMatches
        {
            get { return schedule.CurrentMatches; }
        }

        public LeagueMatch CurrentPlayerMatch
        {
            get { return schedule.CurrentPlayerMatch; }
        }

        public bool HasMoreRounds
        {
            get { return schedule.HasMoreRounds; }
        }

        public bool IsLastRound
        {
            get { return schedule.IsLastRound; }
        }

        public int RoundCount
        {
            get { return schedule.RoundCount; }
        }

        public int RoundNumber
        {
            get { return schedule.RoundNumber; }
        }

        public NPlayerLeagueScheduleGameState SaveGameState()
        {
            return schedule.SaveGameState();
        }

        public bool AdvanceToNextRound()
        {
            return schedule.AdvanceToNextRound();
        }
    }

    /// <summary>
    /// One pairing of two players within a round.
    /// </summary>
    public class LeagueMatch
    {
        public LeagueMatch(PlayerCache playerCache, TournamentLeagueMatchGameState state)
        {
            Player1 = playerCache[state.Player1];
            Player2 = playerCache[state.Player2];
        }

        /// <summary>
        /// Swaps only when the human is the second argument, so a human, if present, always ends up
        /// in Player1; e.g. "AB" with the human as B is stored as B against A. Schedules rely on
        /// this to find the human's match and its opponent.
        /// </summary>
        public LeagueMatch(Player player1, Player player2)
        {
            if (player1.IsPlayer || !player2.IsPlayer)
            {
                Player1 = player1;
                Player2 = player2;
            }
            else
            {
                Player1 = player2;
                Player2 = player1;
            }
        }

        public Player Player1 { get; private set; }
        public Player Player2 { get; private set; }

        /// <summary>
        /// Stores ids only; loading looks them up in a PlayerCache.
        /// </summary>
        public TournamentLeagueMatchGameState SaveGameState()
        {
            return new TournamentLeagueMatchGameState {Player1 = Player1.Id, Player2 = Player2.Id};
        }
    }

    /// <summary>
    /// Plays a whole match one point at a time from two rating values, using its own Random.
    /// </summary>
    public class MatchSimulator
    {
        private readonly Random random;

        public MatchSimulator()
        {
            random = new Random();
        }

        /// <summary>
        /// Keeps awarding points until the scorer raises MatchWon; the scorer fills the score card,
        /// which is returned.
        /// </summary>
        public IScoreCard Simulate(int firstTo, int bestOf, SimulationPlayer player1, SimulationPlayer player2)
        {
            var scoreCard = new ScoreCard(firstTo, bestOf);
            var scorer = CreateScorer(firstTo, bestOf, player1, player2, scoreCard);
            var matchComplete = false;

            // The handler only sets the flag, which ends the loop after the point that won the
            // match.
            scorer.MatchWon += p => matchComplete = true;

            while (!matchComplete)
            {
                var player = PlayPoint(player1.Rank, player2.Rank) == 1 ? player1.Player as IPlayer : player2.Player;

                scorer.HitAWinner(player);
            }

            return scoreCard;
        }

        /// <summary>
        /// The scorer must meet the players and be started with the score card before any point is
        /// hit.
        /// </summary>
        private static Scorer CreateScorer(int firstTo, int bestOf, SimulationPlayer player1, SimulationPlayer player2, ScoreCard scoreCard)
        {
            var scorer = new Scorer(firstTo, bestOf);

            scorer.MeetThePlayers(player1.Player, player2.Player);
            scorer.StartTheMatch(scoreCard);

            return scorer;
        }

        /// <summary>
        /// Returns 1 or 2 for the point's winner. A uniform draw in [0, 1) is first tested against
        /// the band between the two ranks. If neither test settles it, nearly equal ranks give a
        /// coin flip, and otherwise half the rank gap is taken from 0.5 as the chance for the
        /// higher ranked player.
        /// </summary>
        private int PlayPoint(float p1Rank, float p2Rank)
        {
            var r = random.NextDouble();

            if (r.Between(p2Rank, p1Rank))
                return 1;

            if (r.Between(p1Rank, p2Rank))
                return 2;

            if (p1Rank.RoughlyEquals(p2Rank, 2))
            {
                return random.NextDouble() < 0.5 ? 1 : 2;
            }

            if (p1Rank > p2Rank)
            {
                // Example: ranks 0.8 and 0.4 give an advantage of 0.2, so player 1 takes the point
                // when the second draw is under 0.3.
                var advantage = (p1Rank - p2Rank) / 2;

                return random.NextDouble() < 0.5f - advantage ? 1 : 2;
            }

            // Mirror case: ranks 0.4 and 0.8 give 0.2, so player 2 takes the point when the draw
            // is under 0.3.
            var disadvantage = (p2Rank - p1Rank) / 2;

            return random.NextDouble() < 0.5f - disadvantage ? 2 : 1;
        }
    }

    /// <summary>
    /// Base for fixed round-robin schedules: subclasses list each round's pairings by letter codes,
    /// with A the first player in the list.
    /// </summary>
    public abstract class NPlayerLeagueSchedule : ILeagueSchedule
    {
        private readonly IList<Player> players;
        /// <summary>
        /// 0 before the first AdvanceToNextRound, then the 1-based round in progress.
        /// </summary>
        private int currentRound;

        protected NPlayerLeagueSchedule(PlayerCache playerCache, NPlayerLeagueScheduleGameState state)
        {
            currentRound = state.CurrentRound;
            players = playerCache.ArrayFromIds(state.Players);
            RoundCount = state.RoundCount;
            CurrentMatches = state.CurrentMatches.Select(cm => new LeagueMatch(playerCache, cm)).ToArray();
            // The saved index picks the human's match from the rebuilt array, so it is the same
            // object as its entry in CurrentMatches.
            CurrentPlayerMatch = CurrentMatches[state.CurrentPlayerMatch];
        }

        protected NPlayerLeagueSchedule(IList<Player> players, int roundCount)
        {
            this.players = players;

            currentRound = 0;
            RoundCount = roundCount;
        }

        public LeagueMatch[] CurrentMatches { get; private set; }
        public LeagueMatch CurrentPlayerMatch { get; private set; }
        /// <summary>
        /// True while a further round exists; with 3 rounds it is true in rounds 1 and 2 and false
        /// in round 3.
        /// </summary>
        public bool HasMoreRounds => currentRound < RoundCount;
        public bool IsLastRound => currentRound == RoundCount;
        public int RoundCount { get; private set; }
        public int RoundNumber => currentRound;

        /// <summary>
        /// Moves to the next round, loads its pairings and finds the human's match. Past the last
        /// round the subclass returns null, both properties become null and false is returned. If a
        /// round has no match with the human as Player1, First throws.
        /// </summary>
        public bool AdvanceToNextRound()
        {
            currentRound++;
            CurrentMatches = GetMatchesForRound(currentRound);
            CurrentPlayerMatch = CurrentMatches?.First(m => m.Player1.IsPlayer);

            return currentRound <= RoundCount;
        }
            
        /// <summary>
        /// CurrentPlayerMatch is stored as its index in CurrentMatches, because the matches are
        /// rebuilt as new objects on load.
        /// </summary>
        public NPlayerLeagueScheduleGameState SaveGameState()
        {
            return new NPlayerLeagueScheduleGameState
                       {
                           CurrentRound = currentRound, 
                           RoundCount = RoundCount, 
                           CurrentPlayerMatch = Array.IndexOf(CurrentMatches, CurrentPlayerMatch), 
                           CurrentMatches = CurrentMatches.Select(cm => cm.SaveGameState()).ToArray(),
                           Players = players.Select(p => p.Id).ToArray()
                       };
        }

        /// <summary>
        /// Takes a two-letter code in either case; e.g. "ac" becomes "AC" and pairs players[0] with
        /// players[2].
        /// </summary>
        protected LeagueMatch GetLeagueMatchFor(string code)
        {
            if (code.Length != 2)
                throw new InvalidOperationException("Code length must be 2, not " + code.Length);

            code = code.ToUpper();

            return new LeagueMatch(GetPlayerFor(code[0]), GetPlayerFor(code[1]));
        }

        /// <summary>
        /// Maps 'A' to index 0, 'B' to 1, and so on into the player list.
        /// </summary>
        private Player GetPlayerFor(char code)
        {
            var index = code - 'A';
            var last = 64 + players.Count;

            if (index < 0 || index > last)
                throw new InvalidOperationException("Code should be between A and " + last);

            return players[code - 'A'];
        }

        protected abstract LeagueMatch[] GetMatchesForRound(int round);
    }

	/// <summary>
	/// Adds up games and points for two sides, one game at a time.
	/// </summary>
	[Obsolete("Keeping until we are sure we don't need it.")]
    public class SimulatedScoreCard
    {
        public SimulatedScoreCard()
        {
            P1 = new Player();
            P2 = new Player();
        }

        public Player P1 { get; private set; }
        public Player P2 { get; private set; }

        /// <summary>
        /// A drawn game throws; each side gets the points from its own view, so one win and one
        /// loss are recorded per game.
        /// </summary>
        public void GameComplete(int p1Points, int p2Points)
        {
            if (p1Points == p2Points)
                throw new InvalidOperationException("Draws are not permitted [{0}-{1}]".Fill(p1Points, p2Points));
            
            P1.GameComplete(p1Points, p2Points);
            P2.GameComplete(p2Points, p1Points);
        }

        /// <summary>
        /// Running totals for one side; a game counts as won only when its points for are higher.
        /// </summary>
        public class Player
        {
            public void GameComplete(int pointsFor, int pointsAgainst)
            {
                PointsFor += pointsFor;
                PointsAgainst += pointsAgainst;

                if (pointsFor > pointsAgainst)
                    GamesWon++;
                else
                    GamesLost++;

            }

            public int GamesLost { get; private set; }
            public int GamesWon { get; private set; }
            public int PointsAgainst { get; private set; }
            public int PointsFor { get; private set; }
        }
    }
}
