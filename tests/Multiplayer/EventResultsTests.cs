/*
 * Checks that the glass table and zone fight models share one set of result rules, running each
 * test once per factory in events and reading prestige back from the passed opponents, who start
 * at 20.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Xunit;

namespace Tests.Multiplayer
{
	[Collection("Game services")]
	public class EventResultsTests
	{
		// The glass table and the zone fight each keep their own copy of the result rules.
		private static readonly Func<Opponent, Opponent, dynamic>[] events =
		{
			(p1, p2) => new GlassTableModel(false, p1, p2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(), false),
			(p1, p2) => new ZoneFightModel(false, p1, p2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(), false)
		};

		[Fact]
		public void TheWinnerEarnsFiftyPrestigeEachGoodSportTenAndEachCardItsLevelBonus()
		{
			foreach (var create in events)
			{
				Opponent p1 = Player(PlayerCards.NationalCard), p2 = Player(PlayerCards.None);
				var model = create(p1, p2);
				model.Player1Wins();
				Assert.Equal(MatchOutcomes.Won, model.Player1.Results.Outcome);
				Assert.Equal(MatchOutcomes.Lost, model.Player2.Results.Outcome);
				// 20 to start, 50 for the win, 10 for good sport and 6 from the national card; the
				// loser, with no card, gets only the 10.
				Assert.Equal(20u + 50 + 10 + 6, p1.Prestige);
				Assert.Equal(20u + 10, p2.Prestige);
			}
		}

		[Fact]
		public void AForfeitEarnsNothingTheOpponentABonusForTheTimeLeftAndAnAbortHalfTheGoodSportBonus()
		{
			foreach (var create in events)
			{
				Opponent p1 = Player(PlayerCards.None), p2 = Player(PlayerCards.None);
				var model = create(p1, p2);
				model.Player2Forfeit(0.5f);
				Assert.Equal(MatchOutcomes.WonByDefault, model.Player1.Results.Outcome);
				Assert.Equal(MatchOutcomes.Forfeited, model.Player2.Results.Outcome);
				// With 0.5 of the time left, the default winner gets 25 on top of the good-sport
				// 10, and the forfeiter stays at 20.
				Assert.Equal(20u + 25 + 10, p1.Prestige);
				Assert.Equal(20u, p2.Prestige);

				// New players are needed because the forfeit has already raised p1's prestige.
				model = create(p1 = Player(PlayerCards.None), p2 = Player(PlayerCards.None));
				model.MatchAborted();
				Assert.Equal(MatchOutcomes.Aborted, model.Player2.Results.Outcome);
				// An abort gives each side 5, half the good-sport 10.
				Assert.Equal(20u + 5, p1.Prestige);
				Assert.Equal(20u + 5, p2.Prestige);
			}
		}

		private static Opponent Player(PlayerCards card)
		{
			return new Opponent(1, 0, CareerLevel.Club, 44, "P", card, 20, 0);
		}
	}
}
