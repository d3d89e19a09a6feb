/*
 * Tests of a quick game in the match scene: restoring a suspended score, counting played time
 * once, the loading caption, arena fades putting back their shaders, the score digit mesh, and
 * unloading without a logged exception. The constructor runs before each test: it agrees to the
 * privacy policy, turns off the boost explanation, makes a quick game the current event, starts
 * the match scene and runs 10 s of game time. Dispose runs after each test: it unloads the scene,
 * clears the event and deletes saved game state, so the next test starts with none.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI.Widgets.Model;
using Dalvitro.Unity.TTT.Widgets;
using Tests.Career;
using UnityEngine;
using Xunit;

namespace Tests.Match
{
	[Collection("Game services")]
	public class QuickGameTests : IDisposable
	{
		// The match scene, started as the first scene of a run starts it.
		private sealed class Match : global::Match
		{
			/// <summary>
			/// Exposes the protected start hook, so the test can start the scene the way the first
			/// scene of a run is started.
			/// </summary>
			public void StartUp() { OnStartingUp(); }
		}

		public QuickGameTests()
		{
			// A quick game in the match scene, waiting for the player's serve.
			Settings.History.AgreedToPrivacyPolicy = true;
			Settings.Career.RequiresBoostExplanation = false;
			// GetQuickGameEvent is a private static method, so it is reached by reflection and
			// invoked with no instance and no arguments.
			EventContext.CurrentEvent = (IEventController)typeof(MatchEntryPointBase).GetMethod("GetQuickGameEvent", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			new GameObject("Match").AddComponent<Match>().StartUp();
			GameLoop.Run(10f);
		}

		[Fact]
		public void AMatchSuspendedMidGameIsRestoredWithItsScoreAtTheNextStart()
		{
			// The player drops the serve: the engine reports the ball on the floor, which the stand-in's physics does not.
			GameObject.Find("Ground").SendMessage("OnTriggerEnter", GameObject.Find("Ball").collider);
			GameLoop.Run(5f);
			// The pause comes before the unload; the new start below, with no current event set,
			// must make the restored quick game current with the score 0 to 1.
			PlayerLoop.SendApplicationPause(true);

			PlayerLoop.UnloadScene();
			EventContext.CurrentEvent = null;
			new GameObject("Match").AddComponent<Match>().StartUp();
			GameLoop.Run(1f);
			var score = Assert.IsType<QuickGameEvent>(EventContext.CurrentEvent).SaveGameState().QuickGame.Match.Umpire.ScoreCard;
			Assert.Equal((0, 1), (score.P1.Points, score.P2.Points));
		}

		[Fact]
		public void AMatchClosedInTheBackgroundAddsItsPlayedTimeOnce()
		{
			// One real second passes so there is played time to count; once the pause has added
			// it, the unload must leave the running time unchanged.
			System.Threading.Thread.Sleep(1000);
			PlayerLoop.SendApplicationPause(true);
			int played = Settings.History.RunningTime;
			PlayerLoop.UnloadScene();
			Assert.Equal(played, Settings.History.RunningTime);
		}

		[Fact]
		public void TheNextStartAfterAMatchShowsTheLoadingCaption()
		{
			PlayerLoop.UnloadScene();
			// No frame runs after the new start, so the "Loading" label must already exist as soon
			// as StartUp returns.
			new GameObject("Match").AddComponent<Match>().StartUp();
			Assert.Contains(Resources.FindObjectsOfTypeAll(typeof(TextLabel)).Cast<TextLabel>(), label => label.name == "Loading");
		}

		[Fact]
		public void AHallFadedOutAndBackHasTheShadersItWasBuiltWith()
		{
			// The match won animation fades the hall to 0.2 and back to 1.
			var arena = new Bounce();
			var hall = GameObject.Find("Environment_Bounce").transform;
			string[] parts = { "LAYER_002/floor", "LAYER_003/netting", "LAYER_003/west" };
			// The shader names are recorded before fading; each 0.5 s run covers its 0.1 s fade.
			var built = Array.ConvertAll(parts, p => hall.Find(p).renderer.sharedMaterial.shader.name);
			arena.FadeTo(0.1f, 0.2f);
			GameLoop.Run(0.5f);
			arena.FadeTo(0.1f, 1f);
			GameLoop.Run(0.5f);
			Assert.Equal(built, Array.ConvertAll(parts, p => hall.Find(p).renderer.sharedMaterial.shader.name));
			arena.Dispose();
		}

		[Fact]
		public void TheChurchHallFloorFadedOutAndBackHasTheShaderItWasBuiltWith()
		{
			var arena = new ChurchHall();
			var floor = GameObject.Find("Environment_ChurchHall").transform.Find("FLOOR_churchHall").renderer;
			string built = floor.sharedMaterial.shader.name;
			// The same check as for the other hall, on the church hall's floor renderer alone.
			arena.FadeTo(0.1f, 0.2f);
			GameLoop.Run(0.5f);
			arena.FadeTo(0.1f, 1f);
			GameLoop.Run(0.5f);
			Assert.Equal(built, floor.sharedMaterial.shader.name);
			arena.Dispose();
		}

		[Fact]
		public void AScoreUnderTenHidesTheLeftZeroByTurningItsTrianglesOver()
		{
			var overlay = new OverlayMessages("", "");
			// A score of 5 has a single digit, so the left digit must show nothing; reversing a
			// triangle's winding turns its face away.
			overlay.DisplayScore(5, 3, 0);
			// The zero's triangles 0 4 1 and 4 5 1, each with its first and last index swapped.
			Assert.Equal(new[] { 1, 4, 0, 1, 5, 4 }, GameObject.Find("LeftScore").GetComponent<MeshFilter>().mesh.triangles.Take(6));
			overlay.Dispose();
		}

		[Fact]
		public void AMatchUnloadsWithoutAFault()
		{
			var log = new StringWriter();
			var console = Console.Out;
			// Console output is captured for the unload and restored in the finally block even if
			// the unload throws; any logged exception text must not appear in it.
			Console.SetOut(log);
			try
			{
				PlayerLoop.UnloadScene();
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.DoesNotContain("Exception", log.ToString());
		}


		public void Dispose()
		{
			PlayerLoop.UnloadScene();
			EventContext.CurrentEvent = null;
			// Deleting the saved state stops a game suspended in one test from being restored in
			// the next.
			GameState.DeleteFromDisk();
		}
	}
}
