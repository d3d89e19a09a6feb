/*
 * Drives an on-screen tournament bracket by wrapping a BracketConstructionAlgorithm, built either
 * from a player list or from an exported snapshot. For rounds 2 to 5 it builds a BracketLayout and
 * a BracketView, then runs a show-then-reveal sequence. GoToNextRound settles the local player's
 * match. It then either fires the restart callback when no round remains, or auto-resolves the
 * other matches, moves the algorithm on and rebuilds the view for the new round. Export pairs the
 * algorithm state with the view's round count, so the snapshot constructor can rebuild the same
 * layout. Round outcomes from the view reach the win/lose callback, keyed by the local player's
 * id.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using System.Collections.Generic;
using UnityEngine;
using Lanrimex;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BracketVisualiser : IDisposable
	{
		private readonly ScoringSystem _scoringSystem;
		private readonly Action _localPlayerSetRestart;
		private readonly Action<TournamentIdentity, PlayerMatchOutcome> _winLoseBehaviour;
		private readonly Action _bracketComplete;
		private readonly ILoggingService _loggingService;
		private readonly BracketConstructionAlgorithm _constructionAlgorithm;

		/// <summary>
		/// Null until one of the four layout methods runs; the player-list constructor never sets
		/// it, and Export checks for that.
		/// </summary>
		private BracketView _bracketView;

		public Bracket Bracket { get { return _constructionAlgorithm.Bracket; } }
		public bool IsRoundInProgress { get { return _constructionAlgorithm.IsRoundInProgress; } }
		public PlayerTournamentEntity LocalPlayer { get { return _constructionAlgorithm.Bracket.LocalMatch.LocalPlayer; } }

		public BracketVisualiser(
			IUnityOperationFactory opFactory,
			WinnersBracketConstructionDTO snapshot,
			ScoringSystem scoringSystem,
			Action bracketComplete,
			Action<TournamentIdentity, PlayerMatchOutcome> winLoseBehaviour,
			Action localPlayerSetRestart,
			ILoggingService loggingService)
		{
			_scoringSystem = scoringSystem;
			_bracketComplete = bracketComplete;
			_winLoseBehaviour = winLoseBehaviour;
			_localPlayerSetRestart = localPlayerSetRestart;
			_loggingService = loggingService;

			_constructionAlgorithm = new BracketConstructionAlgorithm(opFactory, snapshot.Construction);

			// A snapshot with no round count, such as one exported before any view existed,
			// restores only the algorithm state and shows nothing. A count of 2 picks the
			// two-round layout, and any value outside 2 to 5 throws.
			if (!snapshot.RoundCount.HasValue) return;
			switch (snapshot.RoundCount.Value)
			{
				case 2: WinnersAndLosersBracketJoiningWithLastRoundsBeingLtR(); break;
				case 3: WinnersAndLosersBracketJoiningWithLastRoundsBeingRtL(); break;
				case 4: WinnersBracketJoiningAndLosersBracketVictoryResults(); break;
				case 5: WinnersAndLosersBracketsAlwaysMergingInTheMiddle(); break;
				default: throw new InvalidOperationException("Unrecognised Knockout Horizontal Visualisation: " + snapshot.RoundCount.Value);
			}
		}
		public BracketVisualiser(
			ScoringSystem scoringSystem,
			IList<PlayerTournamentEntity> players,
			Action bracketComplete,
			Action<TournamentIdentity, PlayerMatchOutcome> winLoseBehaviour,
			Action localPlayerSetRestart,
			ILoggingService loggingService)
		{
			_scoringSystem = scoringSystem;
			_localPlayerSetRestart = localPlayerSetRestart;
			_winLoseBehaviour = winLoseBehaviour;
			_bracketComplete = bracketComplete;
			_loggingService = loggingService;
			_constructionAlgorithm = new BracketConstructionAlgorithm(players);
		}
		public void Dispose()
		{
			_bracketView.SafeDestroy();
		}
		public void GoToNextRound(RoundTimer timer)
		{
			// This runs before _constructionAlgorithm.GoToNextRound, so this step and the
			// automatic one both read the old CurrentRound.
			AdvanceLocalMatch();

			if (!_constructionAlgorithm.HasNextRound)
			{
				// With no round left, only the restart callback fires: other matches are not
				// resolved and no new view is built.
				_localPlayerSetRestart();
				return;
			}

			GoThroughRoundsAutomatically();

			_constructionAlgorithm.GoToNextRound();
			// Only rounds 2 to 5 have a layout; any other round number leaves the current view in
			// place and, unlike the snapshot constructor, does not throw.
			switch (_constructionAlgorithm.CurrentRound)
			{
				case 2: WinnersAndLosersBracketJoiningWithLastRoundsBeingLtR(); break;
				case 3: WinnersAndLosersBracketJoiningWithLastRoundsBeingRtL(); break;
				case 4: WinnersBracketJoiningAndLosersBracketVictoryResults(); break;
				case 5: WinnersAndLosersBracketsAlwaysMergingInTheMiddle(); break;
			}
		}

		public WinnersBracketConstructionDTO Export()
		{
			var exported = new WinnersBracketConstructionDTO();
			exported.Construction = _constructionAlgorithm.Export();
			// A null count here makes the snapshot constructor skip building a view.
			exported.RoundCount = _bracketView != null ? _bracketView.GetRoundCount() : null;

			return exported;
		}

		private void WinnersAndLosersBracketsAlwaysMergingInTheMiddle()
		{
			// Rounds are indexed from 1. The local match index comes from round 4, and round 5's
			// first match is passed on its own.
			var viz = BracketLayout.ForFiveRounds(
				_scoringSystem,
				_constructionAlgorithm.Rounds[4].LocalMatch.Index,
				_constructionAlgorithm.Rounds[1].Matches, _constructionAlgorithm.Rounds[2].Matches, _constructionAlgorithm.Rounds[3].Matches, _constructionAlgorithm.Rounds[4].Matches,
				_constructionAlgorithm.Rounds[5].Matches[0],
				_loggingService);
			// The empty lambda fills the view's third callback; round outcomes reported by the
			// view go through TellNetworkRoundOutcome.
			_bracketView = new BracketView(viz, _bracketComplete, () => { }, TellNetworkRoundOutcome, _loggingService);
			// Shows the layout, reveals it, then releases the default coroutine executor; Finally
			// gets null, so nothing runs on completion.
			Sequence.Start(_bracketView.ShowFiveRounds)
				.Then(_bracketView.RevealFiveRounds)
				.Then(CoroutineExecutor.Default.Release)
				.Finally(null);
		}
		private void WinnersAndLosersBracketJoiningWithLastRoundsBeingRtL()
		{
			// Local match indexes come from rounds 2 and 3, with the matches of rounds 1 to 3.
			var viz = BracketLayout.ForThreeRounds(
				_scoringSystem,
				_constructionAlgorithm.Rounds[2].LocalMatch.Index, _constructionAlgorithm.Rounds[3].LocalMatch.Index,
				_constructionAlgorithm.Rounds[1].Matches, _constructionAlgorithm.Rounds[2].Matches, _constructionAlgorithm.Rounds[3].Matches,
				_loggingService);
			_bracketView = new BracketView(viz, _bracketComplete, () => { }, TellNetworkRoundOutcome, _loggingService);
			Sequence.Start(_bracketView.ShowThreeRounds)
				.Then(_bracketView.RevealThreeRounds)
				.Then(CoroutineExecutor.Default.Release)
				.Finally(null);
		}
		private void WinnersAndLosersBracketJoiningWithLastRoundsBeingLtR()
		{
			// Local match indexes come from rounds 1 and 2, with the matches of those two rounds.
			var viz = BracketLayout.ForTwoRounds(
				_scoringSystem,
				_constructionAlgorithm.Rounds[1].LocalMatch.Index, _constructionAlgorithm.Rounds[2].LocalMatch.Index,
				_constructionAlgorithm.Rounds[1].Matches, _constructionAlgorithm.Rounds[2].Matches,
				_loggingService);
			_bracketView = new BracketView(viz, _bracketComplete, () => { }, TellNetworkRoundOutcome, _loggingService);
			Sequence.Start(_bracketView.ShowTwoRounds)
				.Then(_bracketView.RevealTwoRounds)
				.Then(CoroutineExecutor.Default.Release)
				.Finally(null);
		}
		private void WinnersBracketJoiningAndLosersBracketVictoryResults()
		{
			// Local match indexes come from rounds 3 and 4, with the matches of rounds 1 to 4.
			var viz = BracketLayout.ForFourRounds(
				_scoringSystem,
				_constructionAlgorithm.Rounds[3].LocalMatch.Index, _constructionAlgorithm.Rounds[4].LocalMatch.Index,
				_constructionAlgorithm.Rounds[1].Matches, _constructionAlgorithm.Rounds[2].Matches, _constructionAlgorithm.Rounds[3].Matches, _constructionAlgorithm.Rounds[4].Matches,
				_loggingService);
			_bracketView = new BracketView(viz, _bracketComplete, () => { }, TellNetworkRoundOutcome, _loggingService);
			Sequence.Start(_bracketView.ShowFourRounds)
				.Then(_bracketView.RevealFourRounds)
				.Then(CoroutineExecutor.Default.Release)
				.Finally(null);
		}
		private void TellNetworkRoundOutcome(PlayerMatchOutcome outcome)
		{
			// The identity is rebuilt on each call from whichever player is LocalPlayer in the
			// bracket's current local match.
			TournamentIdentity tournamentIdentity = TournamentIdentity.FromId(LocalPlayer.Id);
			_winLoseBehaviour(tournamentIdentity, outcome);
		}
		private void GoThroughRoundsAutomatically()
		{
			foreach (var match in _constructionAlgorithm.Bracket.Matches)
			{
				if (!match.InvolvesLocalPlayer)
				{
					// A predetermined winner is used when set. Otherwise Random.Range(0, 2) with
					// int arguments excludes the upper bound, so it yields 0 or 1 and picks
					// Players[0] or Players[1] as a coin flip.
					var automatic = match.HasPredeterminedWinner ? match.GetPredeterminedWinner() : match.Players[UnityEngine.Random.Range(0, 2)];
					// The winner moves to CurrentRound - 1; in round 3, for example, it is
					// advanced to 2.
					automatic.AdvanceTo(_constructionAlgorithm.CurrentRound - 1);
				}
			}
		}
		private void AdvanceLocalMatch()
		{
			BracketMatch localMatch = _constructionAlgorithm.Bracket.LocalMatch;
			// Players[1] advances only when Players[0] is marked lost. In every other case
			// Players[0] advances, even if neither player has HasLost set.
			if (localMatch.Players[0].HasLost)
				localMatch.Players[1].AdvanceTo(_constructionAlgorithm.CurrentRound - 1);
			else
				localMatch.Players[0].AdvanceTo(_constructionAlgorithm.CurrentRound - 1);
		}
	}
}
