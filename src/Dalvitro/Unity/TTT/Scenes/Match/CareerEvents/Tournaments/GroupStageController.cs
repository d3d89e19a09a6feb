/*
 * Runs a tournament's group stage by building or restoring groups of players and keeping a league
 * schedule for the group that holds the human. It shows a league table before each of the human's
 * matches and a summary table once rounds run out. After each human match it records both score
 * cards, simulates the round's other matches, then either advances the schedule and shows the next
 * match or shows the summary. Continuing from the summary settles the other groups and reports the
 * human's finishing place through playerWinsGroup or playerLosesGroup. SaveGameState captures
 * groups, schedule and the table on show, which the restoring constructor uses to rebuild the same
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public class GroupStageController : IGroupStageChildController
	{
		/// <summary>
		/// Restores a saved stage, and Groups must contain a group with the human or First throws.
		/// When no table was saved, nothing is displayed and table stays null.
		/// </summary>
		public GroupStageController (PlayerCache playerCache, GroupStageControllerGameState state, string name, int firstTo, int bestOf, Action requestQuit, Action<CpuPlayer, IRestartMatches> requestPlay, Action playerWinsGroup, Action<int> playerLosesGroup)
		{
			this.name = name;
			this.firstTo = firstTo;
			this.bestOf = bestOf;

			this.requestQuit = requestQuit;
			this.requestPlay = requestPlay;

			this.playerWinsGroup = playerWinsGroup;
			this.playerLosesGroup = playerLosesGroup;

			schedule = new LeagueSchedule (playerCache, state.Schedule);

			Groups = state.Groups.Select (g => new Group (playerCache, g)).ToArray ();

			GroupWithPlayerIn = Groups.First (g => g.HasPlayer);

			if (!state.Table.HasValue)
				return;

			var tableType = (LeagueTableType)state.Table.Value;

			// The saved table value is cast back to LeagueTableType, and any value other than the
			// two handled cases throws.
			switch (tableType) {
			case LeagueTableType.GroupStage:
				DisplayGroupStage ();
				break;
			case LeagueTableType.GroupStageSummary:
				DisplayGroupStageSummary ();
				break;
			default:
				throw new InvalidOperationException ("Unrecognised Group Table: " + state.Table);
			}
		}

		/// <summary>
		/// Starts a new stage from at least 32 players. The human's group is sorted by rank before
		/// the schedule is built from it, and the schedule is moved to its first round. No table is
		/// displayed here.
		/// </summary>
		public GroupStageController (string name, int firstTo, int bestOf, IList<Player> players, Action requestQuit, Action<CpuPlayer, IRestartMatches> requestPlay, Action playerWinsGroup, Action<int> playerLosesGroup)
		{
			this.name = name;
			this.firstTo = firstTo;
			this.bestOf = bestOf;

			this.requestQuit = requestQuit;
			this.requestPlay = requestPlay;

			this.playerWinsGroup = playerWinsGroup;
			this.playerLosesGroup = playerLosesGroup;
            
			Groups = CreateGroups (players);

			GroupWithPlayerIn = Groups.First (g => g.HasPlayer);
			GroupWithPlayerIn.SortPlayersInRankOrderDescending ();

			schedule = new LeagueSchedule (GroupWithPlayerIn.Players);
			schedule.AdvanceToNextRound ();
		}

		/// <summary>
		/// Splits the list into 8 groups of 4 consecutive players, so group 2 gets players[8] to
		/// players[11]. Entries after index 31 are ignored, and fewer than 32 throws.
		/// </summary>
		private static IList<Group> CreateGroups (IList<Player> players)
		{
			var groups = new Group[8];

			for (var i = 0; i < 8; i++) {
				var offset = i * 4;
				groups [i] = new Group (
					i,
					new[] {
						players [offset],
						players [offset + 1],
						players [offset + 2],
						players [offset + 3] });
			}

			return groups;
		}

		public LeagueMatch CurrentPlayerMatch{ get { return schedule.CurrentPlayerMatch; } }
		public Group GroupWithPlayerIn{ get; private set; }
		public IList<Group> Groups{ get; private set; }

		public Round CurrentRound{ get; private set; }
		/// <summary>
		/// Always false, because the group stage never treats a match as the last one.
		/// </summary>
		public bool IsLastMatch{ get { return false; } }

		/// <summary>
		/// The opponent is read as Player2 of the human's current match.
		/// </summary>
		public Player Opponent{ get { return schedule.CurrentPlayerMatch.Player2; } }

		public void AnimateOutLeftwards (Action onComplete)
		{
			table.HideLeftwards (onComplete);
		}

		public void Dispose ()
		{
			table.DisposeIfNotNull ();
		}

		public void Hide (Action onComplete)
		{
			table.HideLeftwards (onComplete);
		}

		/// <summary>
		/// A loss and a win take the same path, because the result is carried in the score card.
		/// </summary>
		public void PlayerLostMatch (IScoreCard scoreCard)
		{
			OnMatchComplete (scoreCard);
		}

		public void PlayerWonMatch (IScoreCard scoreCard)
		{
			OnMatchComplete (scoreCard);
		}

		public GroupStageControllerGameState SaveGameState ()
		{
			return new GroupStageControllerGameState {
				Groups = Groups.Select (g => g.SaveGameState ()).ToArray (),
				Schedule = schedule.SaveGameState (),
				Table = table?.SaveGameState ()
			};
		}

		private void DisplayGroupStageSummary ()
		{
			table = SL.Get<IScreenFactory> ().Tournament
				.CreateLeagueTableForGroupStageSummary (requestQuit, OnContinue, GroupWithPlayerIn);

			// The table is prepared first, then displayed, and only after both finish is input
			// enabled.
			Chains.Start.With (table.PrepareForSummary)
				.Then (table.DisplaySummary)
				.Then (Context.Input.Enable)
				.Run ();
		}

		private void DisplayGroupStage ()
		{
			table = SL.Get<IScreenFactory> ().Tournament
				.CreateLeagueTableForGroupStage (requestQuit, OnRequestPlay, GroupWithPlayerIn, name, schedule.RoundNumber);

			// Prepares the table with the current match before showing it, then enables input.
			Chains.Start.With (oc => table.PrepareForNextMatch (CurrentPlayerMatch, oc))
				.Then (table.DisplayNextMatch)
				.Then (Context.Input.Enable)
				.Run ();
		}

		private void OnContinue ()
		{
			// Other groups are only settled here, when the player continues from the summary.
			SetWinnersForOtherGroups ();
			GroupWithPlayerIn.RecordPlayerDefeats ();

			// Sorting forces the human to the top on ties, so index 0 means the group is won.
			// Otherwise the 1-based place is passed on, so index 2 reports 3.
			var index = GroupWithPlayerIn.SortPlayersInWinningOrderForcingHumanToTop ().ToList ().FindIndex (p => p.IsPlayer);

			if (index == 0)
				playerWinsGroup.Invoke ();
			else
				playerLosesGroup.Invoke (index + 1);
		}

		/// <summary>
		/// Stats must be updated and the other matches simulated before AdvanceToNextRound.
		/// SimulateOtherMatches reads the current round and skips CurrentPlayerMatch.
		/// </summary>
		private void OnMatchComplete (IScoreCard scoreCard)
		{
			CurrentPlayerMatch.Player1.Stats.Update (scoreCard.P1);
			CurrentPlayerMatch.Player2.Stats.Update (scoreCard.P2);
			SimulateOtherMatches ();

			if (schedule.HasMoreRounds) {
				schedule.AdvanceToNextRound ();
				DisplayGroupStage ();
			} else {
				DisplayGroupStageSummary ();
			}
		}

		private void OnRequestPlay (IRestartMatches restarter)
		{
			var opponent = CpuPlayer.FromIndex (Opponent.Id);
			requestPlay (opponent, restarter);
		}

		private void SetWinnersForOtherGroups ()
		{
			foreach (var group in Groups) {
				if (group.HasPlayer)
					continue;

				// In a group holding a CPU opponent, every non-opponent is marked defeated in
				// round 0, so only opponents remain.
				if (group.HasOpponent) {
					group.Players.Where (p => !p.IsOpponent).ForEach (p => p.Defeated (0));
				} else {
					// Range with int bounds excludes the maximum, so winner is 0 to 3 and that
					// player alone is left undefeated.
					var winner = UnityEngine.Random.Range (0, 4);
					group.Players.Where ((p, i) => i != winner).ForEach (p => p.Defeated (0));
				}
			}
		}

		private void SimulateOtherMatches ()
		{
			var simulator = new MatchSimulator ();
			// Each other match of the round is simulated from CPU data looked up by player Id, and
			// both players' stats are updated from the card.
			foreach (var m in schedule.CurrentMatches) {
				if (m == CurrentPlayerMatch)
					continue;

				var d1 = CpuPlayerData.GetForIndex (m.Player1.Id);
				var d2 = CpuPlayerData.GetForIndex (m.Player2.Id);

				var p1 = new SimulationPlayer (new CpuPlayer (d1), d1.Rating);
				var p2 = new SimulationPlayer (new CpuPlayer (d2), d2.Rating);

				var card = simulator.Simulate (firstTo, bestOf, p1, p2);

				m.Player1.Stats.Update (card.P1);
				m.Player2.Stats.Update (card.P2);
			}
		}

		private readonly int bestOf;
		private readonly int firstTo;
		private readonly string name;
		private readonly Action<int> playerLosesGroup;
		private readonly Action playerWinsGroup;
		private readonly Action<CpuPlayer, IRestartMatches> requestPlay;
		private readonly Action requestQuit;
		private readonly LeagueSchedule schedule;
		private ILeagueTable table;
	}
}
