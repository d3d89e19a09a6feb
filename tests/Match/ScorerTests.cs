/*
 * Checks the Scorer's game and match rules through a log of its events, and that an Umpire
 * recovered from a saved state marked as won saves itself as won again.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Xunit;

namespace Tests.Match
{
	public class ScorerTests
	{
		private readonly IPlayer home = new Contestant(), away = new Contestant();
		private readonly List<string> calls = new List<string>();
		/// <summary>
		/// Eleven points win a game and, as the first test shows, two games win a best-of-3 match.
		/// </summary>
		private readonly Scorer scorer = new Scorer(11, 3);

		public ScorerTests()
		{
			scorer.MeetThePlayers(home, away);
			scorer.StartTheMatch(new ScoreCard(11, 3));
			scorer.GamePoint += p => calls.Add(Who(p) + " game point");
			scorer.MatchPoint += p => calls.Add(Who(p) + " match point");
			scorer.GameWon += p => calls.Add(Who(p) + " game");
			scorer.MatchWon += p => calls.Add(Who(p) + " match");
			scorer.TieBreak += p => calls.Add("tie break");
		}

		[Fact]
		public void ElevenPointsWinTheGameAndTwoGamesTheMatch()
		{
			Points(home, 11);
			Assert.Equal(new[] { "home game point", "home game" }, calls);
			calls.Clear();
			// The second game starts with a foul by home; home's next eleven winners then raise
			// match point and match.
			scorer.FoulCommited(home);
			Points(home, 11);
			Assert.Equal(new[] { "home match point", "home match" }, calls);
		}

		[Fact]
		public void FromTenAllTheGameNeedsATwoPointLead()
		{
			Points(home, 10);
			Points(away, 10);
			calls.Clear();
			// Traced from 10-10: 11-10 gives home game point, 11-11 raises nothing, not even tie
			// break, 12-11 gives game point again and 13-11 the game.
			Points(home, 1);
			Points(away, 1);
			Points(home, 2);
			Assert.Equal(new[] { "home game point", "home game point", "home game" }, calls);
		}

		[Fact]
		public void AWonMatchRestoredFromItsSaveIsSavedAgainAsWon()
		{
			IPlayer one = new Side(), two = new Side();
			var live = new Umpire(11, 3);
			live.MeetThePlayers(one, two);
			live.SetServer(one);
			live.StartTheMatch();
			var saved = live.SaveGameState();
			// Only the state name is changed, so the won flag must come from the state the umpire
			// recovers into.
			saved.CurrentState = "MatchWonState";

			var restored = new Umpire(11, 3);
			restored.MeetThePlayers(one, two);
			restored.Recover(saved);
			Assert.True(restored.SaveGameState().IsMatchWon);
		}

		private void Points(IPlayer player, int count)
		{
			for (int i = 0; i < count; i++)
			{
				scorer.HitAWinner(player);
			}
		}

		/// <summary>
		/// Anything that is not home, by reference, is logged as away.
		/// </summary>
		private string Who(IPlayer player)
		{
			return player == home ? "home" : "away";
		}

		private sealed class Side : Player
		{
			public Side() : base(null, null, null, 0, default) { }
		}

		private sealed class Contestant : IPlayer
		{
			public int Country => 0;
			public string LongName => null;
			public string FullName => null;
			public string FirstName => null;
			public Sex Sex => default;
			public PlayerMatchData MatchData => null;
		}
	}
}
