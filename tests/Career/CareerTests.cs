/*
 * Tests of career progress that run against the shared game services: reputation opening events
 * and levels, a shot draining the boost, merging a saved career snapshot, trophy awards,
 * simulating a league round, and restoring a career summary screen. Every test works on the one
 * in-memory career in Settings, which earlier tests may have changed. So each test first sets the
 * state it needs, for example by resetting a trophy or setting reputation relative to its current
 * value, instead of assuming a fresh career.
 */
using System.Linq;
using Dalvitro.Unity;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Xunit;

namespace Tests.Career
{
	/// <summary>
	/// Joining this collection shares one GameServices instance with the other test classes in it,
	/// and xUnit runs tests of the same collection one at a time, so these tests never touch the
	/// static settings and service locator at the same moment.
	/// </summary>
	[Collection("Game services")]
	public class CareerTests
	{
		[Fact]
		public void ReputationOpensEachEventWhoseThresholdItReachesAndTheLevelOfTheLastOne()
		{
			var career = Settings.Career;
			// Adding the difference puts reputation at exactly 4999 whatever earlier tests left
			// behind; the test expects event 2 to be open there and event 3 and the Club level to
			// open on the 5000th point.
			career.AddReputation(4999 - career.Reputation);
			Assert.Equal(2, career.Events.LastUnlockedId);
			career.AddReputation(1);
			Assert.Equal(3, career.Events.LastUnlockedId);
			Assert.Equal(CareerLevel.Club, career.CurrentLevel);

			// A single jump to 46000 passes several thresholds at once; the test expects every
			// event up to 9 to open and the level-unlocked notification to carry only the last
			// level reached, National.
			career.AddReputation(46000 - career.Reputation);
			Assert.Equal(9, career.Events.LastUnlockedId);
			Assert.Equal(CareerLevel.National, career.CurrentLevel);
			Assert.Equal(CareerLevel.National, Settings.Notifications.GetAndClear_LevelUnlocked().Level);

			// The test expects a negative amount to leave reputation at 46000 rather than lower
			// it.
			career.AddReputation(-1000);
			Assert.Equal(46000, career.Reputation);
		}

		[Fact]
		public void AShotPlayedWithNoBoostLeftLeavesTheBoostEmpty()
		{
			Settings.Career.BoostLevel = 0f;
			var boost = BoostProvider.Create();
			// With the boost already at 0, a shot that costs 1 is expected to leave it at 0 rather
			// than below, and the next shot gets no boost.
			boost.DecrementForShot(1f);
			Assert.Equal(0f, Settings.Career.BoostLevel);
			Assert.Equal(0f, boost.GetBoostForShot());
		}

		[Fact]
		public void ASavedCareerIsMergedInWhenReputationChangesBeforeItLoads()
		{
			var salts = SL.Get<IDatumSaltProvider>();
			var config = SL.Get<IRemoteConfigAdapter>();
			var saved = new FakeLocalStore();
			var before = new CareerState(saved, salts, config);
			// Disposing the first career writes its state into the store, since the next step
			// reads the "CareerStatus" key from that store.
			before.Events.LastUnlockedId = 2;
			before.Dispose();

			// A snapshot alone, as from another device; the scene's entry point runs the timers.
			var store = new FakeLocalStore();
			store.SaveString("CareerStatus", saved.LoadString("CareerStatus", null));
			var scene = new GameObject("EntryPoint");
			scene.AddComponent<EntryPoint>();
			var career = new CareerState(store, salts, config);
			// Reputation changes before the copied snapshot has been merged; after 1.5 s of frames
			// the unlocked event id must still be 2, so the snapshot's progress is kept rather
			// than replaced by the small local change.
			career.AddReputation(10);
			GameLoop.Run(1.5f);
			Assert.Equal(2, career.Events.LastUnlockedId);
			career.Dispose();
			// The entry point object is destroyed so its timers do not run on into later tests.
			Object.DestroyImmediate(scene);
		}

		[Fact]
		public void AnElevenNilGameWinsItsTrophyOnceWithItsReputationAndQueuesItForTheGameResults()
		{
			Settings.Career.Trophies[5].Reset();
			Trophies.Display.GetForBinderAndClear();
			int reputation = Settings.Career.Reputation;
			// This game differs from the next two only in its last argument, and it must not win
			// trophy 5.
			Trophies.Record.GameWon(11, 11, 1);
			Assert.False(Trophies.GetForId(5).IsWon);

			Trophies.Record.GameWon(11, 11, 0);
			Trophies.Record.GameWon(11, 11, 0);
			Assert.True(Trophies.GetForId(5).IsWon);
			// Two eleven-nil games are played, but only the first may award the trophy: reputation
			// rises by 250 just once and the results queue holds id 5 just once.
			Assert.Equal(reputation + 250, Settings.Career.Reputation);
			Assert.Equal(new[] { 5 }, Trophies.Display.GetForGameAndClear());
		}

		[Fact]
		public void TheOtherMatchesOfALeagueRoundArePlayedOutToItsFormat()
		{
			// Six players take part, one human and five computer opponents with ids 4 to 8.
			var players = new[] { Player.CreateHuman("Ada", 0) }
				.Concat(new[] { 4, 5, 6, 7, 8 }.Select(id => Player.CreateCpuOpponent(id, "", "", 0))).ToArray();
			var league = new LeagueController(new CareerEventDetails(6, CareerLevel.Club, "League", "", "League"), 5, 3, players, null, null, null, null);

			league.SimulateOtherMatches();
			var played = players.Where(p => p.Stats.Played == 1).ToArray();
			// Leaving out the human's match, the other four players make two matches. Each one
			// ends with the winner on 2 and the loser below 2, and the human's opponent plays
			// nothing.
			Assert.Equal(4, played.Length);
			Assert.DoesNotContain(league.CurrentPlayerMatch.Player2, played);
			Assert.Equal(2, played.Count(p => p.Stats.Won == 1 && p.Stats.For == 2 && p.Stats.Against < 2));
			Assert.Equal(2, played.Count(p => p.Stats.Lost == 1 && p.Stats.Against == 2 && p.Stats.For < 2));
		}

		[Fact]
		public void ACareerSummaryRestoredFromItsSavedStateShowsWithItsBonusLines()
		{
			var scene = new GameObject("EntryPoint");
			scene.AddComponent<EntryPoint>();
			// The entry point and the asset locator must both be in place before the factory can
			// build and show the screen.
			AssetLocator.Initialise(SL.Get<INativeTextureLoader>(), global::Lanrimex.Unity.Core.Devices.GraphicQualities.HIGH);
			var factory = SL.Get<IScreenFactory>();
			var shown = factory.CreateCareerProgress(new StartingDetails(0, 5000, 2, 1000), "1st", Medal.Gold, false, new int[0], false, "", () => { });
			shown.PrepareAndDisplay();
			shown.SetBallsHitBonus(12, 50);
			var saved = shown.SaveState();
			shown.Dispose();

			var restored = factory.CreateRecoverCareerProgress(saved.ViewModel, saved.TrophyIds, () => { });
			restored.PrepareAndDisplay();
			// The bonus set before saving, 12 balls at 50, must come back from the restored view
			// model as the third line's text, "12  x  50R".
			Assert.Equal("12  x  50R", restored.SaveState().ViewModel.BlackPanelLine3Value);
			restored.Dispose();
			Object.DestroyImmediate(scene);
		}
	}
}
