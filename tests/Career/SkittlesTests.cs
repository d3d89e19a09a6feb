using System;
using System.Linq;
using Dalvitro.Unity;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using UnityEngine;
using Xunit;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Tests.Career
{
	[Collection("Game services")]
	public class SkittlesTests : IDisposable
	{
		// The match scene as the first scene of a run starts it, short of its delayed awake, where the
		// licence check sends a career event back to the menu: the test begins behind it.
		private sealed class Match : global::Match
		{
			public void StartUp() { OnStartingUp(); }

			protected override void OnDelayedAwake() { }
		}

		[Fact]
		public void ASkittlesEventDropsItsFirstRackInOnceTheCountdownEnds()
		{
			new GameObject("Match").AddComponent<Match>().StartUp();
			Settings.History.AgreedToPrivacyPolicy = true;
			Environment.LoadCameraForMatch();
			InputDispatcher.Instance.AddGuiLayerDetector(UnityInstances.Common.GuiCamera).AddWorldLayerDetector();
			EventContext.CurrentEvent = CareerEventProvider.GetById(2).CreateEventController();
			EventContext.CurrentEvent.StartEvent();
			GameLoop.Run(2f);
			// Continue on the how-to-play screen.
			PlayerLoop.FeedTouch(new Vector2(1257.5f, 99.2f));
			GameLoop.Run(10f);

			var pins = GameObject.Find("SkittleSequence(Clone)").GetComponentsInChildren<Rigidbody>();
			Assert.Equal(new[] { "level_00" }, pins.Select(pin => pin.transform.parent.name).Distinct());
			Assert.All(pins, pin => Assert.True(pin.velocity.y < 0f));
		}

		[Fact]
		public void TheRobotKeepsItsDifficultyWhenTheRacksStartAgain()
		{
			// An event that starts at rack 14 goes back to it after the last rack, 19.
			var difficulty = new DifficultyController();
			difficulty.SetLevel(19);
			Assert.Equal(Difficulty.SuperHard, difficulty.SetLevel(14));
		}

		[Fact]
		public void ARobotBallThatNoBatReturnsGoesAtTheEndOfItsLifespan()
		{
			new GameObject("Match").AddComponent<Match>().StartUp();
			Environment.LoadCameraForMatch();
			// At full speed a ball lives 1.3 s from its launch, 0.45 s after it is fired; at the lowest frequency the next comes at 3.2 s.
			var robot = new AdvancedRobot(new RobotControlPanel { Speed = 100f, Frequency = 0f });
			robot.Load(null);
			robot.Start();
			GameLoop.Run(1f);
			Assert.Single(Resources.FindObjectsOfTypeAll(typeof(BallData)));
			GameLoop.Run(1.5f);
			Assert.Empty(Resources.FindObjectsOfTypeAll(typeof(BallData)));
			robot.Dispose();
		}

		public void Dispose()
		{
			PlayerLoop.UnloadScene();
			EventContext.CurrentEvent = null;
		}
	}
}
