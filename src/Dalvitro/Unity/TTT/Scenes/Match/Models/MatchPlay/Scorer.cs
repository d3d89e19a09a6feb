/*
 * Turns rally outcomes into score changes and announcements. Callers register the players with
 * MeetThePlayers and hand over a ScoreCard with StartTheMatch before reporting anything.
 * FoulCommited and HitAWinner update both cards and then run FireEvents, which first announces
 * score status (game point, match point, tie break, sudden death) from the thresholds and then
 * decides whether the game or match is won. Every event is raised through a delegate that starts
 * empty, so reporting works with no subscribers.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public class Scorer
	{
		/// <summary>
		/// Uses DefaultScoreThresholds built from the match format.
		/// </summary>
		public Scorer(int firstTo, int bestOf):this( new DefaultScoreThresholds( firstTo, bestOf))
		{
		}

		public Scorer( IScoreThresholds scores)
		{
			this.scores = scores;
		}

		private PlayerAnnouncement gamePoint = delegate {};
		private PlayerAnnouncement gameWon = delegate {};
		private PlayerAnnouncement matchPoint = delegate {};
		private PlayerAnnouncement matchWon = delegate {};
		private PlayerAnnouncement playContinues = delegate {};
		private PlayerAnnouncement suddenDeath = delegate {};
		private PlayerAnnouncement tieBreak = delegate {};

		public event PlayerAnnouncement GamePoint
		{
			add { gamePoint += value; }
			remove { gamePoint -= value; }
		}

		public event PlayerAnnouncement GameWon
		{
			add { gameWon += value; }
			remove { gameWon -= value; }
		}

		public event PlayerAnnouncement MatchPoint
		{
			add { matchPoint += value; }
			remove { matchPoint -= value; }
		}

		public event PlayerAnnouncement MatchWon
		{
			add { matchWon += value; }
			remove { matchWon -= value; }
		}

		public event PlayerAnnouncement PointWon
		{
			add { playContinues += value; }
			remove { playContinues -= value; }
		}

		public event PlayerAnnouncement SuddenDeath
		{
			add { suddenDeath += value; }
			remove { suddenDeath -= value; }
		}

		public event PlayerAnnouncement TieBreak
		{
			add { tieBreak += value; }
			remove { tieBreak -= value; }
		}

		public void BadService( IPlayer player)
		{
			ScoreCardFor( player).BadService();
		}

		public void BallHit( IPlayer player)
		{
			ScoreCardFor( player).BallHit();
			// Only clears the opponent's chance of an ace; the hitter's card records nothing.
			ScoreCardForOther( player).BallHitByOpponent();
		}

		public void FoulCommited( IPlayer player)
		{
			ScoreCardFor( player).Foul();
			ScoreCardFor( player).LosePoint();
			ScoreCardForOther( player).WinPoint();
			// A foul awards the point to the other player, so that player drives the
			// announcements.
			FireEvents( player == player1 ? player2 : player1);
		}

		public void GoodService( IPlayer player)
		{
			ScoreCardFor( player).GoodService();
		}

		public void HitAWinner( IPlayer player)
		{
			ScoreCardForOther( player).LosePoint();
			// Must precede WinPoint, which clears the flag HitAWinner checks for an ace.
			ScoreCardFor( player).HitAWinner();
			ScoreCardFor( player).WinPoint();
			FireEvents( player);
		}

		public void MeetThePlayers( IPlayer player1, IPlayer player2)
		{
			this.player1 = player1;
			this.player2 = player2;
		}

		public void StartTheMatch( ScoreCard scoreCard)
		{
			this.scoreCard = scoreCard;
		}

		private void AnnounceScoreStatus( IPlayer pointWinner)
		{
			int a = scoreCard.P1.Points;
			int b = scoreCard.P2.Points;

			// Announcements start only once someone reaches the tie-break threshold and stop once
			// either score passes the sudden-death one.
			if (a < scores.TieBreak && b < scores.TieBreak)
			{
				return;
			}

			if (a > scores.SuddenDeath || b > scores.SuddenDeath)
			{
				return;
			}

			if (a == scores.TieBreak && b < scores.TieBreak)
			{
				OnGamePoint_Player1();
				return;
			}

			if (b == scores.TieBreak && a < scores.TieBreak)
			{
				OnGamePoint_Player2();
				return;
			}

			if (a == scores.TieBreak && b == scores.TieBreak)
			{
				tieBreak( pointWinner);
				return;
			}

			// Past the first tie, a one-point lead is announced as game or match point; equal
			// scores between the two thresholds announce nothing.
			if (a == b + 1)
			{
				OnGamePoint_Player1();
				return;
			}

			if (b == a + 1)
			{
				OnGamePoint_Player2();
				return;
			}

			if (a == scores.SuddenDeath && b == scores.SuddenDeath)
			{
				suddenDeath( pointWinner);
			}
		}

		private void FireWinnerLoserEvents( IPlayer pointWinner)
		{
			// No player has reached Winner yet, so the point simply continues the game.
			if (scoreCard.P1.Points < scores.Winner && scoreCard.P2.Points < scores.Winner)
			{
				playContinues( pointWinner);
				return;
			}

			// Reaching Death ends the game regardless of the margin.
			if (scoreCard.P1.Points == scores.Death)
			{
				// Both cards are settled before the win is announced, so subscribers see reset
				// points and updated game tallies.
				OnGameLost( scoreCard.P2);
				OnGameWon( player1, scoreCard.P1, scoreCard.P2);
				return;
			}

			if (scoreCard.P2.Points == scores.Death)
			{
				OnGameLost( scoreCard.P1);
				OnGameWon( player2, scoreCard.P2, scoreCard.P1);
				return;
			}

			// Otherwise a two-point lead wins; a one-point lead fires PointWon and play continues.
			if (scoreCard.P1.Points >= scoreCard.P2.Points + 2)
			{
				OnGameLost( scoreCard.P2);
				OnGameWon( player1, scoreCard.P1, scoreCard.P2);
				return;
			}

			if (scoreCard.P2.Points >= scoreCard.P1.Points + 2)
			{
				OnGameLost( scoreCard.P1);
				OnGameWon( player2, scoreCard.P2, scoreCard.P1);
				return;
			}

			playContinues( pointWinner);
		}

		private void FireEvents( IPlayer pointWinner)
		{
			AnnounceScoreStatus( pointWinner);
			FireWinnerLoserEvents( pointWinner);
		}

		private void OnGameLost( ScoreCard.Player playersCard)
		{
			playersCard.LoseGame();
		}

		private void OnGamePoint_Player1()
		{
			// A player on MatchGame games is announced as having match point instead of game
			// point.
			if (scoreCard.P1.Match.GamesWon == scores.MatchGame)
			{
				matchPoint( player1);
				return;
			}

			gamePoint( player1);
		}

		private void OnGamePoint_Player2()
		{
			if (scoreCard.P2.Match.GamesWon == scores.MatchGame)
			{
				matchPoint( player2);
				return;
			}

			gamePoint( player2);
		}

		private void OnGameWon( IPlayer player, ScoreCard.Player winnersCard, ScoreCard.Player losersCard)
		{
			winnersCard.WinGame();

			// The match ends when the winner leads in games and has at least MajorityGame of them.
			if (winnersCard.Match.GamesWon > losersCard.Match.GamesWon && winnersCard.Match.GamesWon >= scores.MajorityGame)
			{
				matchWon( player);
				return;
			}

			gameWon( player);
		}

		private ScoreCard.Player ScoreCardFor( IPlayer player)
		{
			// Anything other than player1, including null, maps to the second card.
			if (player == player1)
			{
				return scoreCard.P1;
			}

			return scoreCard.P2;
		}

		private ScoreCard.Player ScoreCardForOther( IPlayer player)
		{
			if (player == player1)
			{
				return scoreCard.P2;
			}

			return scoreCard.P1;
		}

		private readonly IScoreThresholds scores;
		private IPlayer player1;
		private IPlayer player2;
		private ScoreCard scoreCard;
	}
}
