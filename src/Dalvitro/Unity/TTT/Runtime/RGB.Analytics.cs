/*
 * Sends the game's analytics through one shared Manager, which is fetched once when RGB is first
 * used. Screen, purchase and user calls go to Manager directly, and some screens first set a
 * Section dimension through View. Each AnalyticsEvent nested class fixes one category string and
 * sends its events through SendEvent into Manager.TrackEvent. A failing call goes to
 * TrackDalvitroException, which falls back to TL.LogException if reporting itself throws. Timings
 * adds a sample and returns an OHB that callers keep open around the event in a using block, while
 * View sets or removes custom dimensions and often returns an AHB for the same dimension.
 */
using System;
using CommonTools.Attribute.Analytics;
using Dalvitro.Platform;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class RGB
	{
		/// <summary>
		/// The static field initializer sets this once, and every method and nested class here uses
		/// the same instance, because nested classes read this private field of their enclosing
		/// type.
		/// </summary>
		private static readonly DZ Manager = OD.DB<DZ>();
		
		// Track User
		
		public static void TrackGameCenterUser()
		{
			// An exception from Manager does not reach the caller; it is handed to
			// TrackDalvitroException instead.
			try
			{
				Manager.TrackGameCenterUser();
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}

		// Track Exceptions

		public static void TrackDalvitroException(Exception aException)
		{
			// This is where the reporting chain ends. If Manager.TrackFirebaseException throws,
			// the second exception goes to TL.LogException and not back into this method, so a
			// failing reporter cannot call itself in a loop.
			try
			{
				Manager.TrackFirebaseException(aException);
			}
			catch (Exception aOtherException)
			{
				TL.LogException(aOtherException);
			}
		}
		
		[RF]
		public static void TrackGoogleException(Exception aException)
		{
			try
			{
				// Uses the same fallback as TrackDalvitroException, but the first attempt goes to
				// Manager.TrackGoogleException.
				Manager.TrackGoogleException(aException);
			}
			catch (Exception aOtherException)
			{
				TL.LogException(aOtherException);
			}
		}

		// Track Screens
		
		public static void TrackScreen(PBB aScreen)
		{
			// Passes the runtime type of the screen object, which the Type overload compares by
			// exact equality.
			TrackScreen(aScreen.GetType());
		}
		
		public static void TrackScreen(Type aScreenType)
		{
			try
			{
				// Every branch tests exact Type equality, so a subclass of a listed screen type
				// falls through to the error log at the end. Branches that set a section call
				// View.Section before Manager.TrackScreen. Branches without one leave whatever
				// section an earlier screen set.
				if (aScreenType == typeof(IIB))
				{
					// The section name matches the screen name here, but sub-screens such as Bat
					// Selector or Career Progress set no section of their own.
					View.Section("Arcade");
					
					Manager.TrackScreen("Arcade");
				}
				else if (aScreenType == typeof(RNC))
				{
					Manager.TrackScreen("Bat Selector");
				}
				else if (aScreenType == typeof(GRC))
				{
					View.Section("Career");
					
					Manager.TrackScreen("Career");
				}
				else if (aScreenType == typeof(TMC))
				{
					Manager.TrackScreen("Career Progress");
				}
				else if (aScreenType == typeof(IKD))
				{
					View.Section("Main Menu");
					
					Manager.TrackScreen("Main Menu");
				}
				else if (aScreenType == typeof(RBB))
				{
					View.Section("Multiplayer");
					
					Manager.TrackScreen("Multiplayer");
				}
				else if (aScreenType == typeof(TRC))
				{
					View.Section("Options");
					
					Manager.TrackScreen("Options");
				}
				else if (aScreenType == typeof(DNC))
				{
					Manager.TrackScreen("Options - Audio");
				}
				else if (aScreenType == typeof(ENC))
				{
					Manager.TrackScreen ("Options - Controls");
				}
				else if (aScreenType == typeof(WRC))
				{
					Manager.TrackScreen("Options - Credits");
				}
				else if (aScreenType == typeof(YRC))
				{
					Manager.TrackScreen("Options - Profile");
				}
				else if (aScreenType == typeof(NRB))
				{
					// The section is "Quick Game" while the tracked screen name is "Quick Game
					// Setup".
					View.Section("Quick Game");

					Manager.TrackScreen("Quick Game Setup");
				}
				else if (aScreenType == typeof(QKC))
				{
					Manager.TrackScreen("Times Up");
				}
				else if (aScreenType == typeof(SQC))
				{
					Manager.TrackScreen("Trophies");
				}
				else if (aScreenType == typeof(YRB))
				{
					// Both tutorial screens share the "Tutorial" section and differ only in their
					// tracked screen name.
					View.Section("Tutorial");
					
					Manager.TrackScreen("Tutorial - Arcade");
				}
				else if (aScreenType == typeof(XSB))
				{
					View.Section("Tutorial");
					
					Manager.TrackScreen("Tutorial - Main Menu");
				}
				else
				{
					// An unlisted type is only logged and never reaches Manager, so a new screen
					// needs its own branch here to show up in analytics.
					TL.LogError("Missing screen type for tracking: " + ID.GetFullTypeName(aScreenType));
				}
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}
		
		public static void TrackScreen(string aTrackingName)
		{
			try
			{
				// Skips the type map: the name is sent exactly as given, and the Section dimension
				// is not touched.
				Manager.TrackScreen(aTrackingName);
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}

		// Track Purchase
		
		public static void TrackPurchase(string aTransactionID, decimal aRealMoney, string aCurrency, string aProductID, string aProductName)
		{
			try
			{
				// The empty string fills Manager.TrackPurchase's second argument, which this
				// method never takes from its caller.
				Manager.TrackPurchase(aTransactionID, "", aRealMoney, aCurrency, aProductID, aProductName);
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}
		
		public static class AnalyticsEvent
		{
			// Internal Methods

			private static void SendEvent(string aCategory, string aAction, string aLabel, uint? aValue = null)
			{
				// This is the shared path for every nested category. It has no try block, so each
				// category's own wrapper catches for it.
				Manager.TrackEvent(aCategory, aAction, aLabel, aValue);
			}

			public static class AchievementsGC
			{
				public static void TrackDisplayView()
				{
					// All three Game Center events use the Display action and value 1; only the
					// label differs.
					TrackEvent("Display", "Achievements", 1);
				}
				
				public static void TrackDisplayLeaderboards()
				{
					TrackEvent("Display", "Leaderboards", 1);
				}
				
				public static void TrackDisplayNoAccess()
				{
					TrackEvent("Display", "Not Signed In", 1);
				}

				// Internal Methods

				private static void TrackEvent(string aAction, string aLabel, uint? aValue = null)
				{
					try
					{
						SendEvent("Game Center", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}

			public static class BoostsX2
			{
				public static void TrackBoostsRefilled()
				{
					// The refill event goes out with an empty label and a null value, taken from
					// the defaults of TrackEvent.
					TrackEvent("Refill");
				}

				// Internal Methods
				
				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Boost", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}

			public static class LockedItems
			{
				public static void TrackBallSelected(int aItemID)
				{
					// The custom numeric format pads to at least two digits, so 7 gives "Bat 07"
					// and 123 gives "Bat 123".
					TrackEvent("Select", aItemID.ToString("Bat 00"), 1);
				}

				public static void TrackBatUnlocked(int aItemID)
				{
					// BatUnlocked adds its timing sample before the Unlock event is sent. The
					// returned OHB is disposed after the event, when the block ends.
					using (Timings.BatUnlocked(aItemID))
					{
						TrackEvent("Unlock", aItemID.ToString("Bat 00"), 1);
					}
				}
				
				public static void TrackEventUnlocked(int aItemID)
				{
					using (Timings.EventUnlocked(aItemID))
					{
						// Same pattern as a bat unlock: 4 gives the label "Event 04", and the
						// sample is added first.
						TrackEvent("Unlock", aItemID.ToString("Event 00"), 1);
					}
				}
				
				public static void TrackTrophyUnlocked(int aItemID)
				{
					using (Timings.TrophyUnlocked(aItemID))
					{
						// The trophy ID feeds both the timing sample and the label, for example 12
						// gives "Trophy 12".
						TrackEvent("Unlock", aItemID.ToString("Trophy 00"), 1);
					}
				}

				// Internal Methods
				
				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Locked Items", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
			
			public static class Multiplayer
			{
				public static void TrackMatchIsAbandoned()
				{
					// Multiplayer calls to TrackDalvitroException resolve to the outer RGB method,
					// same as the explicit RGB prefix.
					try
					{
						// Every match outcome uses the Complete action with a lowercase reason as
						// label and no value.
						TrackEvent("Complete", "abandoned");
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}
				
				public static void TrackMatchIsCompleted()
				{
					try
					{
						TrackEvent("Complete", "completed");
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchIsDisqualified()
				{
					try
					{
						TrackEvent("Complete", "disqualified");
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchIsExtraTime(string aName)
				{
					try
					{
						// The caller's name becomes the label of the Extra Time action.
						TrackEvent("Extra Time", aName);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchIsForfeited()
				{
					try
					{
						TrackEvent("Complete", "forfeited");
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchResponse()
				{
					try
					{
						// This event is sent with an empty label and no value.
						TrackEvent("Respond to Invite");
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchPaddleSelected(ushort aItemID)
				{
					try
					{
						// A ushort ID of 4 gives the label "Skin 04".
						TrackEvent("Select", aItemID.ToString("Skin 00"), 1);
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				public static void TrackStartOnlineMatch(string aAccess)
				{
					try
					{
						// The caller's access string becomes the label of the Start action.
						TrackEvent("Start", aAccess);
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				// Internal Methods
				
				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Multiplayer", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}

			public static class PointOfSale
			{
				public static void TrackRequest(string aItemID)
				{
					// Every point-of-sale outcome goes through TrackRecoveryResult. It turns the
					// outcome word into the action and the item ID into the label, and always
					// sends value 1.
					TrackRecoveryResult("Agree", aItemID);
				}
				
				public static void TrackCancel(string aItemID)
				{
					TrackRecoveryResult("Cancel", aItemID);
				}
				
				public static void TrackRequestDeclined(string aItemID)
				{
					TrackRecoveryResult("Decline", aItemID);
				}
				
				public static void TrackError(string aItemID)
				{
					TrackRecoveryResult("Fail", aItemID);
				}
				
				public static void TrackRestore(string aResult)
				{
					// Here the restore result, not an item ID, becomes the label.
					TrackRecoveryResult("Restore", aResult);
				}
				
				public static void TrackSuccess(string aItemID)
				{
					TrackRecoveryResult("Success", aItemID);
				}
				
				private static void TrackRecoveryResult(string aResult, string aLabel)
				{
					try
					{
						// TrackEvent below has no try block, so Point of Sale failures are caught
						// here.
						TrackEvent(aResult, aLabel, 1);
					}
					catch (Exception aException)
					{
						TrackDalvitroException(aException);
					}
				}

				private static void TrackEvent(string aAction, string aLabel, uint? aValue = null)
				{
					SendEvent("Point of Sale", aAction, aLabel, aValue);
				}
			}
			
			public static class Event
			{
				public static void TrackGameCompleted(int aRank)
				{
					try
					{
						string reason;
						int time;
					
						// Rank 1 gives label "1st" with timing 3, rank 2 gives "2nd" with 2, and
						// rank 3 gives "3rd" with 1. Any other rank takes the fallback label with
						// timing 0, but the event value is still the rank itself; for example,
						// rank 5 sends value 5 after adding sample "0".
						if (aRank == 1)
						{
							reason = "1st";
							time = 3;
						}
						else if (aRank == 2)
						{
							reason = "2nd";
							time = 2;
						}
						else if (aRank == 3)
						{
							reason = "3rd";
							time = 1;
						}
						else
						{
							reason = " other";
							time = 0;
						}

						// The placement sample is added before the Complete event is sent, and the
						// OHB is disposed after it.
						using (Timings.Placement(time))
						{
							TrackEvent("Complete", reason, (uint) aRank);
						}
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}

				public static void TrackMatchWins(HZC aSize)
				{
					// HZC.BB, CB and DB pick Gold, Silver and Bronze. HZC.AB sends nothing. Any
					// other value still sends a Win event, with the empty label set here.
					string size = string.Empty;
					
					if (aSize == HZC.BB)
					{
						size = "Gold";
					}
					else if (aSize == HZC.CB)
					{
						size = "Silver";
					}
					else if (aSize == HZC.DB)
					{
						size = "Bronze";
					}
					
					if (aSize != HZC.AB)
					{
						TrackEvent("Win", size, 1);
					}
				}

				public static void TrackMatchQuit()
				{
					// Each match-control event below sends value 1. The Request events carry the
					// requested operation as their label.
					TrackEvent("Quit", "", 1);
				}

				public static void TrackMatchRequestQuit()
				{
					TrackEvent("Request", "Quit", 1);
				}

				public static void TrackMatchRecover()
				{
					TrackEvent("Recover", "", 1);
				}

				public static void TrackMatchRestart()
				{
					TrackEvent("Restart", "", 1);
				}

				public static void TrackMatchRequestRestart()
				{
					TrackEvent("Request", "Restart", 1);
				}

				public static void TrackMatchStart()
				{
					TrackEvent("Start", "", 1);
				}

				// Internal Methods
				
				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Event", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}

			public static class Operations
			{
				public static void TrackAppInitialized()
				{
					// Operations events carry only an action, with an empty label and no value.
					TrackEvent("Initial Run");
				}

				public static void TrackAppLaunched()
				{
					TrackEvent("Launch");
				}

				public static void TrackSystemUnsupported()
				{
					TrackEvent("Unsupported");
				}

				// Internal Methods

				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Operations", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
			
			public static class Promo
			{
				public static void TrackClickBannerPromo(int aProgress)
				{
					// Each click sends two events: first a generic Click with the ad kind as
					// label, then a detailed one whose label formats the number, for example
					// progress 3 gives "Banner 03".
					TrackAction("Click", "Banner Internal", 1);
					TrackAction("Click Banner Internal", aProgress.ToString("Banner 00"), 1);
				}

				public static void TrackClickInterstitialInternal(int aScreen)
				{
					TrackAction("Click", "Interstitial Internal", 1);
					// Screen 12 gives the detailed label "Interstitial 12".
					TrackAction("Click Interstitial Internal", aScreen.ToString("Interstitial 00"), 1);
				}

				private static void TrackAction(string aAction, string aLabel, uint? aValue = null)
				{
					try
					{
						// Promo events go out under the "Adverts" category.
						SendEvent("Adverts", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
						
			public static class RateUs
			{
				public static void TrackWriteEmail(string aAction)
				{
					// The caller's text becomes the label, under an action that names the user's
					// choice.
					TrackAction("Email", aAction);
				}

				public static void TrackWriteReview(string aAction)
				{
					TrackAction("Rate", aAction);
				}
				
				public static void TrackLater(string aAction)
				{
					TrackAction("Later", aAction);
				}
				
				public static void TrackNever()
				{
					// Never has no text from the caller, so its label is empty.
					TrackAction("Never", "");
				}

				private static void TrackAction(string aAction, string aLabel, uint? aValue = null)
				{
					try
					{
						SendEvent("Rate Us", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
			
			public static class SingleMatch
			{
				public static void TrackMatchComplete(string aMatchType, ZID aMatchScore)
				{
					try
					{
						// Averages, across the score intervals, the per-interval difference
						// between the two players' entries divided by aMatchScore.IB. For example,
						// FB entries [3, 5], GB entries [1, 1] and IB = 2 give terms 1 and 2, so
						// the average is 1.5.
						float averageFlightTime = 0;
						float averageFlightCount = 0;

						// The loop count comes from FB's array alone. GB's array is indexed with
						// the same i, so if it is shorter, the IndexOutOfRangeException lands in
						// the catch below.
						int[] scoreIntervals = aMatchScore.FB.DB.HB;

						for (int i = 0; i < scoreIntervals.Length; i++)
						{
							int player1Score = aMatchScore.FB.DB.HB[i];
							int player2Score = aMatchScore.GB.DB.HB[i];
						
							averageFlightTime += (player1Score - player2Score)/(float)aMatchScore.IB;
							averageFlightCount++;
						}

						// With no intervals this is 0f / 0f, which gives NaN instead of throwing,
						// and FlightTimeAdvantage receives that NaN.
						averageFlightTime /= averageFlightCount;

						// The advantage goes only into the timing sample. The Complete event
						// itself carries the match type and value 1.
						using (Timings.FlightTimeAdvantage(averageFlightTime))
						{
							TrackEvent("Complete", aMatchType, 1);
						}
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
				
				public static void TrackQuickTipsSkip(uint aDuration)
				{
					// The duration, not a count, becomes the event value; TrackTipsRequested does
					// the same.
					TrackEvent("Skip", "Fly By", aDuration);
				}
				
				public static void TrackMatchLost(string aMatchType, int aUserFlights, int aAgentFlights)
				{
					try
					{
						// The value is the agent's flights minus the user's, so user 4 and agent 7
						// give 3.
						TrackEvent("Lose", aMatchType, FarthestReach(aUserFlights, aAgentFlights));
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
				
				public static void TrackMatchWon(string aMatchType, int aUserFlights, int aAgentFlights)
				{
					try
					{
						// The value is the user's flights minus the agent's, so user 9 and agent 6
						// give 3.
						TrackEvent("Win", aMatchType, UserAdvantage(aUserFlights, aAgentFlights));
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}

				public static void TrackTipsRequested(uint aDuration)
				{
					TrackEvent("Request", "Quick Tips", aDuration);
				}

				public static void TrackMatchReplayPoint()
				{
					TrackEvent("Replay Point", "", 1);
				}
				
				public static void TrackMatchStart(string aMatchType)
				{
					TrackEvent("Start", aMatchType, 1);
				}
				
				public static void TrackSuddenDeath()
				{
					TrackEvent("Sudden Death", "", 1);
				}
				
				public static void TrackTieBreak()
				{
					TrackEvent("Tie Break", "", 1);
				}

				private static uint FarthestReach(int aUserFlights, int aAgentFlights)
				{
					return (uint) (aAgentFlights - aUserFlights);
				}
				
				private static uint UserAdvantage(int aUserFlights, int aAgentFlights)
				{
					return (uint) (aUserFlights - aAgentFlights);
				}

				// Internal Methods
				
				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						// Every single-match event uses the "Match" category.
						SendEvent("Match", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}

			public static class UserProfile
			{
				public static void TrackAmbianceLevelUpdated(float aLevel)
				{
					// Slider values are multiplied by 10 and truncated toward zero by the uint
					// cast, so 0.75 gives 7.
					TrackAction("Update", "Ambient", (uint) (aLevel * 10));
				}
				
				public static void TrackBallPhysicsUpdated(float aWeight)
				{
					TrackAction("Update", "Ball", (uint) (aWeight * 10));
				}
				
				public static void TrackGripSelected(GOB aGrip)
				{
					// GOB.AB maps to Western, and every other grip value maps to Penhold.
					string grip = aGrip == GOB.AB ? "Western" : "Penhold";
					TrackAction("Update", "Grip - " + grip, 1);
				}
				
				public static void TrackMusicLevelUpdated(float aLevel)
				{
					TrackAction("Update", "Music", (uint) (aLevel * 10));
				}
				
				public static void TrackNameUpdated(uint aLength)
				{
					// The name's length, not the name itself, is sent as the value.
					TrackAction("Update", "Name", aLength);
				}

				public static void TrackOffsetUpdated(float aOffset)
				{
					try
					{
						// When GK.NB(aOffset, 0) returns 0, the Neutral label is sent with value
						// 0. Otherwise negative offsets take the Left label and the rest take
						// Right, each scaled by 10 and truncated, so 0.5 gives Right with value 5.
						if (GK.NB(aOffset, 0) == 0f)
						{
							TrackAction("Update", "Offset - Neutral", 0);
						}
						else if (aOffset < 0)
						{
							TrackAction("Update", "Offset - Left", (uint) (GK.Abs(aOffset) * 10));
						}
						else
						{
							TrackAction("Update", "Offset - Right", (uint) (aOffset * 10));
						}
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
				
				public static void TrackOpacityUpdated(float aOpacity)
				{
					TrackAction("Update", "Opacity", (uint) (aOpacity * 10));
				}
				
				public static void TrackTouchSelected(FOB aType)
				{
					// FOB.AB maps to Absolute, and every other touch type maps to Relative.
					string type = aType == FOB.AB ? "Absolute" : "Relative";
					TrackAction("Update", "Touch - " + type, 1);
				}
				
				// Internal Methods
				
				private static void TrackAction(string aAction, string aLabel = null, uint? aValue = null)
				{
					try
					{
						// Unlike most categories, this one's default label is null rather than
						// empty.
						SendEvent("Profile", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
			
			public static class UserSecurity
			{
				/// <summary>
				/// These are the labels for security events. Each is shared by a Fail and a Missing
				/// event, except the device ID label, which is used only with Invalid.
				/// </summary>
				private static string Hash_CareerStatus = "Career Status Hash";
				private static string Hash_CloudStorage = "Cloud Storage Hash";
				private static string Hash_GameState_DeviceID = "Game State Device ID";
				private static string Hash_GameState = "Game State Hash";
				private static string Hash_LocalStorage = "Local Storage Hash";
				
				public static void TrackCarrerHashFailed()
				{
					TrackUserSecurityEvent("Fail", Hash_CareerStatus);
				}
				
				public static void TrackCareerHashMissingEncrypted(uint aSize)
				{
					// Missing events pass the stored size as their value; Fail and Invalid events
					// send no value.
					TrackUserSecurityEvent("Missing", Hash_CareerStatus, aSize);
				}

				public static void TrackCloudHashFailed()
				{
					TrackUserSecurityEvent("Fail", Hash_CloudStorage);
				}

				public static void TrackCloudHashMissingEncrypted(uint aSize)
				{
					TrackUserSecurityEvent("Missing", Hash_CloudStorage, aSize);
				}
				
				public static void TrackDeviceIDHashFailed()
				{
					TrackUserSecurityEvent("Invalid", Hash_GameState_DeviceID);
				}
				
				public static void TrackGameStateHashFailed()
				{
					TrackUserSecurityEvent("Fail", Hash_GameState);
				}

				public static void TrackGameStateHashMissingEncrypted(uint aSize)
				{
					TrackUserSecurityEvent("Missing", Hash_GameState, aSize);
				}

				public static void TrackLocalHashFailed()
				{
					TrackUserSecurityEvent("Fail", Hash_LocalStorage);
				}
				
				public static void TrackLocalHashMissingEncrypted(uint aSize)
				{
					TrackUserSecurityEvent("Missing", Hash_LocalStorage, aSize);
				}
				
				private static void TrackUserSecurityEvent(string aAction, string aLabel, uint? aValue = null)
				{
					try
					{
						SendEvent("Security", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
			
			public static class QuickGame
			{
				// Internal Methods

				private static void TrackEvent(string aAction, string aLabel = null, uint? aValue = null)
				{
					// This method is private, but the nested Configure class can still call it
					// because C# lets nested types reach their enclosing type's private members;
					// Configure is its only caller.
					try
					{
						SendEvent("Quick Game", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}

				public static class Configure
				{
					public static void TrackBestOfX(int aBestOf)
					{
						// The label contains the option number and the value repeats it, so best
						// of 5 is sent with value 5.
						TrackAction(JK.Format("Best Of {0}", aBestOf), (uint) aBestOf);
					}

					public static void TrackSpeedX(int aSpeed)
					{
						TrackAction(JK.Format("Speed {0:00}", aSpeed), (uint) aSpeed);
					}
				
					// Internal Methods
					private static void TrackAction(string aLabel, uint? aValue = null)
					{
						try
						{
							// Every Configure event uses the Configure action under the Quick Game
							// category.
							QuickGame.TrackEvent("Configure", aLabel, aValue);
						}
						catch (Exception aException)
						{
							RGB.TrackDalvitroException(aException);
						}
					}
				}
			}

			public static class CareerEvents
			{
				public static void TrackReputationEarned(int aEarned)
				{
					// The earned amount is cast to uint and sent as the value.
					TrackEvent("Update", "Reputation", (uint) aEarned);
				}

				private static void TrackEvent(string aAction, string aLabel = "", uint? aValue = null)
				{
					try
					{
						SendEvent("Career", aAction, aLabel, aValue);
					}
					catch (Exception aException)
					{
						RGB.TrackDalvitroException(aException);
					}
				}
			}
		}

		public static class Timings
		{
			public static OHB Placement(int aPlacement)
			{
				// Each timing method pairs one NHB member with a sample string made from its
				// argument. It then returns an OHB built on that same member, for the caller's
				// using block.
				Manager.AddTimingSample(NHB.AB, aPlacement.ToString());
				
				return new OHB(NHB.AB);
			}

			public static OHB FlightTimeAdvantage(float aAdvantage)
			{
				// float.ToString uses the current culture, so 1.5 may be sampled as "1.5" or
				// "1,5".
				Manager.AddTimingSample(NHB.BB, aAdvantage.ToString());
				
				return new OHB(NHB.BB);
			}

			public static OHB BatUnlocked(int aItemID)
			{
				Manager.AddTimingSample(NHB.DB, aItemID.ToString());
				
				return new OHB(NHB.DB);
			}

			public static OHB EventUnlocked(int aItemID)
			{
				Manager.AddTimingSample(NHB.CB, aItemID.ToString());
				
				return new OHB(NHB.CB);
			}
			
			public static OHB TrophyUnlocked(int aItemID)
			{
				Manager.AddTimingSample(NHB.EB, aItemID.ToString());
				
				return new OHB(NHB.EB);
			}

			public static void Send(NHB aTiming)
			{
				// Forwards directly, without adding a sample first.
				Manager.SendTiming(aTiming);
			}
		}

		public static class View
		{
			public static AHB Arcade(int aFlightCount)
			{
				// The count is padded to two digits, so 5 is stored as "05".
				Manager.AddCustomDimension(LHB.HB,  aFlightCount.ToString("00"));
				
				return new AHB(LHB.HB);
			}
			
			public static AHB GameCenter(YYB aType)
			{
				// Any YYB value other than the three mapped members is sent as "Unknown".
				string type = "Unknown";
				
				if (aType == YYB.AB)
				{
					type = "Club";
				}
				else if (aType == YYB.BB)
				{
					type = "National";
				}
				else if (aType == YYB.CB)
				{
					type = "International";
				}
				
				Manager.AddCustomDimension(LHB.IB, type);
				
				return new AHB(LHB.IB);
			}

			public static void GoogleUserID(string aID)
			{
				// Unlike most setters here, this one returns no AHB.
				Manager.AddCustomDimension(LHB.CB, aID);
			}

			public static void FirebaseID(string aID)
			{
				Manager.AddCustomDimension(LHB.DB, aID);
			}
			
			public static void Section(string aSection)
			{
				// TrackScreen calls this before recording the screens that have a section.
				Manager.AddCustomDimension(LHB.EB, aSection);
			}
			
			public static AHB RegisteredUserID(string aSHA1Hash)
			{
				// The argument is stored exactly as given; nothing here computes a hash.
				Manager.AddCustomDimension(LHB.FB, aSHA1Hash);
				
				return new AHB(LHB.FB);
			}

			public static AHB SessionID(string aSessionHash)
			{
				Manager.AddCustomDimension(LHB.JB, aSessionHash);
				
				return new AHB(LHB.JB);
			}

			public static void SkillTier()
			{
				Manager.AddCustomDimension(LHB.LB, "Yes");
			}
			
			public static void SkillTierClear()
			{
				// Clears the skill tier by writing an empty string to the same dimension, not by
				// calling RemoveCustomDimension as Clear does.
				Manager.AddCustomDimension(LHB.LB, string.Empty);
			}
		
			public static AHB Tutorial(string aTutorial)
			{
				Manager.AddCustomDimension(LHB.GB, aTutorial);
				
				return new AHB(LHB.GB);
			}

			public static AHB TutorialsCompleted(int aCompleted)
			{
				Manager.AddCustomDimension(LHB.KB,  aCompleted.ToString("00"));
				
				return new AHB(LHB.KB);
			}

			public static AHB GameType(MHB aMode)
			{
				string type;
				
				switch (aMode)
				{
					// MHB.AB shares the default branch, so it and any unlisted mode send an empty
					// string.
					case MHB.AB:
					default:
						type = "";
						break;

					case MHB.BB:
						type = "Single Player";
						break;
				
					case MHB.DB:
						type = "Online";
						break;
				
					case MHB.CB:
						type = "Local WiFi";
						break;
				}
				
				Manager.AddCustomDimension(LHB.MB, type);
				
				return new AHB(LHB.MB);
			}

			public static void UpgradeToPremium()
			{
				Manager.AddCustomDimension(LHB.BB, "Premium");
			}

			public static void Clear(LHB aDimension)
			{
				// Removes the dimension through Manager, where the setters above only write new
				// values.
				Manager.RemoveCustomDimension(aDimension);
			}
		}
	}
}
