/*
 * Central list of the string keys under which game data is saved in the local store. Fixed keys
 * are constants grouped into nested classes by area, and keys for numbered items are built by
 * methods that append a zero-padded id to a stem. Each string, once used, names stored data:
 * renaming a constant is harmless, but changing its string leaves values saved under the old key
 * behind.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT
{
	public static class StoreKeys
	{
		/// <summary>
		/// The only key with no area prefix.
		/// </summary>
		public const string DeviceId = "DeviceId";

		/// <summary>
		/// The {0:000} format item pads to at least three digits, so id 7 gives BatSkins.Skin007; a
		/// ushort id can reach 65535, which yields five digits.
		/// </summary>
		public static string BatSkins(ushort id)
		{
			return "BatSkins.Skin{0:000}".Fill(id);
		}

		/// <summary>
		/// Two-digit padding here: type 3 gives Tutorial.Lesson03, while type 123 keeps all three
		/// digits.
		/// </summary>
		public static string Tutorial(int type)
		{
			return "Tutorial.Lesson{0:00}".Fill(type);
		}

		/// <summary>
		/// Career keys mostly share the Career. prefix, with nested classes for ads, events,
		/// trophies and bats.
		/// </summary>
		public static class Career
		{
			public const string RequiresBoostExplanation = "Career.RequiresBoostExplanation";
			public const string BoostApplications = "Career.BoostApplications";
			public const string BoostLevel = "Career.BoostLevel";
			public const string CurrentLevel = "Career.CurrentLevel";
			public const string LastBat = "Career.LastBat";
			public const string NegativeReputation = "Career.NegativeReputation";
			/// <summary>
			/// The ODIVS pairs keep a known-values key and a value key for both the positive and
			/// the negative side.
			/// </summary>
			public const string NegativeReputationOther_ODIVS_KnownValues = "Career.NegativeReputationOther.ODIVS.KnownValues";
			public const string NegativeReputationOther_ODIVS_Value = "Career.NegativeReputationOther.ODIVS.Value";
			public const string PositiveReputation = "Career.PositiveReputation";
			public const string PositiveReputationOther_ODIVS_KnownValues = "Career.PositiveReputationOther.ODIVS.KnownValues";
			public const string PositiveReputationOther_ODIVS_Value = "Career.PositiveReputationOther.ODIVS.Value";
			/// <summary>
			/// Its string is CareerStatus with no dot, unlike the other Career keys; it has to stay
			/// as written to keep reading data saved under it.
			/// </summary>
			public const string Status = "CareerStatus";

			/// <summary>
			/// Career.Ads and the top-level Ads class use different prefixes, so their keys never
			/// clash.
			/// </summary>
			public static class Ads
			{
				public const string LastDisplayedAdWatchStickerId = "Career.Ads.LastDisplayedAdWatchStickerId";
				public const string LastUnlockedAdWatchStickerId = "Career.Ads.LastUnlockedAdWatchStickerId";

				public static string GetAvailableReputation(int id)
				{
					return GetStem(id) + ".AvailableReputation";
				}

				public static string GetReputation(int id)
				{
					return GetStem(id) + ".Reputation";
				}

				static string GetStem(int id)
				{
					// PadLeft only adds zeros: 5 gives Career.Ads.05.Reputation, 123 stays 123,
					// and -3 stays -3 because it is already two characters long.
					return "Career.Ads.{0}".Fill(id.ToString().PadLeft(2, '0'));
				}
			}



			/// <summary>
			/// Event keys add a best-finish entry beside the reputation keys and track both the
			/// last displayed and the last unlocked ids.
			/// </summary>
			public static class Events
			{
				/// <summary>
				/// LastDisplayed and LastUnlocked keys exist for both event ids and ad-watch
				/// sticker ids, mirroring the two sticker keys in Career.Ads.
				/// </summary>
				public const string LastDisplayedAdWatchStickerId = "Career.Events.LastDisplayedAdWatchStickerId";

				public const string LastDisplayedId = "Career.Events.LastDisplayedId";

				public const string LastUnlockedAdWatchStickerId = "Career.Events.LastUnlockedAdWatchStickerId";

				public const string LastUnlockedId = "Career.Events.LastUnlockedId";

				public static string GetAvailableReputation(int id)
				{
					return GetStem(id) + ".AvailableReputation";
				}

				public static string GetBestFinish(int id)
				{
					return GetStem(id) + ".BestFinish";
				}

				public static string GetReputation(int id)
				{
					return GetStem(id) + ".Reputation";
				}

				static string GetStem(int id)
				{
					return "Career.Events.{0}".Fill(id.ToString().PadLeft(2, '0'));
				}



				/// <summary>
				/// Builds on the enclosing Events stem, adding a Custom segment: id 4 gives
				/// Career.Events.04.Custom.pba for the ascending best and .pbd for the descending
				/// one.
				/// </summary>
				public static class EventsMetricStore
				{
					public static string GetPersonalBestAscendingKey(int id)
					{
						return GetStem2(id) + ".pba";
					}

					public static string GetPersonalBestDescendingKey(int id)
					{
						return GetStem2(id) + ".pbd";
					}

					static string GetStem2(int id)
					{
						return "{0}.Custom".Fill(GetStem(id));
					}
				}
			}



			/// <summary>
			/// Distinct from the top-level Trophies class: these keys sit under Career.Trophies
			/// with a two-digit id, such as Career.Trophies.12.IsWon.
			/// </summary>
			public static class Trophies
			{
				public static string GetIsWon(int id)
				{
					return GetStem(id) + ".IsWon";
				}

				public static string GetReputation(int id)
				{
					return GetStem(id) + ".Reputation";
				}

				static string GetStem(int id)
				{
					return "Career.Trophies.{0}".Fill(id.ToString().PadLeft(2, '0'));
				}
			}

			/// <summary>
			/// Nine fixed bat keys, 00 to 08, in the same two-digit form the id-based stems
			/// produce.
			/// </summary>
			public static class Bats
			{
				public const string Bat_00 = "Career.Bats.00";
				public const string Bat_01 = "Career.Bats.01";
				public const string Bat_02 = "Career.Bats.02";
				public const string Bat_03 = "Career.Bats.03";
				public const string Bat_04 = "Career.Bats.04";
				public const string Bat_05 = "Career.Bats.05";
				public const string Bat_06 = "Career.Bats.06";
				public const string Bat_07 = "Career.Bats.07";
				public const string Bat_08 = "Career.Bats.08";

			}
		}

		public static class Ads
		{
			public const string TargetedConsent = "Ads.TargetedConsent";
			/// <summary>
			/// The stored string says RewardWatchTime, not RewardedAdWatchTime; the constant's name
			/// and its value differ.
			/// </summary>
			public const string LastRewardedAdWatchTime = "Ads.LastRewardWatchTime";
		}

		public static class BoostAwarderForReturns
		{
			public const string ReturnCount = "BoostAwarderForReturns.ReturnCount";
		}

		public static class History
		{
			public const string AgreedToPrivacyPolicy = "History.AgreedToPrivacyPolicy";
			public const string BoostRefilled = "History.BoostRefilled";
			public const string ClubBinderOpened = "History.ClubBinderOpened";
			public const string DartsOfFuryAcknowledged = "History.DartsOfFuryAcknowledged";
			public const string DartsOfFuryShown = "History.DartsOfFuryShown";
			/// <summary>
			/// Named Licensed but stored as History.DetailControl.
			/// </summary>
			public const string Licensed = "History.DetailControl";
			public const string DisplayForum = "History.DisplayForum";
			public const string DontPromptToSignIntoGameService = "History.DontPromptToSignIntoGameService"; 
			public const string FirstTime = "History.FirstTime";
			public const string InitialRun = "History.InitialRun";
			public const string InstallationDate = "History.InstallationDate";
			public const string LastForumCheck = "History.LastForumCheck";
			public const string LastGameCenterStateOfWorldReport = "History.LastGameCenterStateOfWorldReport";
			public const string LastNewsCheck = "History.LastNewsCheck";
			public const string LastDartsOfFuryAdShown = "History.LastDartsOfFuryAdShown";
			public const string LastQuickTip = "History.LastQuickTip";
			public const string LatestVersion = "History.LatestVersion";
			public const string PauseTab = "History.PauseTab";
			public const string RunningTime = "History.RunningTime";
			public const string TutorialViewed = "History.TutorialViewed";
			public const string ShowTargetedAdsConsentPrompt = "History.ShowTargetedAdsConsentPrompt";
			public const string WelcomedToVersion = "History.WelcomedToVersion";
			public const string YouGoldedEverythingDisplayed = "History.YouGoldedEverythingDisplayed";
			public const string YouWonWorldChampsDisplayed = "History.YouWonWorldChampsDisplayed";
		}

		public static class Multiplayer
		{
			public const string Arena = "Multiplayer.Arena";
			public const string Bat = "Multiplayer.Bat";
			public const string BestOf = "Multiplayer.BestOf";
		}

		public static class Notifications
		{
			public const string BatUnlocked = "Notifications.BatUnlocked";
			public const string LevelUnlocked = "Notifications.LevelUnlocked";
		}

		public static class Preferences
		{
			public const string Ambient = "Preferences.Ambient";
			public const string Ball = "Preferences.Ball";
			public const string Grip = "Preferences.Grip";
			public const string Music = "Preferences.Music";
			public const string Offset = "Preferences.Offset";
			public const string Opacity = "Preferences.Opacity";
			public const string Touch = "Preferences.Touch";
		}

		public static class Profile
		{
			public const string Flag = "Profile.Flag";
			/// <summary>
			/// Named HasSpent but stored as Profile.Entered.
			/// </summary>
			public const string HasSpent = "Profile.Entered";
			public const string Language = "Profile.Language";
			public const string Name = "Profile.Name";
			public const string PlayerCardAwarded = "Profile.PlayerCardAwarded";
			public const string Prestige = "Profile.Prestige";
			public const string Skin = "Profile.Skin";
		}

		public static class QuickGame
		{
			/// <summary>
			/// BoostLevel and LastBat also appear under Career; the QuickGame prefix keeps the two
			/// sets apart.
			/// </summary>
			public const string BoostLevel = "QuickGame.BoostLevel";
			public const string LastArena = "QuickGame.LastArena";
			public const string LastBat = "QuickGame.LastBat";
			public const string LastBestOfGames = "QuickGame.LastBestOfGames";
			public const string LastOpponent = "QuickGame.LastOpponent";
			public const string LastSpeed = "QuickGame.LastSpeed";
		}

		/// <summary>
		/// These four strings are the keys RateUsScheduler.DataType gives its persisted datums.
		/// </summary>
		public static class RateUsScheduler
		{
			public const string AppStoreOpenedVersion = "RateUsScheduler.AppStoreOpenedVersion";
			public const string EmailAppOpenedVersion = "RateUsScheduler.EmailAppOpenedVersion";
			public const string NeverAskToRate = "RateUsScheduler.NeverAskToRate";
			public const string NextDisplayInSeconds = "RateUsScheduler.NextDisplayInSeconds";
		}

		public static class Trophies
		{
			/// <summary>
			/// Keys for trophy progress; the suffix after each trophy name says what is saved, such
			/// as Count, BoostUsed, Event or TokenisedList.
			/// </summary>
			public const string Complete5Tournaments_Count = "Trophies.Complete5Tournaments.Count";
			public const string Play100Games_Count = "Trophies.Play100Games.Count";
			public const string Play13Games_Count = "Trophies.Play13Games.Count";
			public const string Play500Rallies_Count = "Trophies.Play500Rallies.Count";
			public const string Play75Rallies_Count = "Trophies.Play75Rallies.Count";
			public const string PlayAndWinWithEveryBatInTheRange_TokenisedList = "Trophies.PlayAndWinWithEveryBatInTheRange.TokenisedList";
			public const string WinAMatchBoostFree_BoostUsed = "Trophies.WinAMatchBoostFree.BoostUsed";
			public const string WinATournamentBoostFree_BoostUsed = "Trophies.WinATournamentBoostFree.BoostUsed";
			public const string WinTheSameEventThreeTimesInARow_Count = "Trophies.WinTheSameEventThreeTimesInARow.Count";
			public const string WinTheSameEventThreeTimesInARow_Event = "Trophies.WinTheSameEventThreeTimesInARow.Event";
			public const string WinTwoEventsBackToBack_Count = "Trophies.WinTwoEventsBackToBack.Count";
			public const string WinWorldChampsBoostFree_BoostUsed = "Trophies.WinWorldChampsBoostFree.BoostUsed";
		}
	}
}
