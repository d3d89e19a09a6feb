using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Widgets.Model;
using Tests.Career;
using UnityEngine;
using Xunit;

namespace Tests.Start
{
	// The menu scene starts as the host starts it and its screens are reached by taps and keys; career and
	// arcade, which the refused licence keeps from the menu, by the game's own return to them from a match.
	[Collection("Game services")]
	public class MenuScreensTests : IDisposable
	{
		private readonly bool viewed = Settings.Tutorial.Viewed, agreed = Settings.History.AgreedToPrivacyPolicy,
			awarded = Settings.Profile.PlayerCardAwarded;
		private readonly string name = Settings.Profile.Name, language = Settings.Profile.Language;
		private readonly bool targetedAds = SL.Get<IAdvertService>().ShowTargetedAds;

		public MenuScreensTests()
		{
			MainMenuEntryPointBase.DirectAccessor = null;
			Settings.Tutorial.Viewed = true;
			Settings.History.AgreedToPrivacyPolicy = true;
			Settings.Profile.PlayerCardAwarded = true;
		}

		[Fact]
		public void TheNameTypedAtTheFirstStartBecomesTheProfilesName()
		{
			Settings.Tutorial.Viewed = false;
			Settings.History.AgreedToPrivacyPolicy = false;
			StartMenu();
			// Accepts the privacy policy, then taps the name to type a new one.
			Tap(872, 188);
			Tap(767, 477);
			foreach (KeyCode key in new[] { KeyCode.T, KeyCode.O, KeyCode.M, KeyCode.Return })
			{
				PlayerLoop.FeedKey(key);
				GameLoop.Run(0.1f);
			}
			Assert.Equal("tom", Settings.Profile.Name);
		}

		[Fact]
		public void ASkipTappedAsTheTypedNameIsTakenKeepsTheName()
		{
			Settings.Tutorial.Viewed = false;
			Settings.History.AgreedToPrivacyPolicy = false;
			StartMenu();
			Tap(872, 188);
			Tap(767, 477);
			foreach (KeyCode key in new[] { KeyCode.T, KeyCode.O, KeyCode.M, KeyCode.Return })
			{
				PlayerLoop.FeedKey(key);
				GameLoop.Run(0.1f);
			}
			// SKIP, tapped as it slides away: the end of the touch as the input dispatcher hands it on.
			IInputReceiver skip = Resources.FindObjectsOfTypeAll(typeof(InputSubscriber)).Cast<InputSubscriber>()
				.Single(s => s.name == "SkipButton");
			skip.InputEndedInside(Vector3.zero);
			GameLoop.Run(1);
			Assert.Equal("tom", Settings.Profile.Name);
		}

		[Fact]
		public void TheLanguageChosenInTheOptionsRestartsTheMenuInIt()
		{
			StartMenu();
			// OPTIONS, then the globe, the French flag, apply and yes.
			Tap(826, 271);
			Assert.Contains("back", Labels());
			Tap(326, 495);
			Tap(460, 496);
			Tap(1257.5f, 83.4f);
			Tap(665, 251);
			Assert.Equal("fr", Settings.Profile.Language);
			Assert.Equal((int)Levels.MainMenu, PlayerLoop.TakeLevel());
			PlayerLoop.UnloadScene();
			StartMenu();
			Assert.Contains("retour", Labels());
			Assert.DoesNotContain("back", Labels());
		}

		[Fact]
		public void TheCreditsShowTheTargetedAdsSettingAndCloseBackToTheOptions()
		{
			StartMenu();
			SL.Get<IAdvertService>().ShowTargetedAds = true;
			// OPTIONS, then the hanging letters of the credits.
			Tap(826, 271);
			Tap(638, 537);
			Assert.Equal(Color.white, Labels(false).Single(l => l.Text == "targeted ads").Color);
			// Close, then the options take a tap on the globe.
			Tap(1075, 664);
			Assert.DoesNotContain("targeted ads", Labels());
			Tap(326, 495);
			Assert.Contains("language", Labels());
		}

		[Fact]
		public void TheClubBinderListsItsEventsWithTheReputationEachNeeds()
		{
			MainMenuEntryPointBase.DirectAccessor = new CareerModeBinderDirectAccess2(CareerLevel.Club);
			StartMenu();
			var stickers = Labels(true).Where(l => l.transform.parent?.parent?.name == "STICKYTAPE" && !l.transform.parent.name.Contains("advert"));
			Assert.Equal(CareerEventProvider.GetForClub().Take(8).Select(e => e.AvailableReputation.ToString("N0")), stickers.Select(l => l.Text));
		}

		[Fact]
		public void ALockedArcadeEventSaysHowToUnlockIt()
		{
			MainMenuEntryPointBase.DirectAccessor = new ArcadeDirectAccess();
			StartMenu();
			// The blank stands hold every picture at one point and with no extent, so no tap can pick one: the lock
			// of the last event takes the end of a touch as the input dispatcher hands it on.
			IInputReceiver lastEventLock = Resources.FindObjectsOfTypeAll(typeof(InputSubscriber)).Cast<InputSubscriber>()
				.Single(s => s.name == "0" && s.transform.parent.parent.name == "stemLower_stand_005");
			lastEventLock.InputEndedInside(Vector3.zero);
			GameLoop.Run(3);
			Assert.Contains($"Unlock '{CareerEventProvider.GetById(25).Name}' in Career Mode. Get busy!", Labels());
		}

		private static void StartMenu()
		{
			new GameObject("MainMenu", typeof(global::MainMenu));
			GameLoop.Run(10);
		}

		private static void Tap(float x, float y)
		{
			PlayerLoop.FeedTouch(new Vector2(x, y));
			GameLoop.Run(10);
		}


		private static IEnumerable<string> Labels()
		{
			return Labels(false).Select(l => l.Text);
		}

		private static IEnumerable<TextLabel> Labels(bool hidden)
		{
			return Resources.FindObjectsOfTypeAll(typeof(TextLabel)).Cast<TextLabel>().Where(l => hidden || l.gameObject.activeInHierarchy);
		}

		public void Dispose()
		{
			MainMenuEntryPointBase.DirectAccessor = null;
			PlayerLoop.UnloadScene();
			PlayerLoop.TakeLevel();
			Settings.Tutorial.Viewed = viewed;
			Settings.History.AgreedToPrivacyPolicy = agreed;
			Settings.Profile.PlayerCardAwarded = awarded;
			Settings.Profile.Name = name;
			Settings.Profile.Language = language;
			Text.SetLanguage(language);
			SL.Get<IAdvertService>().ShowTargetedAds = targetedAds;
		}
	}
}
