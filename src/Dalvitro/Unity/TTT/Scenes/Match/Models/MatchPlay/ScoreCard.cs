/*
 * Holds the running score for a two-player match: each player's points in the current game, a
 * tally of completed games with points per game, and rally statistics such as aces and unforced
 * errors. Scorer drives it through the Player methods. ScoreCard, Player, MatchType and StatsType
 * can each be rebuilt from, or written to, the matching game-state DTO, so a match in progress can
 * be saved and restored. Points accumulate until WinGame or LoseGame moves them into the match
 * tally and resets them to zero.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public class ScoreCard: IScoreCard
	{
		/// <summary>
		/// Rebuilds a card from saved state, restoring each player's points, game tally and
		/// statistics.
		/// </summary>
		public ScoreCard( UmpireScoreCardGameState state)
		{
			BestOf = state.BestOf;
			FirstTo = state.FirstTo;
			P1 = new Player( state.P1);
			P2 = new Player( state.P2);
		}

		public ScoreCard( int firstTo, int bestOf)
		{
			BestOf = bestOf;
			FirstTo = firstTo;
			P1 = new Player();
			P2 = new Player();
		}

		public UmpireScoreCardGameState SaveGameState()
		{
			return new UmpireScoreCardGameState
			{
				BestOf = BestOf, 
				FirstTo = FirstTo, 
				P1 = P1.SaveGameState(), 
				P2 = P2.SaveGameState()
			};
		}

		IScoreCardPlayer IScoreCard.P1
		{
			get { return P1; }
		}

		IScoreCardPlayer IScoreCard.P2
		{
			get { return P2; }
		}

		public int GamesPlayed
		{
			get
			{
				// Counts completed games only, since a game reaches the tally only through WinGame
				// or LoseGame.
				return P2.Match.GamesWon + P1.Match.GamesWon;
			}
		}

		public int BestOf { get; private set; }
		public int FirstTo { get; private set; }
		public Player P1 { get; private set; }
		public Player P2 { get; private set; }

		/// <summary>
		/// One player's side of the card. Its ace flag is set by GoodService and cleared by every
		/// other event except BallHit and HitAWinner, so a winner counts as an ace only when
		/// nothing else was recorded after a good serve.
		/// </summary>
		public class Player: IScoreCardPlayer
		{
			public Player( MatchScoreCardPlayerGameState state)
			{
				Points = state.Points;
				Match = new MatchType( state.Match);
				Stats = new StatsType( state.Stats);
			}

			public Player()
			{
				Match = new MatchType();
				Stats = new StatsType();
			}

			public MatchScoreCardPlayerGameState SaveGameState()
			{
				return new MatchScoreCardPlayerGameState
				{
					Points = Points, 
					Match = Match.SaveGameState(), 
					Stats = Stats.SaveGameState()
				};
			}

			IMatch IScoreCardPlayer.Match
			{
				get { return Match; }
			}

			IStats IScoreCardPlayer.Stats
			{
				get { return Stats; }
			}

			/// <summary>
			/// Records nothing on this card; the hit matters only to the opponent, whose ace chance
			/// BallHitByOpponent clears.
			/// </summary>
			public void BallHit()
			{
			}

			public int Points { get; private set; }
			public MatchType Match { get; private set; }
			public StatsType Stats { get; private set; }

			public void BadService()
			{
				Stats.BadService();
				Stats.NoAcePossible();
			}

			public void BallHitByOpponent()
			{
				Stats.NoAcePossible();
			}

			public void Foul()
			{
				Stats.Foul();
				Stats.NoAcePossible();
			}

			public void GoodService()
			{
				Stats.AcePossible();
			}

			public void HitAWinner()
			{
				Stats.HitAWinner();
			}

			public void LoseGame()
			{
				// The game's points are recorded for the loser too, so TotalPointsWon includes
				// points from lost games.
				Match.LoseGame( Points);
				Points = 0;
				Stats.NoAcePossible();
			}

			public void LosePoint()
			{
				Stats.LosePoint();
				Stats.NoAcePossible();
			}

			public void WinGame()
			{
				Match.WinGame( Points);
				Points = 0;
				Stats.NoAcePossible();
			}

			public void WinPoint()
			{
				// Clears the ace flag after counting, so HitAWinner must be called before WinPoint
				// for an ace to register.
				++Points;
				Stats.WinPoint();
				Stats.NoAcePossible();
			}

			public class MatchType: IMatch
			{
				public MatchType( MatchScoreCardMatchGameState state)
				{
					// Copies the saved array into a new list; a null PointsWonPerGame makes the
					// List constructor throw.
					pointsPerGame = new List<int>( state.PointsWonPerGame);
					GamesLost = state.GamesLost;
					GamesWon = state.GamesWon;
					TotalPointsWon = state.TotalPointsWon;
				}

				public MatchType()
				{
					pointsPerGame = new List<int>();
				}

				public MatchScoreCardMatchGameState SaveGameState()
				{
					return new MatchScoreCardMatchGameState
					{
						GamesLost = GamesLost, 
						GamesWon = GamesWon, 
						TotalPointsWon = TotalPointsWon, 
						PointsWonPerGame = pointsPerGame.ToArray()
					};
				}

				int[] IMatch.PointsWonPerGame
				{
					// Returns a fresh array, so callers can't alter the stored per-game points.
					get { return pointsPerGame.ToArray(); }
				}

				public bool Won
				{
					// False on a tie, e.g. 2-2 games.
					get { return GamesWon > GamesLost; }
				}

				public int GamesLost { get; private set; }

				public int GamesPlayed
				{
					get { return GamesLost + GamesWon; }
				}

				public int GamesWon { get; private set; }
				/// <summary>
				/// Excludes points in the game still being played.
				/// </summary>
				public int TotalPointsWon { get; private set; }

				public void LoseGame( int pointsInGame)
				{
					TotalPointsWon += pointsInGame;
					pointsPerGame.Add( pointsInGame);
					GamesLost += 1;
				}

				public void WinGame( int pointsInGame)
				{
					TotalPointsWon += pointsInGame;
					pointsPerGame.Add( pointsInGame);
					GamesWon += 1;
				}

				private readonly List<int> pointsPerGame;
			}

			public class StatsType: IStats
			{
				public StatsType()
				{
				}

				public StatsType( MatchScoreCardStatsGameState state)
				{
					acePossible = state.AcePossible;
					Aces = state.Aces;
					PointsAgainst = state.PointsAgainst;
					PointsFor = state.PointsFor;
					ServiceFaults = state.ServiceFaults;
					UnforcedErrors = state.UnforcedErrors;
					Winners = state.Winners;
				}

				public MatchScoreCardStatsGameState SaveGameState()
				{
					return new MatchScoreCardStatsGameState
					{
						AcePossible = acePossible, 
						Aces = Aces, 
						PointsAgainst = PointsAgainst, 
						PointsFor = PointsFor, 
						ServiceFaults = ServiceFaults, 
						UnforcedErrors = UnforcedErrors, 
						Winners = Winners
					};
				}

				public int Aces { get; private set; }
				public int PointsAgainst { get; private set; }
				public int PointsFor { get; private set; }
				public int ServiceFaults { get; private set; }
				public int UnforcedErrors { get; private set; }
				public int Winners { get; private set; }

				public void AcePossible()
				{
					acePossible = true;
				}

				public void BadService()
				{
					ServiceFaults += 1;
				}

				public void Foul()
				{
					UnforcedErrors += 1;
				}

				public void LosePoint()
				{
					PointsAgainst += 1;
				}

				public void NoAcePossible()
				{
					acePossible = false;
				}

				public void WinPoint()
				{
					PointsFor += 1;
				}

				public void HitAWinner()
				{
					// Each winner counts toward Winners; only those hit while the flag is set also
					// count as aces.
					if (acePossible)
					{
						Aces += 1;
					}

					Winners += 1;
				}

				private bool acePossible;
			}
		}
	}
}
