/*
 * Models a tournament participant, which is either the human, a CPU opponent or padding, together
 * with its flag, names, elimination round and match stats. StatsType keeps one list entry per
 * recorded match for each counter and sums them on read, so the last match can be undone. Both
 * classes convert to and from game-state DTOs for saving and restoring.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.Serializer;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public class Player
	{
		public static Player CreateHuman (string name, ushort flagId)
		{
			// The human always gets id -1 and uses the given name as both long and full name.
			var id = -1;
			var longName = name;
			return new Player (id, name, longName, flagId, true, false);
		}

		public static Player CreateCpuOpponent (int id, string longName, string fullName, int country)
		{
			return new Player (id, longName, fullName, country, false, false);
		}

		public static Player CreatePadding (int id, string longName, string fullName, int country)
		{
			return new Player (id, longName, fullName, country, false, true);
		}

		/// <summary>
		/// Copies every flag exactly as stored instead of deriving IsOpponent again.
		/// </summary>
		public Player (TournamentPlayerGameState state)
		{
			DefeatedInRound = state.DefeatedInRound;
			FlagIndex = state.FlagIndex;
			Id = state.Id;

			IsOpponent = state.IsOpponent;
			IsPadding = state.IsPadding;
			IsPlayer = state.IsPlayer;

			FullName = state.FullName;
			LongName = state.LongName;

			Stats = new StatsType (state.Stats);
		}

		private Player (int id, string longName, string fullName, int flagIndex, bool isPlayer, bool isPadding)
		{
			Id = id;

			IsPlayer = isPlayer;
			IsPadding = isPadding;

			LongName = longName;
			FullName = fullName;

			FlagIndex = flagIndex;

			// A CPU opponent is anything that is neither the human nor padding.
			IsOpponent = !isPlayer && !isPadding;

			Stats = new StatsType ();
		}

		public int? DefeatedInRound{ get; private set; }
		public int FlagIndex{ get; private set; }
		public string FullName{ get; private set; }
		public int Id{ get; private set; }
		/// <summary>
		/// A player counts as defeated once any round is set, including round 0.
		/// </summary>
		public bool IsDefeated{ get { return DefeatedInRound.HasValue; } }
		public bool IsOpponent{ get; private set; }
		public bool IsPadding{ get; private set; }
		public bool IsPlayer{ get; private set; }
		public string LongName{ get; private set; }
		public StatsType Stats{ get; private set; }

		public void Defeated (int round)
		{
			DefeatedInRound = round;
		}

		public TournamentPlayerGameState SaveGameState ()
		{
			return new TournamentPlayerGameState {
				DefeatedInRound = DefeatedInRound,
				FlagIndex = FlagIndex,
				Id = Id,
				IsOpponent = IsOpponent,
				IsPadding = IsPadding,
				IsPlayer = IsPlayer,

				FullName = FullName,
				LongName = LongName,

				Stats = Stats.SaveGameState ()
			};
		}

		public class StatsType
		{
			/// <summary>
			/// ToList copies the saved arrays, so later updates do not change the state object.
			/// </summary>
			public StatsType (TournamentStatsGameState state)
			{
				against = state.Against.ToList ();
				forr = state.For.ToList ();
				lost = state.Lost.ToList ();

				Played = state.Played;

				points = state.Points.ToList ();
				won = state.Won.ToList ();
			}

			public StatsType ()
			{
				against = new List<int> ();
				forr = new List<int> ();
				lost = new List<int> ();

				points = new List<int> ();
				won = new List<int> ();
			}

			/// <summary>
			/// Totals are recalculated by summing the per-match lists on each read.
			/// </summary>
			public int Against{ get { return Sum (against); } }
			public int For{ get { return Sum (forr); } }
			public int Lost{ get { return Sum (lost); } }
			public int Played{ get; private set; }
			public int Points{ get { return Sum (points); } }
			public int Won{ get { return Sum (won); } }

			/// <summary>
			/// Undoes one Update call: Played is lowered through Floor(0), and each list drops its
			/// last entry if it has one.
			/// </summary>
			public void DiscardStatsForLastPoint ()
			{
				Played = (Played - 1).Floor (0);
				RemoveLastItemFromList (against);
				RemoveLastItemFromList (forr);
				RemoveLastItemFromList (lost);
				RemoveLastItemFromList (points);
				RemoveLastItemFromList (won);
			}

			public TournamentStatsGameState SaveGameState ()
			{
				return new TournamentStatsGameState {
					Against = against.ToArray (),
					For = forr.ToArray (),
					Lost = lost.ToArray (),
					Played = Played,
					Points = points.ToArray (),
					Won = won.ToArray ()
				};
			}

			public void Update (IScoreCardPlayer p)
			{
				// Games won become for, games lost become against, and total points won become
				// points.
				Update (p.Match.Won, p.Match.GamesWon, p.Match.GamesLost, p.Match.TotalPointsWon);
			}

			/// <summary>
			/// Adds one entry to every list. Update(false, 2, 3, 40) adds won 0, lost 1, for 2,
			/// against 3 and points 40, so Won plus Lost always equals the number of entries.
			/// </summary>
			public void Update (bool won, int @for, int against, int points)
			{
				Played++;

				this.won.Add (won ? 1 : 0);
				this.against.Add (against);
				this.points.Add (points);
				lost.Add (won ? 0 : 1);
				forr.Add (@for);
			}

			private static void RemoveLastItemFromList (IList<int> list)
			{
				if (list.Count > 0)
					list.RemoveAt (list.Count - 1);
			}

			private static int Sum (IEnumerable<int> list)
			{
				return list.Select (i => i).Sum ();
			}

			private readonly IList<int> against;
			private readonly IList<int> forr;
			private readonly IList<int> lost;
			private readonly IList<int> points;
			private readonly IList<int> won;
		}
	}
}
