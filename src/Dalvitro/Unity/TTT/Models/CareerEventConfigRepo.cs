/*
 * Builds fixed career event configurations, one static factory per event. Each factory passes its
 * arena and id, together with hard-coded numbers, into the constructor of a config for one event
 * type. Each config also carries a callback that takes the event's scorer and reports one of its
 * counts to a matching leaderboard through GameService.Instance.Report; the half-table events
 * report two. The factories share no state, so they can be called in any order, and every call
 * constructs a new config.
 */
namespace Dalvitro.Unity.TTT.Models
{
	using Dalvitro.Unity.TTT.Controllers;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles;
	using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;

	public static class CareerEventConfigRepo
	{
		public static AccuracyZonesEventConfig Config_00(int arena, int id)
		{
			// GameService.Instance is read only when the callback runs, not when the config is
			// built, so the service need only exist when the scorer reports.
			return new AccuracyZonesEventConfig(10, 5, 15, 25, 90, arena, 0, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_AccuracyZones1(scorer.Hits);
			});
		}

		public static SkittlesEventConfig Config_02(int arena, int id)
		{
			return new SkittlesEventConfig(10, 15, 27, 37, 90, arena, 4, 0, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_Skittles1(scorer.Tipped);
			});
		}

		public static MostReturnsEventConfig Config_04(int arena, int id)
		{
			return new MostReturnsEventConfig(10, 20, 30, 40, 90, arena, 1, new MostReturnsEasyCpuCharacterMutator(.6f), 0, 0, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_MostReturns1(scorer.Returns);
			});
		}

		public static LittleHouseEventConfig Config_07(int arena, int id)
		{
			return new LittleHouseEventConfig(50, 8, 12, 16, 90, arena, 100, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_LittleHouse1(scorer.HousesWon);
			});
		}

		public static MostReturnsEventConfig Config_9(int arena, int id)
		{
			// Compared with Config_04, this uses the hard CPU mutator with .35f instead of the
			// easy one with .6f, passes 2f and 10 where Config_04 passes zeros, and adds the "2"
			// argument.
			return new MostReturnsEventConfig(5, 30, 50, 70, 90, arena, 4, new MostReturnsHardCpuCharacterMutator(.35f), 2f, 10, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_MostReturns2(scorer.Returns);
			}, "2");
		}

		public static SquaresEventConfig Config_11(int arena, int id)
		{
			// Unlike the other configs, the three values after the first one descend here (15, 10,
			// 5), and the scorer value reported is Faults.
			return new SquaresEventConfig(10, 15, 10, 5, 90, arena, 5, id, false, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_Squares1(scorer.Faults);
			});
		}

		public static HalfTableEventConfig Config_13(int arena, int id)
		{
			// A new array literal is allocated on each call, so no two configs share the same
			// array instance.
			return new HalfTableEventConfig(new int[] { 300, 200, 100 }, 3000, 9000, 15000, 90, arena, 102, 0.7f, new Range2(0.65f, 0.45f), id, (scorer) =>
			{
				// One scorer feeds two leaderboards: the score is reported first, then the max
				// multiplier.
				GameService.Instance.Report.Leaderboard_HalfTable1_HighScore(scorer.Score);
				GameService.Instance.Report.Leaderboard_HalfTable1_MaxMultiplier(scorer.MaxMultiplier);
			});
		}

		public static SkittlesEventConfig Config_16(int arena, int id)
		{
			return new SkittlesEventConfig(10, 32, 40, 52, 90, arena, 7, 14, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_Skittles2(scorer.Tipped);
			}, "2");
		}

		public static AccuracyZonesEventConfig Config_18(int arena, int id)
		{
			return new AccuracyZonesEventConfig(10, 30, 45, 60, 10, arena, 5, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_AccuracyZones2(scorer.Hits);
			});
		}

		public static SquaresEventConfig Config_20(int arena, int id)
		{
			return new SquaresEventConfig(10, 15, 10, 5, 999, arena, 6, id, true, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_Squares2(scorer.Faults);
			}, "2");
		}

		public static HalfTableEventConfig Config_22(int arena, int id)
		{
			// Config_13 has the same shape, but this one uses higher thresholds and a lower
			// Range2, and passes three trailing floats.
			return new HalfTableEventConfig(new int[] { 300, 200, 100 }, 6000, 14000, 22000, 90, arena, 103, 0.7f, new Range2(0.55f, 0.35f), id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_HalfTable2_HighScore(scorer.Score);
				GameService.Instance.Report.Leaderboard_HalfTable2_MaxMultiplier(scorer.MaxMultiplier);
			}, 3.5f, 3.7f, 3.9f);
		}

		public static LittleHouseEventConfig Config_25(int arena, int id)
		{
			return new LittleHouseEventConfig(100, 10, 15, 20, 30, arena, 101, id, (scorer) =>
			{
				GameService.Instance.Report.Leaderboard_LittleHouse2(scorer.HousesWon);
			}, "2");
		}
	}
}
