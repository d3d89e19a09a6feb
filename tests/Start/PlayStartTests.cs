/*
 * Starts the Play build's menu scene far enough to register its services, then tests the licence
 * check, Firebase start-up, unlicensed routes in menu and match, the rate-us screen and a store
 * purchase. Play and Offer stand in for the licence adapter and the purchase offer dialog. Private
 * static members are reached by reflection. After each test, Dispose clears the stored licence
 * answer and destroys the scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Android.Play.Licensing;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Widgets.Model;
using Tests.Career;
using UnityEngine;
using Xunit;
using Firebase;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

// The game keeps its services, settings and saved game in static state and on disk, as one program does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Start
{
	[Collection("Game services")]
	public class PlayStartTests : IDisposable
	{
		/// <summary>
		/// BeginCheck does nothing, so the status changes only when a test sets Status.
		/// </summary>
		private sealed class Play : ILicenceCheckerAdapter
		{
			public int Status;
			public void BeginCheck() { }
			public int GetStatus() { return Status; }
		}

		private sealed class Offer : IPointOfSaleOfferDialog
		{
			/// <summary>
			/// Show accepts at once, so a purchase goes on without a dialog.
			/// </summary>
			public void Show(Action onAccept, Action onDecline) { onAccept(); }
			public void CloseAndDispose() { }
			public void HideAndDispose() { }
			public void Dispose() { }
		}

		private sealed class Menu : global::MainMenu
		{
			/// <summary>
			/// OnStartingUp is called directly, and the empty OnDelayedAwake keeps the menu from
			/// being built.
			/// </summary>
			public void StartUp() { OnStartingUp(); }

			protected override void OnDelayedAwake() { }
		}

		private readonly GameObject scene = new GameObject("MainMenu");

		public PlayStartTests()
		{
			// The Play build's menu scene wakes and starts up, short of building the menu: its entry point
			// registers the Play services and begins the licence check.
			scene.AddComponent<Menu>().StartUp();
			Environment.LoadCameraForMainMenu();
			// The stored answer is cleared after start-up, so any value a test reads was stored
			// after this point.
			Settings.History.Licensed = null;
		}

		[Fact]
		public void ThePlayLicenceCheckRefusesAndTheRefusalIsKept()
		{
			// The constructor cleared Settings.History.Licensed, so the false checked next was
			// stored since then.
			Assert.False(SL.Get<ILicenceChecker>().IsLicensed);
			Assert.Equal(false, Settings.History.Licensed);
		}

		[Fact]
		public void AFirebaseCheckThatFailsStillLetsTheFirstSceneGoOn()
		{
			// Clearing the static flag makes WaitForInitialisation run the dependency check again.
			typeof(FirebaseInitialiser).GetField("initialised", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			FirebaseApp.CheckResult = DependencyStatus.UnavailableOther;
			try
			{
				var ready = false;
				new FirebaseInitialiser().WaitForInitialisation(() => ready = true);
				// Runs up to 100 frames with a 10 ms sleep each, about a second, and stops once
				// ready.
				for (var frame = 0; frame < 100 && !ready; frame++)
				{
					System.Threading.Thread.Sleep(10);
					PlayerLoop.RunFrame(1 / 30f);
				}
				Assert.True(ready);
			}
			finally
			{
				// Later tests expect an available Firebase, so the result is restored even if the
				// test fails.
				FirebaseApp.CheckResult = DependencyStatus.Available;
			}
		}

		[Fact]
		public void UntilPlayAnswersTheLastAnswerStandsAndWithNoneThePlayerIsLetIn()
		{
			var play = new Play();
			var checker = new LicenceChecker(play);
			// With Status at its default the checker lets the player in.
			Assert.True(checker.IsLicensed);
			play.Status = 3;
			Assert.False(checker.IsLicensed);
			play.Status = 0;
			// Going back to 0 leaves the earlier refusal standing.
			Assert.False(checker.IsLicensed);
		}

		[Fact]
		public void WithoutALicenceTheArcadeShowsTheUnlicensedMessageInstead()
		{
			var menu = new MainMenuController();
			menu.OnArcadeClicked();
			var box = GameObject.Find("UnlicensedMessageScreen");
			try
			{
				Assert.Contains(Labels(box), text => text.StartsWith("The Google Play store says you haven't purchased this game."));
			}
			finally
			{
				// The message box and controller are removed, so later tests cannot find them.
				UnityEngine.Object.DestroyImmediate(box);
				menu.Dispose();
			}
		}

		[Fact]
		public void InTheMatchSceneOnlyAQuickGamePassesWithoutALicence()
		{
			// Called first to clear any level already requested, so the later reads come only from
			// these calls.
			PlayerLoop.TakeLevel();
			try
			{
				EventContext.CurrentEvent = (IEventController)Call("GetQuickGameEvent");
				Call("AllowOnlyUnlicensedQuickGames");
				// -1 means the quick game requested no level.
				Assert.Equal(-1, PlayerLoop.TakeLevel());

				EventContext.CurrentEvent = (IEventController)Call("GetThrowDownEvent");
				Call("AllowOnlyUnlicensedQuickGames");
				// The throw-down event, without a licence, requests level 1.
				Assert.Equal(1, PlayerLoop.TakeLevel());
			}
			finally
			{
				EventContext.CurrentEvent = null;
				// Both statics are reset so later tests start with no event or direct accessor.
				MainMenuEntryPointBase.DirectAccessor = null;
			}
		}

		[Fact]
		public void AScreenFromTheFactoryReadsTheEnglishTextAndNamesThePlayStore()
		{
			var rateUs = SL.Get<IScreenFactory>().CreateRateUs(false);
			rateUs.Prepare();
			try
			{
				Assert.Contains(Labels(GameObject.Find("RateUs")), text => text.StartsWith("We hope you're enjoying Table Tennis Touch!")
					&& text.Contains("rating our game on the Play Store"));
			}
			finally
			{
				rateUs.Dispose();
			}
		}

		[Fact]
		public void RatingTheGameClosesTheRateUsScreenAndReleasesIt()
		{
			var rateUs = SL.Get<IScreenFactory>().CreateRateUs(false);
			rateUs.PrepareAndDisplay();
			try
			{
				// One second lets the displayed screen build its buttons before RateButton is
				// looked up.
				GameLoop.Run(1);
				var rateButton = GameObject.Find("RateButton");
				var screen = rateButton.transform.root.gameObject;
				((IInputReceiver)rateButton.GetComponent<InputSubscriber>()).InputEndedInside(Vector3.zero);
				GameLoop.Run(1);
				// Unity's equality treats a destroyed object as null, so this checks the screen
				// was destroyed.
				Assert.True(screen == null);
			}
			finally
			{
				rateUs.Dispose();
			}
		}

		[Fact]
		public void AnUnpaidPurchaseFromThePlayStoreFails()
		{
			var outcome = new List<string>();
			// The first boost's store id is used, and Offer accepts the offer at once.
			SL.Get<IPointOfSale>().Process(new PurchaseRequest(SL.Get<IBoostPurchasableRepo>().GetAll().First().StoreId, null, null,
				() => new Offer(), null, () => outcome.Add("paid"), () => outcome.Add("failed"), () => { }));
			// Up to 60 frames at 1/60 s, about a second, stopping at the first outcome.
			for (int frame = 0; frame < 60 && outcome.Count == 0; frame++)
			{
				PlayerLoop.RunFrame(1f / 60f);
			}
			// Exactly one failed entry and no paid entry.
			Assert.Equal(new[] { "failed" }, outcome);
		}

		private static IEnumerable<string> Labels(GameObject screen)
		{
			return screen.GetComponentsInChildren<TextLabel>().Select(label => label.Text);
		}

		private static object Call(string name)
		{
			// GetMethod returns null for an unknown name, so a wrong name fails with a
			// NullReferenceException.
			return typeof(MatchEntryPointBase).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}

		public void Dispose()
		{
			Settings.History.Licensed = null;
			UnityEngine.Object.DestroyImmediate(scene);
		}
	}
}
