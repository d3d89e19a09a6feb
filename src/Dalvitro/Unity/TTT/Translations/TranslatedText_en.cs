/*
 * Supplies the game's English interface text through the IText contract. Each key is a read-only
 * property whose getter returns a fixed string literal, with no fields, state or lookups. Reading
 * properties in any order gives the same results, and each read of one property returns the same
 * interned string instance. Some values are composite format strings with numbered placeholders
 * meant for string.Format. Several carry CRLF pairs that split one value into lines. A few keep
 * trailing spaces, doubled spaces, quote marks or escaped braces, all of which are part of the
 * returned value.
 */
using System;

namespace Dalvitro.Unity.TTT.Translations
{
	/// <summary>
	/// The class declares IText, so the compiler requires a public member here that matches each
	/// IText member by name and type. Adding a key to the interface without a matching property
	/// here stops the build, and renaming a property here breaks that match. The properties are
	/// instance members, so a caller needs an instance, but the class holds no data and every
	/// instance returns identical text.
	/// </summary>
	public class TranslatedText_en : IText
	{
		/// <summary>
		/// A C# identifier cannot start with a digit, and continue is a C# keyword, so this key and
		/// _continue carry a leading underscore. The underscore belongs only to the property name
		/// and never appears in the returned text.
		/// </summary>
		public string _1st_Place
		{
			get { return "1st Place"; }
		}
		public string _continue
		{
			get { return "continue"; }
		}
		public string arcade
		{
			get { return "arcade"; }
		}
		/// <summary>
		/// One placeholder sits inside literal single quotes. For example, string.Format(text,
		/// "Skittles") gives "Unlock 'Skittles' in Career Mode. Get busy!". Single quotes need no
		/// escaping in a composite format string, unlike braces.
		/// </summary>
		public string ArcadeLockedEventDetails_Body
		{
			get { return "Unlock '{0}' in Career Mode. Get busy!"; }
		}
		public string ArcadeLockedEventDetails_Locked
		{
			get { return "locked"; }
		}
		/// <summary>
		/// ArcadeQuitLegacyDialog_Body and CareerEventRestartLegacyDialog_Body differ only in their
		/// opening clause. They are separate literals, so editing one leaves the other unchanged.
		/// </summary>
		public string ArcadeQuitLegacyDialog_Body
		{
			get { return "If you quit now, you'll lose your progress in this event."; }
		}
		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
		{
			get { return "Congratulations, you've unlocked all the minigames!"; }
		}
		/// <summary>
		/// The lone capital R is plain text here, not a placeholder. ReputationExplained_Body
		/// equates R with Reputation, and the career countdown keys attach the same letter directly
		/// after a formatted number.
		/// </summary>
		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
		{
			get { return "Earn R in Career to unlock all the minigames."; }
		}
		/// <summary>
		/// The nine Arena_ keys include Arena_Random, which is a selection choice rather than a
		/// venue name. Code that lists these keys as places has to treat that entry separately.
		/// </summary>
		public string Arena_ArtsCentre
		{
			get { return "Arts Centre"; }
		}
		public string Arena_ChurchHall
		{
			get { return "Church Hall"; }
		}
		public string Arena_DanceStudio
		{
			get { return "Dance Studio"; }
		}
		public string Arena_Garage
		{
			get { return "Garage"; }
		}
		public string Arena_Nightclub
		{
			get { return "Nightclub"; }
		}
		public string Arena_Random
		{
			get { return "Random"; }
		}
		public string Arena_SportsComplex
		{
			get { return "Sports Complex"; }
		}
		public string Arena_TableTennisClub
		{
			get { return "Table Tennis Club"; }
		}
		public string Arena_VillageHall
		{
			get { return "Village Hall"; }
		}
		public string armed_with
		{
			get { return "armed with"; }
		}
		/// <summary>
		/// The three channel labels come back in capitals, while AudioSheet_Title and the ticker
		/// use lowercase or sentence case. The getters return the literals untouched, so any case
		/// change for display happens in whatever code shows them.
		/// </summary>
		public string AudioSheet_Ambient
		{
			get { return "AMBIENT"; }
		}
		public string AudioSheet_Ball
		{
			get { return "BALL"; }
		}
		public string AudioSheet_Music
		{
			get { return "MUSIC"; }
		}
		public string AudioSheet_Ticker
		{
			get { return "Make your game sound the way you want."; }
		}
		public string AudioSheet_Title
		{
			get { return "audio"; }
		}
		/// <summary>
		/// The BatData_Description keys run from 000 to 008 without gaps, giving nine entries. That
		/// matches the count stated in QuickTips_5, but nothing in code ties the two together.
		/// Adding a bat means adding a description key here, and possibly to IText, and editing
		/// that tip's text by hand.
		/// </summary>
		public string BatData_Description_000
		{
			get { return "wow! where did you dig up that old fossil!? ...you're going to need a better bat!"; }
		}
		public string BatData_Description_001
		{
			get { return "the Rapid 5 is a basic 3-ply blade with low-spin rubbers but plenty of control."; }
		}
		public string BatData_Description_002
		{
			get { return "the Attack 60 has a 3-ply blade with faster rubbers promoting aggressive play."; }
		}
		public string BatData_Description_003
		{
			get { return "step your game up a notch with a 5-ply blade and more advanced rubbers."; }
		}
		public string BatData_Description_004
		{
			get { return "pretty slick - it's a 5-ply high-spin bat, with moderate speed and control."; }
		}
		public string BatData_Description_005
		{
			get { return "watch that ball zing!! 5-ply, it's an attacker's dream but at the expense of spin."; }
		}
		public string BatData_Description_006
		{
			get { return "a professional 7-ply blade, with super spinny rubbers to outsmart your opponents."; }
		}
		public string BatData_Description_007
		{
			get { return "a full power 7-ply bat and it really shows - this thing is quick... smash it!!!"; }
		}
		public string BatData_Description_008
		{
			// Two spaces appear before "Nice!". The literal is returned exactly, spacing included.
			get { return "the 'bat that got the cream'. 7-ply, top speed, high spin, and good control.  Nice!"; }
		}
		public string BatSelector_ItemLocked
		{
			get { return "item locked"; }
		}
		public string BatSelector_Spin
		{
			get { return "spin:"; }
		}
		public string BatSelector_Ticker
		{
			get { return "Select from the available bats."; }
		}
		public string BatSkinData_NoSkin
		{
			get { return "No skin"; }
		}
		public string BatSkinSelector_BuyNow
		{
			get { return "buy now"; }
		}
		/// <summary>
		/// The value contains "\r\n", a carriage return plus line feed. A label that honours
		/// newlines therefore shows "Earn P in multiplayer for chances to win." and "Or get it
		/// now!" on separate lines. The NoBuyOption key below is the first line alone.
		/// </summary>
		public string BatSkinSelector_SkinLockedBody
		{
			get { return "Earn P in multiplayer for chances to win.\r\nOr get it now!"; }
		}
		public string BatSkinSelector_SkinLockedNoBuyOptionBody
		{
			get { return "Earn P in multiplayer for chances to win."; }
		}
		public string BatSkinSelector_SkinLockedTitle
		{
			get { return "Skin Locked"; }
		}
		/// <summary>
		/// The placeholder sits before the line break. With "Player1", the value of Default_Name,
		/// the first line reads "Classy choice Player1." and the second line is fixed text.
		/// </summary>
		public string BatSkinSelector_SkinPurchasedBody
		{
			get { return "Classy choice {0}.\r\nThis skin is now part of your collection. Enjoy!"; }
		}
		/// <summary>
		/// "{0}P" joins the number directly to the unit letter, so string.Format(text, 250) gives
		/// "Only 250P required to win a skin in the Lucky Dip!". No format specifier is given, so
		/// 1500 prints as "1500P" without the group separator that the "{0:n0}" keys produce.
		/// </summary>
		public string BatSkinSelector_Ticker
		{
			get { return "Only {0}P required to win a skin in the Lucky Dip!"; }
		}
		public string BatSkinSelector_TickerInTab
		{
			get { return "Earn Prestige in multiplayer to win more skins!"; }
		}
		/// <summary>
		/// Takes one argument. For example, string.Format(text, 3) gives "best of 3", and
		/// string.Format(text, "three") gives "best of three", because a plain {0} accepts any
		/// object through ToString.
		/// </summary>
		public string best_of_PH
		{
			get { return "best of {0}"; }
		}
		/// <summary>
		/// The three Binder_ captions are lowercase single words. The PlayerCards level keys return
		/// capitalised versions of the same words as separate literals.
		/// </summary>
		public string Binder_Club
		{
			get { return "club"; }
		}
		public string Binder_International
		{
			get { return "international"; }
		}
		public string Binder_National
		{
			get { return "national"; }
		}
		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
		{
			get { return "Get more by winning Achievements in Career."; }
		}
		public string BoostUnavailableDialogController_ItsAllGone
		{
			get { return "It's all gone!"; }
		}
		/// <summary>
		/// Six of the seven CareerController tickers need one argument for {0}, placed either first
		/// or mid-sentence. WinGoldInEventsTicker has no placeholder, so an argument passed to it
		/// through string.Format is ignored, since extra arguments are allowed.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker
		{
			get { return "Well done {0}! Your Career is complete!"; }
		}
		public string CareerController_ChampionshipsTicker
		{
			get { return "{0}, go for the World Championships!"; }
		}
		public string CareerController_InternationalSuperstarTicker
		{
			get { return "{0}, you're an International superstar!"; }
		}
		public string CareerController_NationalStarTicker
		{
			get { return "{0}, you're a National star. Keep going!"; }
		}
		public string CareerController_OpenTheClubBinderTicker
		{
			get { return "{0}, open the Club binder to start. Good luck!"; }
		}
		public string CareerController_ProgressYourClubCareerTicker
		{
			get { return "{0}, progress your Club career. Get busy!"; }
		}
		public string CareerController_WinGoldInEventsTicker
		{
			get { return "Amazing! Now can you win Gold in all your events?"; }
		}
		/// <summary>
		/// Each medal or result line is a separate literal. The finishing place is written into the
		/// text rather than supplied through a placeholder, so each outcome needs its own key.
		/// </summary>
		public string CareerEventInGame_BigWinner
		{
			get { return "Big Winner!"; }
		}
		public string CareerEventInGame_BronzeMedalist
		{
			get { return "Bronze Medalist"; }
		}
		public string CareerEventInGame_Defeated
		{
			get { return "Defeated"; }
		}
		public string CareerEventInGame_FinishHim
		{
			get { return "finish him!"; }
		}
		public string CareerEventInGame_GoldMedalist
		{
			get { return "Gold Medalist"; }
		}
		public string CareerEventInGame_HitSelectToSetAPersonalBest
		{
			get { return "Hit select to set a Personal Best!"; }
		}
		public string CareerEventInGame_OutOfMedals
		{
			get { return "Out Of The Medals"; }
		}
		public string CareerEventInGame_SilverMedalist
		{
			get { return "Silver Medalist"; }
		}
		/// <summary>
		/// N0 formats the argument as a number with group separators and no decimals, using the
		/// current culture unless a format provider is passed. Under an English culture, 12345
		/// becomes "Your Personal Best is 12,345.". A string argument ignores the specifier and is
		/// inserted as is.
		/// </summary>
		public string CareerEventInGame_YourPersonalBestIs
		{
			get { return "Your Personal Best is {0:N0}."; }
		}
		public string CareerEventRestartLegacyDialog_Body
		{
			get { return "If you restart, you'll lose your progress in this event."; }
		}
		public string CareerEventsSquares_MyBad
		{
			get { return "my bad!"; }
		}
		/// <summary>
		/// The CRLF splits the caption into "winner" and "bonus" on two lines wherever newlines are
		/// honoured.
		/// </summary>
		public string CareerEventsSquares_WinnerBonus
		{
			get { return "winner\r\nbonus"; }
		}
		public string CareerLevelController_TapAnyEventToEnter
		{
			get { return "Tap the event to enter. Good luck!"; }
		}
		public string CareerLevelController_YouDidIt
		{
			get { return "You did it! You unlocked every event. Nice work!"; }
		}
		/// <summary>
		/// Lowercase n0 is the same numeric specifier as N0, so 2500 under an English culture gives
		/// "You're so close! Your next event unlocks in 2,500R.". YourNextEventUnlocks below
		/// formats its argument the same way.
		/// </summary>
		public string CareerLevelController_YoureSoClose
		{
			get { return "You're so close! Your next event unlocks in {0:n0}R."; }
		}
		public string CareerLevelController_YourNextEventUnlocks
		{
			get { return "Your next event unlocks in {0:n0}R. Keep going!"; }
		}
		/// <summary>
		/// Most CareerProgress labels end with a colon and no trailing space, so any gap before a
		/// value comes from layout rather than the text. The career progress heading, Faults and
		/// Perfect! have no colon.
		/// </summary>
		public string CareerProgress_AchievementBonus
		{
			get { return "Achievement Bonus:"; }
		}
		public string CareerProgress_BackToBackBonus
		{
			get { return "Back-to-back Bonus:"; }
		}
		public string CareerProgress_BallsHitBonus
		{
			get { return "Balls Hit Bonus:"; }
		}
		public string CareerProgress_CareerProgress
		{
			get { return "career progress"; }
		}
		public string CareerProgress_EventFinish
		{
			get { return "Event Finish:"; }
		}
		public string CareerProgress_Faults
		{
			get { return "Faults"; }
		}
		public string CareerProgress_LongestRallyBonus
		{
			get { return "Longest Rally Bonus:"; }
		}
		/// <summary>
		/// The property name has NoFault while the text says "No Faults Bonus:". Callers bind to
		/// the name through IText, so renaming the property means renaming the interface member
		/// too.
		/// </summary>
		public string CareerProgress_NoFaultBonus
		{
			get { return "No Faults Bonus:"; }
		}
		public string CareerProgress_Perfect
		{
			get { return "Perfect!"; }
		}
		public string CareerProgress_ReputationEarned
		{
			get { return "Reputation Earned:"; }
		}
		public string CareerProgress_ReturnsBonus
		{
			get { return "Returns Bonus:"; }
		}
		public string CareerProgress_TotalReputation
		{
			get { return "Total Reputation:"; }
		}
		/// <summary>
		/// Shares its opening clause with ArcadeQuitLegacyDialog_Body and adds the loss of
		/// Reputation. The two texts are independent literals.
		/// </summary>
		public string CareerQuitLegacyDialog_Body
		{
			get { return "If you quit now, you'll lose your progress in this event and not earn any Reputation."; }
		}
		/// <summary>
		/// States that only the current match restarts, in contrast to
		/// CareerEventRestartLegacyDialog_Body, which speaks of losing progress in the whole event.
		/// </summary>
		public string CareerTournamentRestartLegacyDialog_Body
		{
			get { return "You'll restart this match, not the whole tournament."; }
		}
		/// <summary>
		/// The Common_ captions are mostly short lowercase button words. Placement texts such as
		/// the ordinals and the finalist labels are capitalised.
		/// </summary>
		public string Common_Back
		{
			get { return "back"; }
		}
		public string Common_Cancel
		{
			get { return "cancel"; }
		}
		public string Common_Demo
		{
			get { return "demo"; }
		}
		public string Common_Feedback
		{
			get { return "feedback"; }
		}
		/// <summary>
		/// Common_First through Common_Sixth return bare ordinals, and the matching place keys add
		/// " Place". The first-place text with the word Place comes from the separate _1st_Place
		/// key rather than a Common_ key.
		/// </summary>
		public string Common_Fifth
		{
			get { return "5th"; }
		}
		public string Common_FifthPlace
		{
			get { return "5th Place"; }
		}
		public string Common_Finalist
		{
			get { return "Finalist"; }
		}
		public string Common_First
		{
			get { return "1st"; }
		}
		public string Common_ForthPlace
		{
			get { return "4th Place"; }
		}
		public string Common_Forum
		{
			get { return "forum"; }
		}
		public string Common_Fourth
		{
			get { return "4th"; }
		}
		/// <summary>
		/// The ellipsis is three full stops, not a single ellipsis character, so it counts as three
		/// characters when measured.
		/// </summary>
		public string Common_Loading
		{
			get { return "loading..."; }
		}
		public string Common_Ok
		{
			get { return "ok"; }
		}
		public string Common_QuarterFinalist
		{
			get { return "Quarter-finalist"; }
		}
		public string Common_Resume
		{
			get { return "resume"; }
		}
		public string Common_Second
		{
			get { return "2nd"; }
		}
		public string Common_SecondPlace
		{
			get { return "2nd Place"; }
		}
		/// <summary>
		/// The key name and the value differ: this returns "play", the same text as the play key.
		/// The two are independent literals, and changing one leaves the other unchanged.
		/// </summary>
		public string Common_Select
		{
			get { return "play"; }
		}
		public string Common_SemiFinalist
		{
			get { return "Semi-finalist"; }
		}
		public string Common_Sixth
		{
			get { return "6th"; }
		}
		public string Common_SixthPlace
		{
			get { return "6th Place"; }
		}
		public string Common_Third
		{
			get { return "3rd"; }
		}
		public string Common_ThirdPlace
		{
			get { return "3rd Place"; }
		}
		public string Common_Try
		{
			get { return "try"; }
		}
		public string Common_UpdateNow
		{
			get { return "update now"; }
		}
		public string Common_Waiting
		{
			get { return "waiting"; }
		}
		/// <summary>
		/// control_CN, skill_CN, speed_CN and stamina_CN, together with BatSelector_Spin, are
		/// lowercase stat labels that each end in a colon. A value placed after them needs its own
		/// spacing.
		/// </summary>
		public string control_CN
		{
			get { return "control:"; }
		}
		/// <summary>
		/// Each ControlsSheet setting has a Title key and a Body key. Grip and Touch also supply
		/// two option captions each, penhold and western for Grip and absolute and relative for
		/// Touch. Offset and Opacity have only a title and body.
		/// </summary>
		public string ControlsSheet_GripBody
		{
			get { return "How you'd like to hold the bat."; }
		}
		public string ControlsSheet_GripPenhold
		{
			get { return "penhold"; }
		}
		public string ControlsSheet_GripTitle
		{
			get { return "Grip"; }
		}
		public string ControlsSheet_GripWestern
		{
			get { return "western"; }
		}
		public string ControlsSheet_OffsetBody
		{
			get { return "Where the bat rests under your finger."; }
		}
		public string ControlsSheet_OffsetTitle
		{
			get { return "Offset"; }
		}
		public string ControlsSheet_OpacityBody
		{
			get { return "The visibility of your bat."; }
		}
		public string ControlsSheet_OpacityTitle
		{
			get { return "Opacity"; }
		}
		public string ControlsSheet_Ticker
		{
			get { return "Adjust the bat controls."; }
		}
		public string ControlsSheet_Title
		{
			get { return "controls"; }
		}
		public string ControlsSheet_TouchAbsolute
		{
			get { return "absolute"; }
		}
		public string ControlsSheet_TouchBody
		{
			get { return "How the bat should follow your finger."; }
		}
		public string ControlsSheet_TouchRelative
		{
			get { return "relative"; }
		}
		public string ControlsSheet_TouchTitle
		{
			get { return "Touch"; }
		}
		/// <summary>
		/// The Country_ keys return display names only. A few entries, such as Country_Pirate and
		/// Country_TableTennis, are not nations, and England, Scotland and Wales sit beside United
		/// Kingdom as separate entries. Code that treats these keys as a list of states has to
		/// allow for that.
		/// </summary>
		public string Country_Argentina
		{
			get { return "Argentina"; }
		}
		public string Country_Australia
		{
			get { return "Australia"; }
		}
		public string Country_Austria
		{
			get { return "Austria"; }
		}
		public string Country_Azerbaijan
		{
			get { return "Azerbaijan"; }
		}
		public string Country_Belarus
		{
			get { return "Belarus"; }
		}
		public string Country_Belgium
		{
			get { return "Belgium"; }
		}
		public string Country_Brazil
		{
			get { return "Brazil"; }
		}
		public string Country_Bulgaria
		{
			get { return "Bulgaria"; }
		}
		public string Country_Canada
		{
			get { return "Canada"; }
		}
		public string Country_Chile
		{
			get { return "Chile"; }
		}
		public string Country_China
		{
			get { return "China"; }
		}
		public string Country_Colombia
		{
			get { return "Colombia"; }
		}
		public string Country_CostaRica
		{
			get { return "Costa Rica"; }
		}
		public string Country_Croatia
		{
			get { return "Croatia"; }
		}
		public string Country_Cyprus
		{
			get { return "Cyprus"; }
		}
		public string Country_CzechRepublic
		{
			get { return "Czech Republic"; }
		}
		public string Country_Denmark
		{
			get { return "Denmark"; }
		}
		public string Country_Ecuador
		{
			get { return "Ecuador"; }
		}
		public string Country_Egypt
		{
			get { return "Egypt"; }
		}
		public string Country_England
		{
			get { return "England"; }
		}
		public string Country_Estonia
		{
			get { return "Estonia"; }
		}
		public string Country_Finland
		{
			get { return "Finland"; }
		}
		public string Country_France
		{
			get { return "France"; }
		}
		public string Country_Germany
		{
			get { return "Germany"; }
		}
		public string Country_Greece
		{
			get { return "Greece"; }
		}
		public string Country_HongKong
		{
			get { return "Hong Kong"; }
		}
		public string Country_Hungary
		{
			get { return "Hungary"; }
		}
		public string Country_Iceland
		{
			get { return "Iceland"; }
		}
		public string Country_India
		{
			get { return "India"; }
		}
		public string Country_Indonesia
		{
			get { return "Indonesia"; }
		}
		public string Country_Ireland
		{
			get { return "Ireland"; }
		}
		public string Country_Israel
		{
			get { return "Israel"; }
		}
		public string Country_Italy
		{
			get { return "Italy"; }
		}
		public string Country_Japan
		{
			get { return "Japan"; }
		}
		public string Country_Kazakhstan
		{
			get { return "Kazakhstan"; }
		}
		public string Country_Kuwait
		{
			get { return "Kuwait"; }
		}
		public string Country_Latvia
		{
			get { return "Latvia"; }
		}
		public string Country_Lebanon
		{
			get { return "Lebanon"; }
		}
		public string Country_Lithuania
		{
			get { return "Lithuania"; }
		}
		public string Country_Luxembourg
		{
			get { return "Luxembourg"; }
		}
		public string Country_Malaysia
		{
			get { return "Malaysia"; }
		}
		public string Country_Malta
		{
			get { return "Malta"; }
		}
		public string Country_Mexico
		{
			get { return "Mexico"; }
		}
		public string Country_Netherlands
		{
			get { return "Netherlands"; }
		}
		public string Country_NewZealand
		{
			get { return "New Zealand"; }
		}
		public string Country_Norway
		{
			get { return "Norway"; }
		}
		public string Country_Pakistan
		{
			get { return "Pakistan"; }
		}
		public string Country_Paraguay
		{
			get { return "Paraguay"; }
		}
		public string Country_Peru
		{
			get { return "Peru"; }
		}
		public string Country_Philippines
		{
			get { return "Philippines"; }
		}
		public string Country_Pirate
		{
			get { return "Pirate"; }
		}
		public string Country_Poland
		{
			get { return "Poland"; }
		}
		public string Country_Portugal
		{
			get { return "Portugal"; }
		}
		public string Country_Qatar
		{
			get { return "Qatar"; }
		}
		public string Country_Romania
		{
			get { return "Romania"; }
		}
		public string Country_Russia
		{
			get { return "Russia"; }
		}
		public string Country_SaudiArabia
		{
			get { return "Saudi Arabia"; }
		}
		public string Country_Scotland
		{
			get { return "Scotland"; }
		}
		public string Country_Singapore
		{
			get { return "Singapore"; }
		}
		public string Country_Slovakia
		{
			get { return "Slovakia"; }
		}
		public string Country_Slovenia
		{
			get { return "Slovenia"; }
		}
		public string Country_SouthAfrica
		{
			get { return "South Africa"; }
		}
		public string Country_SouthKorea
		{
			get { return "South Korea"; }
		}
		public string Country_Spain
		{
			get { return "Spain"; }
		}
		public string Country_Sweden
		{
			get { return "Sweden"; }
		}
		public string Country_Switzerland
		{
			get { return "Switzerland"; }
		}
		public string Country_TableTennis
		{
			get { return "Table Tennis"; }
		}
		public string Country_Taiwan
		{
			get { return "Taiwan"; }
		}
		public string Country_Thailand
		{
			get { return "Thailand"; }
		}
		public string Country_Turkey
		{
			get { return "Turkey"; }
		}
		public string Country_Ukraine
		{
			get { return "Ukraine"; }
		}
		public string Country_UnitedArabEmirates
		{
			get { return "United Arab Emirates"; }
		}
		public string Country_UnitedKingdom
		{
			get { return "United Kingdom"; }
		}
		public string Country_UnitedNationsOfMiletix
		{
			get { return "United Nations of Miletix"; }
		}
		public string Country_UnitedStates
		{
			get { return "United States"; }
		}
		public string Country_Uruguay
		{
			get { return "Uruguay"; }
		}
		public string Country_Vietnam
		{
			get { return "Vietnam"; }
		}
		public string Country_Wales
		{
			get { return "Wales"; }
		}
		/// <summary>
		/// Returns "Player1" with no space between the word and the digit.
		/// </summary>
		public string Default_Name
		{
			get { return "Player1"; }
		}
		public string DisconnectConfirm_Body
		{
			get { return "Sure you want to disconnect and return to the Home screen?"; }
		}
		public string DisconnectConfirm_Title
		{
			get { return "Disconnect?"; }
		}
		/// <summary>
		/// The P1 text has no placeholder, while the P2 text needs one. For example,
		/// string.Format(text, "Player1") on the P2 value gives "Player1 disqualified!".
		/// </summary>
		public string DisqualificationSplash_P1Disqualification
		{
			get { return "You're outta here!"; }
		}
		public string DisqualificationSplash_P2Disqualification
		{
			get { return "{0} disqualified!"; }
		}
		/// <summary>
		/// Needs four arguments for {0} to {3}. string.Format with fewer than four throws
		/// FormatException because index 3 has no argument. The value opens with a greeting
		/// followed by two CRLF pairs, which leave a blank line before the sentence.
		/// </summary>
		public string Email_Body
		{
			get { return "Hi guys,\r\n\r\nI've got Table Tennis Touch version {0} on my {1} ({2}) with {3} and this is what I think of it..."; }
		}
		/// <summary>
		/// Descriptions exist for twelve of the twenty-seven numbered events: Accuracy Zones,
		/// Skittles, Most Returns, Little House, Squares and Half Table, plus their II versions. A
		/// number such as 01 or 26 has a name key but no description key.
		/// </summary>
		public string EventDescription_00
		{
			get { return "Wiff Waff fires balls, you hit as many zones as you can. Easy!"; }
		}
		public string EventDescription_02
		{
			// The "90 seconds" is plain text, not a placeholder, so it does not change with any
			// duration value. The same holds for EventDescription_04 and EventDescription_07.
			get { return "Knock down as many skittles as you can in 90 seconds."; }
		}
		public string EventDescription_04
		{
			get { return "Rallying! Make as many successful returns in 90 seconds."; }
		}
		public string EventDescription_07
		{
			get { return "Serve as many balls into the house as you can in 90 seconds."; }
		}
		public string EventDescription_09
		{
			get { return "Rallying against a mean opponent. Is there enough time?"; }
		}
		public string EventDescription_11
		{
			get { return "Rally on tiny tables! Can you hold onto that gold medal?"; }
		}
		public string EventDescription_13
		{
			get { return "Master ball control by hitting targets on a folded table."; }
		}
		public string EventDescription_16
		{
			get { return "Wiff Waff's been turned up to 11 in a tougher skittles challenge."; }
		}
		public string EventDescription_18
		{
			get { return "The targets are smaller and the balls will be faster."; }
		}
		public string EventDescription_20
		{
			get { return "Rally on tiny tables against an opponent with mean spin!"; }
		}
		public string EventDescription_22
		{
			get { return "Half Table just got harder - the rings won't hang around!!"; }
		}
		public string EventDescription_25
		{
			get { return "Serve into the houses quickly to earn back the time you need."; }
		}
		/// <summary>
		/// Most EventDetails labels end with a colon. MiniGame, Throwdown, Tournament and Training
		/// are lowercase type words without a colon, used as values rather than labels.
		/// </summary>
		public string EventDetails_ArenaTitle
		{
			get { return "Arena:"; }
		}
		public string EventDetails_Challenge
		{
			get { return "Challenge:"; }
		}
		public string EventDetails_Challenger
		{
			get { return "Challenger:"; }
		}
		public string EventDetails_EventType
		{
			get { return "Event Type:"; }
		}
		public string EventDetails_GameStyle
		{
			get { return "Game Style:"; }
		}
		public string EventDetails_MiniGame
		{
			get { return "mini game"; }
		}
		public string EventDetails_SessionCoach
		{
			get { return "Session Coach:"; }
		}
		public string EventDetails_SessionDetails
		{
			get { return "Session Details:"; }
		}
		public string EventDetails_SpecialGuest
		{
			get { return "Special Guest:"; }
		}
		public string EventDetails_Throwdown
		{
			get { return "throwdown"; }
		}
		public string EventDetails_TopPrize
		{
			get { return "Top Prize:"; }
		}
		public string EventDetails_Tournament
		{
			get { return "tournament"; }
		}
		public string EventDetails_Training
		{
			get { return "training"; }
		}
		/// <summary>
		/// EventName keys use two-digit numbers from 00 to 26 without gaps. EventName_00 returns
		/// "Accuracy Zones" with no numeral. The six keys ending in 1Title give the same events an
		/// "I" suffix to pair with the II names, so the displayed text depends on which of the two
		/// keys is chosen.
		/// </summary>
		public string EventName_00
		{
			get { return "Accuracy Zones"; }
		}
		public string EventName_01
		{
			get { return "The Rubber Vision Open"; }
		}
		public string EventName_02
		{
			get { return "Skittles"; }
		}
		public string EventName_03
		{
			get { return "Chaudhary Challenge"; }
		}
		public string EventName_04
		{
			get { return "Most Returns"; }
		}
		public string EventName_05
		{
			get { return "Vasquez Vantage"; }
		}
		public string EventName_06
		{
			get { return "Completely Batty League"; }
		}
		public string EventName_07
		{
			get { return "Little House"; }
		}
		public string EventName_08
		{
			get { return "Club Champs"; }
		}
		public string EventName_09
		{
			get { return "Most Returns II"; }
		}
		public string EventName_10
		{
			get { return "Spin Doctors Satellite Event"; }
		}
		public string EventName_11
		{
			get { return "Squares"; }
		}
		public string EventName_12
		{
			get { return "Halvorsen's Hideout"; }
		}
		public string EventName_13
		{
			get { return "Half Table"; }
		}
		public string EventName_14
		{
			get { return "Bengtsson Brawl"; }
		}
		public string EventName_15
		{
			get { return "Short Back And Sides League"; }
		}
		public string EventName_16
		{
			get { return "Skittles II"; }
		}
		public string EventName_17
		{
			get { return "National Assessment"; }
		}
		public string EventName_18
		{
			get { return "Accuracy Zones II"; }
		}
		public string EventName_19
		{
			get { return "Slick Dangerous Invitational"; }
		}
		public string EventName_20
		{
			get { return "Squares II"; }
		}
		public string EventName_21
		{
			get { return "Ferreira Rocher"; }
		}
		public string EventName_22
		{
			get { return "Half Table II"; }
		}
		public string EventName_23
		{
			get { return "Schulz Out"; }
		}
		public string EventName_24
		{
			get { return "High Hits Hyper League"; }
		}
		public string EventName_25
		{
			get { return "Little House II"; }
		}
		public string EventName_26
		{
			get { return "World Champs"; }
		}
		public string EventName_AccuracyZones1Title
		{
			get { return "Accuracy Zones I"; }
		}
		public string EventName_HalfTable1Title
		{
			get { return "Half Table I"; }
		}
		public string EventName_LittleHouses1Title
		{
			get { return "Little House I"; }
		}
		public string EventName_MostReturns1Title
		{
			get { return "Most Returns I"; }
		}
		public string EventName_Skittles1Title
		{
			get { return "Skittles I"; }
		}
		public string EventName_Squares1Title
		{
			get { return "Squares I"; }
		}
		/// <summary>
		/// Two placeholders are split by a CRLF. For example, ("11", "best of 3") gives "in a first
		/// to 11" on one line and "best of 3 match" on the next.
		/// </summary>
		public string EventSheet_InAFirstToMatch
		{
			get { return "in a first to {0}\r\n{1} match"; }
		}
		public string EventSheet_Next
		{
			get { return "next"; }
		}
		/// <summary>
		/// Needs two arguments. string.Format(text, "Player1") alone throws FormatException because
		/// {1} has nothing to bind to.
		/// </summary>
		public string EventSheet_P1VsP2GoodLuck
		{
			get { return "{0} vs {1}. Good luck!"; }
		}
		public string EventSheet_Title
		{
			get { return "event"; }
		}
		/// <summary>
		/// The guest and host footers each take one argument. The guest text ends without
		/// punctuation and the host text ends with three full stops.
		/// </summary>
		public string EventTypeSelect_FooterGuest
		{
			get { return "Waiting for {0} to select the game type"; }
		}
		public string EventTypeSelect_FooterHost
		{
			get { return "{0}, you're the host! Now choose your game type..."; }
		}
		public string fault_EM
		{
			get { return "fault!"; }
		}
		public string final
		{
			get { return "final"; }
		}
		/// <summary>
		/// The target score and set count are fixed inside each literal. Choosing the key is the
		/// only way to vary them, and none of these five keys takes an argument.
		/// </summary>
		public string First_to_11_Best_of_3
		{
			get { return "First to 11, Best of 3"; }
		}
		public string First_to_11_Best_of_5
		{
			get { return "First to 11, Best of 5"; }
		}
		public string First_to_11_Single_Set
		{
			get { return "First to 11, Single Set"; }
		}
		public string First_to_5_Best_of_3
		{
			get { return "First to 5, Best of 3"; }
		}
		public string First_to_5_Single_Set
		{
			get { return "First to 5, Single Set"; }
		}
		public string ForfeitConfirm_Body
		{
			get { return "If you quit now, you won't get your Good Sport Prestige bonus."; }
		}
		public string ForfeitConfirm_Title
		{
			get { return "Forfeit?"; }
		}
		public string ForfeitSplash_Text
		{
			get { return "{0} forfeits!"; }
		}
		/// <summary>
		/// The three GameResults_BestOf texts include their own parentheses. GameResults_Title
		/// takes one argument, so 2 gives "game 2!".
		/// </summary>
		public string GameResults_BestOfFive
		{
			get { return "(best of five)"; }
		}
		public string GameResults_BestOfOne
		{
			get { return "(best of one)"; }
		}
		public string GameResults_BestOfThree
		{
			get { return "(best of three)"; }
		}
		public string GameResults_Title
		{
			get { return "game {0}!"; }
		}
		/// <summary>
		/// These GameService_ texts name Game Center or Google Play Services in the literal itself.
		/// They read the same whatever service is in use, unlike the Lobby texts that carry a token
		/// in braces.
		/// </summary>
		public string GameService_AreYouSignedInToGameCenter
		{
			get { return "Are you signed in to Game Center?"; }
		}
		public string Game_Service_Play
		{
			get { return "Play Games"; }
		}
		public string GameService_SignIn
		{
			get { return "Sign In"; }
		}
		public string GameService_UpgradeRequired
		{
			get { return "Upgrade Required"; }
		}
		/// <summary>
		/// The first line ends with "your " and then the CRLF, so that line keeps a trailing space.
		/// A blank line separates the notice from the question.
		/// </summary>
		public string GameService_YouNeedToUpgradeYourGooglePlay
		{
			get { return "You need to upgrade your \r\nGoogle Play Services app.\r\n\r\nDo you want to upgrade now?"; }
		}
		public string GameService_YoureNotSignedIn
		{
			get { return "You're not signed in to Game Center. Do that, then come back!"; }
		}
		public string GameServiceMenuView_Achievements
		{
			get { return "achievements"; }
		}
		public string GameServiceMenuView_Goodbye
		{
			get { return "Goodbye!"; }
		}
		public string GameServiceMenuView_Leaderboards
		{
			get { return "leaderboards"; }
		}
		/// <summary>
		/// Takes one argument after the comma. For example, "Player1" gives "Welcome, Player1".
		/// </summary>
		public string GameServiceMenuView_WelcomePlayer
		{
			get { return "Welcome, {0}"; }
		}
		public string get_ready_EM
		{
			get { return "get ready!"; }
		}
		public string GlassTable_ExtraTime
		{
			get { return "extra time"; }
		}
		public string Group_Based_Knockout
		{
			get { return "Group-Based Knockout"; }
		}
		public string group_stage
		{
			get { return "group stage"; }
		}
		public string GroupBasedKnockoutEvent_ChampionshipPoint
		{
			get { return "championship point"; }
		}
		/// <summary>
		/// Each group-stage finishing position is written into its own literal, from 2nd to 4th of
		/// 4, rather than passed as an argument.
		/// </summary>
		public string GroupBasedKnockoutEvent_GroupStageExit2Of4
		{
			get { return "Group-stage exit (2nd of 4)"; }
		}
		public string GroupBasedKnockoutEvent_GroupStageExit3Of4
		{
			get { return "Group-stage exit (3rd of 4)"; }
		}
		public string GroupBasedKnockoutEvent_GroupStageExit4Of4
		{
			get { return "Group-stage exit (4th of 4)"; }
		}
		/// <summary>
		/// The HowToPlay Description2 values are wrapped in double quote characters, escaped in
		/// source as \", so the returned text itself begins and ends with a quote mark.
		/// </summary>
		public string HowToPlay_AccuracyZones1Description2
		{
			get { return "\"Vary your shots to hit all the zones.\""; }
		}
		public string HowToPlay_AccuracyZones2Description2
		{
			get { return "\"Consistency is the key to success!\""; }
		}
		public string HowToPlay_HalfTable1Description2
		{
			get { return "\"Focus on multipliers to achieve a high score.\""; }
		}
		public string HowToPlay_HalfTable2Description2
		{
			get { return "\"Yes, this is tough! Go for multipliers, not the most valuable targets.\""; }
		}
		public string HowToPlay_HowToPlay
		{
			get { return "how to play"; }
		}
		public string HowToPlay_LittleHouses1Description2
		{
			get { return "\"You need to spin the ball in - remember that Advanced Serve!\""; }
		}
		public string HowToPlay_LittleHouses2Description2
		{
			get { return "\"Time is of the essence so you've got to be quick!\""; }
		}
		public string HowToPlay_MostReturns1Description2
		{
			get { return "\"Stamina and concentration are key here.\""; }
		}
		public string HowToPlay_MostReturns2Description2
		{
			get { return "\"Win time bonuses by getting the ball past him. But not too many!\""; }
		}
		public string HowToPlay_Skittles1Description2
		{
			get { return "\"Draw straight lines from the ball to the skittle.\""; }
		}
		public string HowToPlay_Skittles2Description2
		{
			get { return "\"Long, fast strokes give the ball more power.\""; }
		}
		public string HowToPlay_Squares1Description2
		{
			get { return "\"Relax, breathe and concentrate.\""; }
		}
		public string HowToPlay_Squares2Description2
		{
			get { return "\"This one seems impossible. It's not. Build up that multiplier!\""; }
		}
		/// <summary>
		/// The InGameNotifications variants come in groups such as Good01 to Good14, Fantastic01 to
		/// Fantastic07 and Great01 to Great03. Within each group the numbers are contiguous from
		/// 01, and some groups, such as Ace01, Long01 and Placement01, have only the 01 entry.
		/// </summary>
		public string InGameNotifications_Ace01
		{
			get { return "ace!"; }
		}
		/// <summary>
		/// BadServe01 needs one argument ("{0}, focus!"), while BadServe02 to BadServe04 take none.
		/// Code that picks among them has to supply the argument only for the first.
		/// </summary>
		public string InGameNotifications_BadServe01
		{
			get { return "{0}, focus!"; }
		}
		public string InGameNotifications_BadServe02
		{
			get { return "an uncharacteristic serve"; }
		}
		public string InGameNotifications_BadServe03
		{
			get { return "stay focussed"; }
		}
		public string InGameNotifications_BadServe04
		{
			get { return "that's not your usual serve"; }
		}
		public string InGameNotifications_CpuAttackedBasicServe01
		{
			get { return "gonna need a bigger serve!"; }
		}
		public string InGameNotifications_CpuAttackedBasicServe02
		{
			get { return "remember your advanced serve"; }
		}
		public string InGameNotifications_Fantastic01
		{
			get { return "excellent!"; }
		}
		public string InGameNotifications_Fantastic02
		{
			get { return "exceptional!"; }
		}
		public string InGameNotifications_Fantastic03
		{
			get { return "first-rate!"; }
		}
		public string InGameNotifications_Fantastic04
		{
			get { return "impeccable!"; }
		}
		public string InGameNotifications_Fantastic05
		{
			get { return "just perfect!"; }
		}
		public string InGameNotifications_Fantastic06
		{
			get { return "outstanding!"; }
		}
		public string InGameNotifications_Fantastic07
		{
			get { return "world-class!"; }
		}
		public string InGameNotifications_Good01
		{
			get { return "'av it!"; }
		}
		public string InGameNotifications_Good02
		{
			get { return "batman!"; }
		}
		public string InGameNotifications_Good03
		{
			get { return "buckaroo!"; }
		}
		public string InGameNotifications_Good04
		{
			get { return "cashback!"; }
		}
		public string InGameNotifications_Good05
		{
			// Good05 is the only Good variant with a placeholder. For example, "Player1" gives
			// "classic Player1!", while the other thirteen ignore any argument given to
			// string.Format.
			get { return "classic {0}!"; }
		}
		public string InGameNotifications_Good06
		{
			get { return "eat my pong!"; }
		}
		public string InGameNotifications_Good07
		{
			get { return "impressive!"; }
		}
		public string InGameNotifications_Good08
		{
			get { return "lovely stuff!"; }
		}
		public string InGameNotifications_Good09
		{
			get { return "kiss my face!"; }
		}
		public string InGameNotifications_Good10
		{
			get { return "master stroke!"; }
		}
		public string InGameNotifications_Good11
		{
			get { return "nice work!"; }
		}
		public string InGameNotifications_Good12
		{
			get { return "striker!"; }
		}
		public string InGameNotifications_Good13
		{
			get { return "stunning play!"; }
		}
		public string InGameNotifications_Good14
		{
			get { return "superb!"; }
		}
		public string InGameNotifications_Great01
		{
			get { return "a class act!"; }
		}
		public string InGameNotifications_Great02
		{
			get { return "liquid ping pong!"; }
		}
		public string InGameNotifications_Great03
		{
			get { return "a god amongst men!"; }
		}
		public string InGameNotifications_Long01
		{
			get { return "it's long!"; }
		}
		public string InGameNotifications_LostLongRally01
		{
			get { return "after all that!"; }
		}
		public string InGameNotifications_LostLongRally02
		{
			get { return "good effort!"; }
		}
		public string InGameNotifications_LostLongRally03
		{
			get { return "the force is strong with this one"; }
		}
		public string InGameNotifications_LostLongRally04
		{
			get { return "tough break!"; }
		}
		public string InGameNotifications_LostLongRally05
		{
			get { return "unlucky!"; }
		}
		public string InGameNotifications_LostOnEdge01
		{
			get { return "a lucky edge"; }
		}
		public string InGameNotifications_LostOnEdge02
		{
			get { return "just in!"; }
		}
		public string InGameNotifications_LostOnEdge03
		{
			get { return "right on the edge!"; }
		}
		public string InGameNotifications_LostOnNet01
		{
			get { return "mind the net!"; }
		}
		public string InGameNotifications_LostOnNet02
		{
			get { return "net ball!"; }
		}
		public string InGameNotifications_LostOnNet03
		{
			get { return "net!"; }
		}
		public string InGameNotifications_LostPoint01
		{
			get { return "hard luck!"; }
		}
		public string InGameNotifications_MissedServe01
		{
			get { return "d'oh!"; }
		}
		public string InGameNotifications_MissedServe02
		{
			get { return "oh no!"; }
		}
		public string InGameNotifications_Placement01
		{
			get { return "great placement!"; }
		}
		public string InGameNotifications_SideSpin01
		{
			get { return "nice side spin!"; }
		}
		public string InGameNotifications_SideSpin02
		{
			get { return "nice wrist!"; }
		}
		public string InGameNotifications_SmashGood01
		{
			get { return "awesome smash!"; }
		}
		public string InGameNotifications_SmashGood02
		{
			get { return "smashing!"; }
		}
		public string InGameNotifications_SmashGreat01
		{
			get { return "blimey!"; }
		}
		public string InGameNotifications_SmashGreat02
		{
			get { return "raw power!"; }
		}
		public string InGameNotifications_SmashGreat03
		{
			get { return "there can be only one!"; }
		}
		public string InGameNotifications_Stamina01
		{
			get { return "brilliant rally!"; }
		}
		public string InGameNotifications_Stamina02
		{
			get { return "incredible stamina!"; }
		}
		public string InGameNotifications_Stamina03
		{
			get { return "marathon rally!"; }
		}
		public string InGameNotifications_Volley01
		{
			get { return "let the ball bounce!"; }
		}
		public string InGameNotifications_Volley02
		{
			get { return "the ball must bounce first!"; }
		}
		/// <summary>
		/// King_Pong and PlayerCards_AllGoldLevelBody return identical text as two independent
		/// literals.
		/// </summary>
		public string King_Pong
		{
			get { return "King Pong"; }
		}
		public string Knockout
		{
			get { return "Knockout"; }
		}
		/// <summary>
		/// The knockout exit texts cover only the first two rounds. Later exits use the Common_
		/// finalist labels, which are separate keys.
		/// </summary>
		public string KnockoutEvent_FirstRoundExit
		{
			get { return "1st round exit"; }
		}
		public string KnockoutEvent_SecondRoundExit
		{
			get { return "2nd round exit"; }
		}
		public string KnockoutEvent_TournamentPoint
		{
			get { return "tournament point"; }
		}
		/// <summary>
		/// The KnockoutHorizontal texts end in a full stop, while KnockoutVertical_Quarters has the
		/// same wording without it. Each takes one argument, so "Club Champs" gives "The Quarter
		/// Finals of the Club Champs.".
		/// </summary>
		public string KnockoutHorizontal_Quarters
		{
			get { return "The Quarter Finals of the {0}."; }
		}
		public string KnockoutHorizontal_Round2
		{
			get { return "Round 2 of the {0}."; }
		}
		public string KnockoutHorizontal_Start
		{
			get { return "Welcome to the {0}. Good luck!"; }
		}
		public string KnockoutVertical_Quarters
		{
			get { return "The Quarter Finals of the {0}"; }
		}
		/// <summary>
		/// Takes one argument in the middle of the sentence. For example, "World Champs" gives "The
		/// World Champs starts with a group stage. Good luck!".
		/// </summary>
		public string KnockoutVertical_Start
		{
			get { return "The {0} starts with a group stage. Good luck!"; }
		}
		public string League
		{
			get { return "League"; }
		}
		/// <summary>
		/// The LeagueTable column headers are one-letter lowercase literals. Only the key names tie
		/// each letter to a column.
		/// </summary>
		public string LeagueTable_GamesPlayed
		{
			get { return "p"; }
		}
		public string LeagueTable_GoalsConceded
		{
			get { return "a"; }
		}
		public string LeagueTable_GoalsScored
		{
			get { return "f"; }
		}
		/// <summary>
		/// Takes one argument that is inserted before the word "place". An ordinal string such as
		/// the value of Common_Second gives "You finished the Group Stage in 2nd place.".
		/// </summary>
		public string LeagueTable_GroupStageSummaryTicker
		{
			get { return "You finished the Group Stage in {0} place."; }
		}
		/// <summary>
		/// Two arguments. The total of 3 is literal text, just as the 5 in
		/// LeagueTable_StandingsTicker is, so neither follows the real match count. For example,
		/// (2, "Club Champs") gives "Match 2 of 3 in the Club Champs Group Stage.".
		/// </summary>
		public string LeagueTable_GroupStageTicker
		{
			get { return "Match {0} of 3 in the {1} Group Stage."; }
		}
		public string LeagueTable_KnockoutsTicker
		{
			get { return "On to the Knockouts!"; }
		}
		public string LeagueTable_LeagueStandings
		{
			get { return "league standings"; }
		}
		public string LeagueTable_Losses
		{
			get { return "l"; }
		}
		public string LeagueTable_MatchesCompleted
		{
			get { return "matches completed"; }
		}
		/// <summary>
		/// Needs three arguments. For example, ("Player1", "2nd", 6) gives "Player1 finished 2nd
		/// (of 6)".
		/// </summary>
		public string LeagueTable_MatchesFinished
		{
			get { return "{0} finished {1} (of {2})"; }
		}
		/// <summary>
		/// The value ends with a space, so "pts " followed directly by a number shows a gap.
		/// Trimming the value would join the two.
		/// </summary>
		public string LeagueTable_Pts
		{
			get { return "pts "; }
		}
		/// <summary>
		/// The trailing space keeps a gap when other text is appended. For example, adding the
		/// formatted StandingsSummaryTicker gives "Congratulations! You finished 1st in the Club
		/// Champs.".
		/// </summary>
		public string LeagueTable_StandingsSummaryCongratulationsTicker
		{
			get { return "Congratulations! "; }
		}
		public string LeagueTable_StandingsSummaryTicker
		{
			get { return "You finished {0} in the {1}."; }
		}
		public string LeagueTable_StandingsTicker
		{
			get { return "Match {0} of 5 in the {1}."; }
		}
		public string LeagueTable_StandingsTickerLastMatch
		{
			get { return "It's the last match in the {0}. Good luck!"; }
		}
		/// <summary>
		/// Produces three lines from two arguments: the first name, "vs." and the second name.
		/// </summary>
		public string LeagueTable_VS
		{
			get { return "{0}\r\nvs.\r\n{1}"; }
		}
		public string LeagueTable_Wins
		{
			get { return "w"; }
		}
		/// <summary>
		/// The three LeagueWonAfterLosingLastMatchAnimator parts are separate lowercase literals
		/// with no punctuation joining them. Any spacing or ordering between them comes from the
		/// code that shows them.
		/// </summary>
		public string LeagueWonAfterLosingLastMatchAnimator_But
		{
			get { return "but"; }
		}
		public string LeagueWonAfterLosingLastMatchAnimator_YouLost
		{
			get { return "you lost!"; }
		}
		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
		{
			get { return "you won the league!"; }
		}
		/// <summary>
		/// The vertical bar is part of the returned text. Nothing here gives it any meaning or
		/// splits on it.
		/// </summary>
		public string Lessons_AdvancedServe
		{
			get { return "advanced|serve"; }
		}
		public string Lessons_Serve
		{
			get { return "serve"; }
		}
		public string Lessons_Spin
		{
			get { return "spin"; }
		}
		public string Lessons_Title
		{
			get { return "lessons"; }
		}
		public string Level_Unlocked
		{
			get { return "Level Unlocked"; }
		}
		/// <summary>
		/// Opens with "... " to continue its title, which ends in " ...". The title and body are
		/// separate keys, and a blank line made from two CRLF pairs follows the first sentence.
		/// </summary>
		public string LittleHouseLegacyDialog_Body
		{
			get { return "... even for a computer!\r\n\r\nYou'll need to use your Advanced Serve to make this shot. Remember your training (and DOUBLE-TAP to serve like a pro)."; }
		}
		public string LittleHouseLegacyDialog_Title
		{
			get { return "That's Impossible ..."; }
		}
		public string Lobby_AcceptRequestBody
		{
			get { return "Would you like to play {0}?"; }
		}
		public string Lobby_AcceptRequestTitle
		{
			get { return "Accept invitation?"; }
		}
		public string Lobby_ConnectingP2Body
		{
			get { return "We're just plugging you in."; }
		}
		public string Lobby_ConnectingP2Title
		{
			get { return "Connecting you now..."; }
		}
		public string Lobby_ConnectionFailBody
		{
			get { return "We couldn't connect you right now. Check those plugs and try again!"; }
		}
		public string Lobby_ConnectionFailTitle
		{
			get { return "Connection fail!"; }
		}
		public string Lobby_Discovering
		{
			get { return "Friends on your wifi network will appear here."; }
		}
		public string Lobby_FailedHandshakingBody
		{
			get { return "Your opponent is not talking sense. Sorry."; }
		}
		public string Lobby_FailedHandshakingTitle
		{
			get { return "Handshaking fail"; }
		}
		/// <summary>
		/// Under string.Format, doubled braces escape to single literal braces, so the result
		/// contains "{GameService}" and no argument is consumed. If the value is used without
		/// Format, the doubled braces remain as written. The same escape appears in the other
		/// Lobby, LostConnection and ModeSelect texts.
		/// </summary>
		public string Lobby_GameCenterFailBody
		{
			get { return "Something went wrong with {{GameService}}. Try again soon."; }
		}
		public string Lobby_GameCenterFailTitle
		{
			get { return "{{GameService}} fail!"; }
		}
		public string Lobby_Inbox
		{
			get { return "Inbox"; }
		}
		public string Lobby_InviteExpiredBody
		{
			get { return "The invitation is no longer available. Sorry."; }
		}
		public string Lobby_InviteExpiredTitle
		{
			get { return "Invitation expired"; }
		}
		public string Lobby_NetworkErrorBody
		{
			get { return "Check your Internet connection and then try again."; }
		}
		public string Lobby_NetworkErrorTitle
		{
			get { return "Network fail!"; }
		}
		public string Lobby_NoInternetBody
		{
			get { return "Check that you're connected to the Internet and you're not on Airplane Mode."; }
		}
		public string Lobby_NoWifiBody
		{
			get { return "Check that you're on the local WiFi and not on Airplane Mode."; }
		}
		/// <summary>
		/// Takes one argument after the CRLF. For example, "Player1" gives a second line ending
		/// "like Player1!".
		/// </summary>
		public string Lobby_P1NeedsToUpgradeBody
		{
			get { return "You need to be on the latest version of\r\nTable Tennis Touch like {0}!"; }
		}
		public string Lobby_P1NeedsToUpgradeButton
		{
			get { return "update for free"; }
		}
		public string Lobby_P1NeedsToUpgradeTitle
		{
			get { return "Update needed"; }
		}
		/// <summary>
		/// The placeholder comes first, before the CRLF. For example, "Player1" gives "Player1
		/// needs to udpate to your" on the first line, spelled exactly as the literal has it.
		/// </summary>
		public string Lobby_P2NeedsToUpgradeBody
		{
			get { return "{0} needs to udpate to your\r\nversion of Table Tennis Touch."; }
		}
		public string Lobby_P2NeedsToUpgradeTitle
		{
			get { return "Your friend is too old"; }
		}
		public string Lobby_PlayAFriend
		{
			get { return "Play a friend:"; }
		}
		public string Lobby_Presenting
		{
			get { return "You're connected! Let's play!"; }
		}
		public string Lobby_QuickGame
		{
			get { return "Quick Game"; }
		}
		public string Lobby_RequestDeclinedBody
		{
			get { return "Awkward."; }
		}
		public string Lobby_RequestDeclinedTitle
		{
			get { return "Your friend said 'no'"; }
		}
		public string Lobby_RequestSentBody
		{
			get { return "Waiting for {0} to accept."; }
		}
		public string Lobby_RequestSentTitle
		{
			get { return "Invitation sent"; }
		}
		public string Lobby_SearchingTicker
		{
			get { return "The lobby is quiet right now but we'll keep broadcasting..."; }
		}
		/// <summary>
		/// Lobby_SearchTheLobby, Lobby_PlayAFriend and Lobby_SelectOption end with a colon, like
		/// the other lobby prompts.
		/// </summary>
		public string Lobby_SearchTheLobby
		{
			get { return "Search the lobby:"; }
		}
		public string Lobby_SelectOption
		{
			get { return "Select option:"; }
		}
		public string Lobby_SendInvite
		{
			get { return "Send Invite"; }
		}
		/// <summary>
		/// The three Lobby_Status texts are short progress words ending in three full stops, with
		/// no placeholder.
		/// </summary>
		public string Lobby_StatusAcceptingInvitation
		{
			get { return "Accepting..."; }
		}
		public string Lobby_StatusRoomConnected
		{
			get { return "Connecting..."; }
		}
		public string Lobby_StatusSendingInvitation
		{
			get { return "Waiting..."; }
		}
		/// <summary>
		/// Takes one argument, so "Player1" gives "Player1 isn't responding.". The handshaking
		/// timeout text below takes none.
		/// </summary>
		public string Lobby_TimedOutBody
		{
			get { return "{0} isn't responding."; }
		}
		public string Lobby_TimedOutHandshakingBody
		{
			get { return "Your opponent didn't reply in time. Sorry."; }
		}
		public string Lobby_TimedOutHandshakingTitle
		{
			get { return "Connection timed out"; }
		}
		public string Lobby_TimedOutTitle
		{
			get { return "No response"; }
		}
		public string Lobby_TypeTicker
		{
			get { return "To avoid those lobby wait times, invite a friend to play."; }
		}
		/// <summary>
		/// Shares its first paragraph with LostConnection_Body_LocalOnly. The local-only text drops
		/// the sentence about the Internet and distance and keeps only the request to try again.
		/// </summary>
		public string LostConnection_Body
		{
			get { return "The link between you and your opponent is too weak for fast games.\r\n\r\nYour opponent might have a bad Internet connection or be really far away. Please try again."; }
		}
		public string LostConnection_Body_LocalOnly
		{
			get { return "The link between you and your opponent is too weak for fast games.\r\n\r\nPlease try again."; }
		}
		public string LostConnection_Title
		{
			get { return "Weak connection"; }
		}
		public string LostConnectionGameCenter_Body
		{
			get { return "{{GameService}} has ended your connection. Bummer."; }
		}
		public string MainMenuView_AreYouSureYouWantToLeaveTTT
		{
			get { return "Are you sure you want to leave\r\nTable Tennis Touch?"; }
		}
		public string MainMenuView_LetsHitSomeBalls
		{
			get { return "Hi {0}, let's hit some balls!"; }
		}
		public string match_point
		{
			get { return "match point"; }
		}
		public string match_results
		{
			get { return "match results"; }
		}
		/// <summary>
		/// Two arguments. For example, (11, "best of 3") gives "first to 11, best of 3". The second
		/// argument can be the output of best_of_PH.
		/// </summary>
		public string MatchIntroduction_FirstTo
		{
			get { return "first to {0}, {1}"; }
		}
		public string MatchMakingCard_Select
		{
			get { return "Select to invite:"; }
		}
		public string MatchResults_GameResults
		{
			get { return "game results"; }
		}
		/// <summary>
		/// The two spaces between the words are part of the returned value.
		/// </summary>
		public string MatchResults_MatchStatistics
		{
			get { return "Match  Statistics"; }
		}
		/// <summary>
		/// One value holds three CRLF-separated labels, so a single text element shows three rows.
		/// A value column beside it has to list its numbers in the same order and with the same
		/// line count.
		/// </summary>
		public string MatchResults_PointsAgainst
		{
			get { return "Points Against:\r\nUnforced Errors:\r\nService Faults:"; }
		}
		public string MatchResults_PointsForWinning
		{
			get { return "Points For:\r\nWinning Shots:\r\nAces:"; }
		}
		public string MatchStatus_Go
		{
			get { return "go"; }
		}
		/// <summary>
		/// The let, sudden death and tie break texts come as title and subtitle pairs. Each title
		/// is lowercase and each subtitle is a short explanation.
		/// </summary>
		public string MatchStatus_LetSubtitle
		{
			get { return "replay service"; }
		}
		public string MatchStatus_LetTitle
		{
			get { return "let"; }
		}
		public string MatchStatus_SuddenDeathSubtitle
		{
			get { return "next point wins!"; }
		}
		public string MatchStatus_SuddenDeathTitle
		{
			get { return "sudden death"; }
		}
		public string MatchStatus_TieBreakSubtitle
		{
			get { return "2 consecutive points needed to win!"; }
		}
		public string MatchStatus_TieBreakTitle
		{
			get { return "tie break"; }
		}
		public string MatchStatus_YouReceiveTitle
		{
			get { return "you receive"; }
		}
		public string MatchStatus_YourServeTitle
		{
			get { return "your serve"; }
		}
		public string MiniGameSelect_GlassTableTitle
		{
			get { return "Glass Table"; }
		}
		public string MiniGameSelect_SessionDetails
		{
			get { return "It's a race to the targets and the high score. Chain your hits for multipliers!"; }
		}
		/// <summary>
		/// The guest ticker needs one argument and the host ticker none, matching the
		/// EventTypeSelect and VersusConfig pairs.
		/// </summary>
		public string MiniGameSelect_TickerGuest
		{
			get { return "Waiting for {0} to press play"; }
		}
		public string MiniGameSelect_TickerHost
		{
			get { return "Press play to start."; }
		}
		public string minis
		{
			get { return "minis"; }
		}
		public string ModeSelect_Footer
		{
			get { return "Choose to play on your local WiFi or online with {{GameService}}."; }
		}
		public string ModeSelect_Local
		{
			get { return "local"; }
		}
		public string ModeSelect_Online
		{
			get { return "online"; }
		}
		/// <summary>
		/// The placeholder is glued to "s". For example, 5 gives "5s bonus", and the Penalty key
		/// gives "5s penalty". No specifier is given, so 2.5 prints as "2.5s" under an English
		/// culture.
		/// </summary>
		public string MostReturns_Bonus
		{
			get { return "{0}s bonus"; }
		}
		public string MostReturns_Penalty
		{
			get { return "{0}s penalty"; }
		}
		/// <summary>
		/// The CRLF breaks the result into "match" and "abandoned" on two lines.
		/// MultiplayerMatchResults_LuckyDip is split the same way.
		/// </summary>
		public string MultiplayerMatchResults_Aborted
		{
			get { return "match\r\nabandoned"; }
		}
		public string MultiplayerMatchResults_Disqualification
		{
			get { return "DQ"; }
		}
		public string MultiplayerMatchResults_Forfeit
		{
			get { return "forfeit"; }
		}
		public string MultiplayerMatchResults_GoodSport
		{
			get { return "Good Sport"; }
		}
		public string MultiplayerMatchResults_LevelBonus
		{
			get { return "Level Bonus"; }
		}
		public string MultiplayerMatchResults_LuckyDip
		{
			get { return "lucky\r\ndip"; }
		}
		public string MultiplayerMatchResults_New
		{
			get { return "new!"; }
		}
		public string MultiplayerMatchResults_Rematch
		{
			get { return "rematch"; }
		}
		public string MultiplayerMatchResults_Total
		{
			get { return "total"; }
		}
		public string MultiplayerMatchResults_Winner
		{
			get { return "Winner"; }
		}
		public string MultiplayerMatchResults_WonByDefault
		{
			get { return "wins by default"; }
		}
		public string MultiplayerMatchResultsSplash_Lose
		{
			get { return "You lose!"; }
		}
		public string New_Event_Unlocked
		{
			get { return "New Event Unlocked"; }
		}
		public string New_Skin
		{
			get { return "New Skin"; }
		}
		public string New_Weapon
		{
			get { return "New Weapon"; }
		}
		public string no
		{
			get { return "no"; }
		}
		public string No_network_found
		{
			get { return "No network found"; }
		}
		/// <summary>
		/// The body has no placeholder, while the title takes one argument, so "Player1" gives
		/// "Player1 quit!".
		/// </summary>
		public string OpponentQuit_Body
		{
			get { return "Your friend left. Was it something you said?"; }
		}
		public string OpponentQuit_Title
		{
			get { return "{0} quit!"; }
		}
		public string OptionsController_ChangeTheGameLanguage
		{
			get { return "Change the game language."; }
		}
		public string OptionsController_Restore
		{
			get { return "restore"; }
		}
		public string OptionsController_TailorTheGameToSuitYou
		{
			get { return "Tailor the game to suit you, or find out who made it!"; }
		}
		public string OptionsCredits_Strap
		{
			get { return "drop by, say hi!"; }
		}
		public string OptionsCredits_Title
		{
			get { return "contact"; }
		}
		/// <summary>
		/// Takes one argument. For example, "2.0" gives "Version 2.0".
		/// </summary>
		public string OptionsCredits_Version
		{
			get { return "Version {0}"; }
		}
		public string OptionsLanguage_Apply
		{
			get { return "apply"; }
		}
		public string OptionsLanguage_LanguageDialogueBody
		{
			get { return "Table Tennis Touch will restart in the selected language."; }
		}
		public string OptionsLanguage_LanguageDialogueTitle
		{
			get { return "Change language?"; }
		}
		public string OptionsLanguage_Title
		{
			get { return "language"; }
		}
		public string OverlayMessages_ChangeEnds
		{
			get { return "change ends"; }
		}
		public string OverlayMessages_GamePoint
		{
			get { return "game point"; }
		}
		public string OverlayMessages_ReplayPoint
		{
			get { return "replay point"; }
		}
		/// <summary>
		/// Takes one argument in the middle. For example, "Player1" gives "waiting for Player1 to
		/// serve".
		/// </summary>
		public string OverlayMessages_WaitingForPlayerToServe
		{
			get { return "waiting for {0} to serve"; }
		}
		public string OverlayMessages_YouLose
		{
			get { return "you lose!"; }
		}
		public string OverlayMessages_YouNeedToServe
		{
			get { return "You need to serve!"; }
		}
		public string OverlayMessages_YouWin
		{
			get { return "you win!"; }
		}
		/// <summary>
		/// One argument. For example, "Player1" gives "Player1 wins!".
		/// </summary>
		public string PH_wins_EM
		{
			get { return "{0} wins!"; }
		}
		public string play
		{
			get { return "play"; }
		}
		/// <summary>
		/// The PlayerCards level bodies return rank names. The all-gold text repeats the King_Pong
		/// value, and the World Champ text differs from the World_Champion key.
		/// </summary>
		public string PlayerCards_AllGoldLevelBody
		{
			get { return "King Pong"; }
		}
		public string PlayerCards_ClubLevelBody
		{
			get { return "Club"; }
		}
		public string PlayerCards_InternationalLevelBody
		{
			get { return "International"; }
		}
		public string PlayerCards_LevelTitle
		{
			get { return "Level:"; }
		}
		public string PlayerCards_NationalLevelBody
		{
			get { return "National"; }
		}
		public string PlayerCards_RatingTitle
		{
			get { return "Rating:"; }
		}
		public string PlayerCards_WorldChampLevelBody
		{
			get { return "World Champ"; }
		}
		/// <summary>
		/// The PointOfSale titles take one argument, either at the start or after "Contacting". The
		/// NoTransactionsToRestore body names iTunes and an Apple ID inside the literal, so that
		/// text does not change with any argument.
		/// </summary>
		public string PointOfSale_BlockWhilstConnectingToStoreBody
		{
			get { return "(Make sure you have a working internet connection)"; }
		}
		public string PointOfSale_BlockWhilstConnectingToStoreTitle
		{
			get { return "Contacting {0}..."; }
		}
		public string PointOfSale_NoTransactionsToRestoreBody
		{
			get { return "iTunes says that no purchases have been made with this Apple ID."; }
		}
		public string PointOfSale_NoTransactionsToRestoreTitle
		{
			get { return "Nothing to restore"; }
		}
		public string PointOfSale_StoreUnavailableBody
		{
			get { return "We can't connect you to the store. Check your internet connection and then try again."; }
		}
		public string PointOfSale_StoreUnavailableTitle
		{
			get { return "{0} unavailable"; }
		}
		/// <summary>
		/// The placeholder opens the sentence. For example, "Google Play" gives "Google Play can't
		/// process your order. Please try again in a few moments.".
		/// </summary>
		public string PointOfSale_TransactionFailedBody
		{
			get { return "{0} can't process your order. Please try again in a few moments."; }
		}
		public string PointOfSale_TransactionFailedTitle
		{
			get { return "{0} says no"; }
		}
		public string PointOfSale_TransactionsRestoredBody
		{
			get { return "Your previous purchases have been restored to their former glory."; }
		}
		public string PointOfSale_TransactionsRestoredTitle
		{
			get { return "Purchases restored!"; }
		}
		public string PrestigeExplained_Body
		{
			get { return "Win Prestige in Multiplayer. Earn enough P and you'll trigger a bat skin Lucky Dip!"; }
		}
		public string PrestigeExplained_FooterText
		{
			get { return "Next Lucky Dip in:"; }
		}
		public string PrestigeExplained_Title
		{
			get { return "Multiplayer Prestige"; }
		}
		public string quarter_final
		{
			get { return "quarter final"; }
		}
		public string quick_tips
		{
			get { return "quick tips"; }
		}
		/// <summary>
		/// Needs three arguments. For example, ("Player1", "Player2", 3) gives "Player1 vs Player2
		/// in a Best Of 3".
		/// </summary>
		public string QuickGame_Ticker
		{
			get { return "{0} vs {1} in a Best Of {2}"; }
		}
		public string QuickGameQuitterLegacyDialog_Body
		{
			get { return "Are you sure you want to quit?"; }
		}
		public string QuickGameRestartLegacyDialog_Body
		{
			get { return "Are you sure you want to restart?"; }
		}
		/// <summary>
		/// QuickTips_0 to QuickTips_7 are contiguous, eight tips in all. The counts inside them,
		/// such as the nine bats, are literal text.
		/// </summary>
		public string QuickTips_0
		{
			get { return "The faster you stroke your finger, the faster you'll hit the ball. Stroke really fast to smash!"; }
		}
		public string QuickTips_1
		{
			get { return "For an advanced serve, simply double-tap below the table's baseline to toss the ball."; }
		}
		public string QuickTips_2
		{
			get { return "You can add Boost during a match - it'll help you hit the ball faster and add more spin."; }
		}
		public string QuickTips_3
		{
			get { return "To add spin to a shot, hit the ball then quickly drag your finger in the direction you'd like to spin."; }
		}
		public string QuickTips_4
		{
			get { return "Try to vary the length, angle, speed and spin of your shots in order to fox your opponent!"; }
		}
		public string QuickTips_5
		{
			get { return "There are 9 bats to play with. Win Reputation points in Career Mode to unlock better bats."; }
		}
		public string QuickTips_6
		{
			get { return "Don't forget to let the ball bounce before you hit it. There are no volleys allowed in table tennis!"; }
		}
		public string QuickTips_7
		{
			get { return "If you don't win gold in an event, you can enter it again to collect all its available Reputation."; }
		}
		public string quit
		{
			get { return "quit"; }
		}
		public string Quit_QM
		{
			get { return "Quit?"; }
		}
		/// <summary>
		/// The single placeholder sits in the second line. Three CRLF pairs build two paragraphs,
		/// so the body needs exactly one argument. The TitleLong and TitleShort keys each take one
		/// argument too.
		/// </summary>
		public string RateUs_Body
		{
			get { return "We hope you're enjoying Table Tennis Touch!\r\nIf you are, you can really help us by rating our game on the {0}.\r\n\r\nBut if you think we can do better, please email us. We'd love to hear from you!"; }
		}
		public string RateUs_Email
		{
			get { return "email"; }
		}
		public string RateUs_Never
		{
			get { return "never"; }
		}
		public string RateUs_RateUs
		{
			get { return "rate us"; }
		}
		public string RateUs_TitleLongMessage
		{
			get { return "Oh hello {0}!"; }
		}
		public string RateUs_TitleShortMessage
		{
			get { return "Oh hi {0}!"; }
		}
		public string Ready
		{
			get { return "ready"; }
		}
		/// <summary>
		/// A single plain sentence with no placeholder. ReputationExplained_FooterText and
		/// ReputationExplained_FooterAll are alternative footers returned as separate literals.
		/// </summary>
		public string ReputationExplained_Body
		{
			get { return "Reputation tracks your progress in Career. Earning R is the only way to progress through the ranks to unlock events, bats and opponents."; }
		}
		public string ReputationExplained_FooterAll
		{
			get { return "You've unlocked every event!"; }
		}
		public string ReputationExplained_FooterText
		{
			get { return "Your next Career event unlocks in:"; }
		}
		public string ReputationExplained_Title
		{
			get { return "Career Reputation"; }
		}
		public string restart
		{
			get { return "restart"; }
		}
		public string Restart_QM
		{
			get { return "Restart?"; }
		}
		public string returns
		{
			get { return "returns"; }
		}
		public string round_1
		{
			get { return "round 1"; }
		}
		public string round_2
		{
			get { return "round 2"; }
		}
		public string Searching_EL
		{
			get { return "Searching..."; }
		}
		public string semi_final
		{
			get { return "semi final"; }
		}
		public string sign_out
		{
			get { return "sign out"; }
		}
		public string single_set
		{
			get { return "single set"; }
		}
		public string skill_CN
		{
			get { return "skill:"; }
		}
		public string skins
		{
			get { return "skins"; }
		}
		/// <summary>
		/// The National and International texts differ only in the card name.
		/// </summary>
		public string SlowDown_InternationalBinder
		{
			get { return "You need more Reputation to get your International card. Keep going!"; }
		}
		public string SlowDown_NationalBinder
		{
			get { return "You need more Reputation to get your National card. Keep going!"; }
		}
		public string SlowDown_Title
		{
			get { return "Slow Down!"; }
		}
		public string speed_CN
		{
			get { return "speed:"; }
		}
		public string stamina_CN
		{
			get { return "stamina:"; }
		}
		/// <summary>
		/// One argument. For example, "World Champs" gives "The Final of the World Champs. Good
		/// luck!". The Semi Finals key below ends with a full stop instead.
		/// </summary>
		public string The_Final_of_the_PH_FS_Good_luck_EM
		{
			get { return "The Final of the {0}. Good luck!"; }
		}
		public string The_Semi_Finals_of_the_PH_FS
		{
			get { return "The Semi Finals of the {0}."; }
		}
		public string Time_Out
		{
			get { return "Time Out"; }
		}
		public string TimedEventsCommon_Faults
		{
			get { return "faults"; }
		}
		/// <summary>
		/// The two spaces between "houses" and "hit" are part of the returned value.
		/// </summary>
		public string TimedEventsCommon_HousesHit
		{
			get { return "houses  hit"; }
		}
		public string TimedEventsCommon_PersonalBest
		{
			get { return "personal best!"; }
		}
		public string TimedEventsCommon_Score
		{
			get { return "score"; }
		}
		public string TimedEventsCommon_Skittles
		{
			get { return "skittles"; }
		}
		public string TimedEventsCommon_ZonesHit
		{
			get { return "zones hit"; }
		}
		public string TimeOut_Ticker
		{
			get { return "Time out called! Press 'ready' to resume."; }
		}
		public string TimeOut_Title
		{
			get { return "timeout"; }
		}
		public string times_up_EM
		{
			get { return "time's up!"; }
		}
		/// <summary>
		/// The TimesUp labels end in a colon with no trailing space. The three medal texts are two
		/// lines, with the medal name first.
		/// </summary>
		public string TimesUp_BackToBack
		{
			get { return "Back-to-back:"; }
		}
		public string TimesUp_BallsHit
		{
			get { return "Balls Hit:"; }
		}
		public string TimesUp_BronzeMedal
		{
			get { return "Bronze medal!\r\nGreat effort, well done!"; }
		}
		public string TimesUp_Faults
		{
			get { return "Faults:"; }
		}
		public string TimesUp_Game
		{
			get { return "This Game:"; }
		}
		public string TimesUp_GoldMedal
		{
			get { return "Gold medal!\r\nTruly outstanding, world class!"; }
		}
		public string TimesUp_LongestRally
		{
			get { return "Longest Rally:"; }
		}
		public string TimesUp_NewPersonalBest
		{
			get { return "New Personal Best:"; }
		}
		public string TimesUp_NewRecord
		{
			get { return "NEW RECORD"; }
		}
		public string TimesUp_NoMedal
		{
			get { return "No medal this time. Keep trying!"; }
		}
		public string TimesUp_PersonalBest
		{
			get { return "Personal Best:"; }
		}
		public string TimesUp_PersonalBestNoMedal
		{
			get { return "No medal this time, but you made a new PB!"; }
		}
		public string TimesUp_PreviousRecord
		{
			get { return "Previous Record:"; }
		}
		public string TimesUp_Retry
		{
			get { return "retry"; }
		}
		public string TimesUp_SecondsSaved
		{
			get { return "Seconds Saved:"; }
		}
		public string TimesUp_SilverMedal
		{
			get { return "Silver medal!\r\nExcellent work, keep it up!"; }
		}
		public string TournamentType_GroupBasedKnockout
		{
			get { return "Group-based Knockout"; }
		}
		public string TournamentWonAnimator_TheAsPrefix
		{
			get { return "The {0}"; }
		}
		public string TrophiesView_Awards
		{
			get { return "awards"; }
		}
		/// <summary>
		/// One value holds two CRLF-separated labels, for a two-row display beside matching values.
		/// </summary>
		public string TrophiesView_TrophiesWonTrophiesRemaining
		{
			get { return "Trophies Won:\r\nTrophies Remaining:"; }
		}
		/// <summary>
		/// With 3 the text gives "You won 3 achievements!". With 1 it would read "You won 1
		/// achievements!", and the single form is a separate key with no placeholder.
		/// </summary>
		public string TrophiesWon_WonMultipleAchievements
		{
			get { return "You won {0} achievements!"; }
		}
		public string TrophiesWon_WonSingleAchievement
		{
			get { return "You won an achievement!"; }
		}
		/// <summary>
		/// The TrophyData keys run from 000 to 036 without gaps, 37 entries in all. Figures such as
		/// "100,000" are literal text with the comma written in, so no culture formatting applies
		/// to them.
		/// </summary>
		public string TrophyData_TrophyData_000
		{
			get { return "Complete your first tournament"; }
		}
		public string TrophyData_TrophyData_001
		{
			get { return "Win your first event"; }
		}
		public string TrophyData_TrophyData_002
		{
			get { return "Complete 5 tournaments"; }
		}
		public string TrophyData_TrophyData_003
		{
			get { return "Win in straight sets"; }
		}
		public string TrophyData_TrophyData_004
		{
			get { return "Win a tie break"; }
		}
		public string TrophyData_TrophyData_005
		{
			get { return "Win a game 11-0"; }
		}
		public string TrophyData_TrophyData_006
		{
			get { return "Lose a game 0-11"; }
		}
		public string TrophyData_TrophyData_007
		{
			get { return "Finish 1st in a tournament"; }
		}
		public string TrophyData_TrophyData_008
		{
			get { return "Win gold in a timed training event"; }
		}
		public string TrophyData_TrophyData_009
		{
			get { return "Win two events back to back"; }
		}
		public string TrophyData_TrophyData_010
		{
			get { return "Win a Throwdown event"; }
		}
		public string TrophyData_TrophyData_011
		{
			get { return "Win a Little House event"; }
		}
		public string TrophyData_TrophyData_012
		{
			get { return "Win a Skittles event"; }
		}
		public string TrophyData_TrophyData_013
		{
			get { return "Come back from 0-10 down to win"; }
		}
		public string TrophyData_TrophyData_014
		{
			get { return "Win a Squares event"; }
		}
		public string TrophyData_TrophyData_015
		{
			get { return "Win a Half Table event"; }
		}
		public string TrophyData_TrophyData_016
		{
			get { return "Open the National binder"; }
		}
		public string TrophyData_TrophyData_017
		{
			get { return "Get a x50 multiplier in Half Table"; }
		}
		public string TrophyData_TrophyData_018
		{
			get { return "Win all throwdowns"; }
		}
		public string TrophyData_TrophyData_019
		{
			get { return "Play and win with every bat in the range"; }
		}
		public string TrophyData_TrophyData_020
		{
			get { return "Play 500 rallies"; }
		}
		public string TrophyData_TrophyData_021
		{
			get { return "Play 100 games"; }
		}
		public string TrophyData_TrophyData_022
		{
			get { return "Open the International binder"; }
		}
		public string TrophyData_TrophyData_023
		{
			get { return "Hit 100,000 Reputation points"; }
		}
		public string TrophyData_TrophyData_024
		{
			get { return "Win all career events"; }
		}
		public string TrophyData_TrophyData_025
		{
			get { return "Win the World Champs"; }
		}
		public string TrophyData_TrophyData_026
		{
			get { return "Hit 250,000 Reputation points"; }
		}
		public string TrophyData_TrophyData_027
		{
			get { return "Attempt the same event 3 times in a row"; }
		}
		public string TrophyData_TrophyData_028
		{
			get { return "Play 13 games"; }
		}
		public string TrophyData_TrophyData_029
		{
			get { return "Hit 50,000 Reputation points"; }
		}
		public string TrophyData_TrophyData_030
		{
			get { return "Play 75 rallies"; }
		}
		public string TrophyData_TrophyData_031
		{
			get { return "Win a match without BOOST"; }
		}
		public string TrophyData_TrophyData_032
		{
			get { return "Win a tournament without BOOST"; }
		}
		public string TrophyData_TrophyData_033
		{
			get { return "Win the World Champs without BOOST"; }
		}
		public string TrophyData_TrophyData_034
		{
			get { return "Accumulate 20 applications of BOOST"; }
		}
		public string TrophyData_TrophyData_035
		{
			get { return "Accumulate 35 applications of BOOST"; }
		}
		public string TrophyData_TrophyData_036
		{
			get { return "Accumulate 70 applications of BOOST"; }
		}
		/// <summary>
		/// Like the HowToPlay texts, the longer instructions are wrapped in literal double quotes.
		/// The short feedback phrases that follow are lowercase with no quotes.
		/// </summary>
		public string Tutorial_AdvancedServeScreenInstruction
		{
			get { return "\"This serve can be fast with loads of side spin. Double-tap below the table to toss, then swipe upwards as it falls.\""; }
		}
		public string Tutorial_ALittleMoreSpinPlease
		{
			get { return "a little more spin please!"; }
		}
		public string Tutorial_DoubleTapBelowTheTable
		{
			get { return "double-tap below the table"; }
		}
		public string Tutorial_GoodTossBadTiming
		{
			get { return "good toss - bad timing"; }
		}
		public string Tutorial_HelloThere
		{
			get { return "Hello there!"; }
		}
		public string Tutorial_MoreSpinNeeded
		{
			get { return "more spin needed!"; }
		}
		public string Tutorial_NameEntryScreen
		{
			get { return "\"I'm Wiff Waff - your training robot. Sign up and we'll get started!\""; }
		}
		public string Tutorial_Nearly
		{
			get { return "nearly!"; }
		}
		public string Tutorial_NiceSpin
		{
			get { return "nice spin!"; }
		}
		public string Tutorial_OneMoreTry
		{
			get { return "one more try!"; }
		}
		public string Tutorial_ReturnsScreenInstruction
		{
			get { return "\"Place your finger near the bottom of the screen and swipe in the direction you want the ball to go to.\""; }
		}
		public string Tutorial_ServeScreenInstruction
		{
			get { return "\"To serve safely, position your bat below the table and stroke upwards through the ball.\""; }
		}
		public string Tutorial_ShowMeOneMore
		{
			get { return "show me one more!"; }
		}
		public string Tutorial_SoClose
		{
			get { return "so close!"; }
		}
		public string Tutorial_SpinScreenInstruction
		{
			get { return "\"Add side spin by quickly moving your finger to one side once you've hit the ball.\""; }
		}
		public string Tutorial_ThatsTheOne
		{
			get { return "that's the one!"; }
		}
		public string Tutorial_TryAgain
		{
			get { return "try again!"; }
		}
		/// <summary>
		/// One argument. For example, "Player1" gives "well done Player1!".
		/// </summary>
		public string Tutorial_WellDonePlayer
		{
			get { return "well done {0}!"; }
		}
		/// <summary>
		/// The key name and the value differ: this returns "not quite".
		/// </summary>
		public string Tutorial_WhatWasThat
		{
			get { return "not quite"; }
		}
		/// <summary>
		/// The CRLF pairs make hard line breaks in the middle of sentences and blank lines between
		/// paragraphs. Layout that wraps text on its own still keeps these breaks.
		/// </summary>
		public string UnlicensedMessageScreen_Content
		{
			get { return "The Google Play store says you haven't purchased this game.\r\n\r\nPlease check that you're signed in to your phone with the\r\nGoogle account you used to purchase this game.\r\n\r\nIf you think this message is wrong then please contact the\r\nGoogle Play store."; }
		}
		public string UnlicensedMessageScreen_Title
		{
			get { return "Sorry ..."; }
		}
		public string VersusConfig_BestOf
		{
			get { return "Best of"; }
		}
		/// <summary>
		/// The guest ticker takes one argument at the start, and the host ticker takes one before
		/// "configure", so "Player1" gives "Player1, configure the match then press 'play' to
		/// start.".
		/// </summary>
		public string VersusConfig_TickerGuest
		{
			get { return "{0} is configuring the match"; }
		}
		public string VersusConfig_TickerHost
		{
			get { return "{0}, configure the match then press 'play' to start."; }
		}
		public string VersusConfig_Title
		{
			get { return "VS"; }
		}
		public string vs
		{
			get { return "vs"; }
		}
		public string Wiff_Waff_says_CN
		{
			get { return "Wiff Waff says:"; }
		}
		/// <summary>
		/// Each WiffWaffSays_ timed event has one Bronze, one Silver and one Gold text. League and
		/// Tournament have two numbered variants per medal, and Throwdown has three Winner and
		/// three Loser variants. None takes an argument.
		/// </summary>
		public string WiffWaffSays_AccuracyZones_Bronze
		{
			get { return "Watch those zones as they get smaller - focus on accuracy and keep calm."; }
		}
		public string WiffWaffSays_AccuracyZones_Gold
		{
			get { return "Those zones just kept disappearing - you absolutely crushed that event!"; }
		}
		public string WiffWaffSays_AccuracyZones_Silver
		{
			get { return "There're a lot of zones to hit to make the gold. You were pretty close today."; }
		}
		public string WiffWaffSays_HalfTable_Bronze
		{
			get { return "It's no easy thing playing on a folded table. You're almost there, just keep practicing!"; }
		}
		public string WiffWaffSays_HalfTable_Gold
		{
			get { return "You were all over those targets. An outstanding result, well done!"; }
		}
		public string WiffWaffSays_HalfTable_Silver
		{
			get { return "That was a nice steady finish. Not quite the gold, but don't be disappointed!"; }
		}
		public string WiffWaffSays_League_Bronze_00
		{
			get { return "Keep practicing your shots - lots of speed and spin variations and you'll come out on top."; }
		}
		public string WiffWaffSays_League_Bronze_01
		{
			get { return "You weren't the victor today, but you still put up a great fight. Try again!"; }
		}
		public string WiffWaffSays_League_Gold_00
		{
			get { return "Those other guys didn't stand a chance. Top class stuff!"; }
		}
		public string WiffWaffSays_League_Gold_01
		{
			get { return "You totally dominated that league - and have a gold medal to show for it!"; }
		}
		public string WiffWaffSays_League_Silver_00
		{
			get { return "You almost made the gold... still, an excellent finish in second place."; }
		}
		public string WiffWaffSays_League_Silver_01
		{
			get { return "I can't believe how close you were - just one place off the gold finish!"; }
		}
		public string WiffWaffSays_LittleHouse_Bronze
		{
			get { return "Dust off that bat and let's give this another go. Increase the spin to win!"; }
		}
		public string WiffWaffSays_LittleHouse_Gold
		{
			get { return "Serving like that is a talent - you clearly have it in abundance. Gold medal!"; }
		}
		public string WiffWaffSays_LittleHouse_Silver
		{
			get { return "Clearly you know what you're doing. A few more on target and you're fit for gold!"; }
		}
		public string WiffWaffSays_MostReturns_Bronze
		{
			get { return "You know what they say, if at first you don't succeed... hit some more table tennis balls."; }
		}
		public string WiffWaffSays_MostReturns_Gold
		{
			get { return "Wow, you certainly know how to keep the ball in play. Top marks - gold medal!"; }
		}
		public string WiffWaffSays_MostReturns_Silver
		{
			get { return "That was a pretty valiant effort. With a little more practice, you'll make the gold."; }
		}
		public string WiffWaffSays_Skittles_Bronze
		{
			get { return "You're getting the hang of it - you just need a little more accuracy in your ball placement."; }
		}
		public string WiffWaffSays_Skittles_Gold
		{
			get { return "Amazing work, you absolutely stormed that event - the skittles didn't stand a chance!"; }
		}
		public string WiffWaffSays_Skittles_Silver
		{
			get { return "That's some pretty impressive work against those skittles. A silver medal!"; }
		}
		public string WiffWaffSays_SpecialEvent_Bronze
		{
			get { return "It was a great event today, but the top prizes escaped you. Give it another go!"; }
		}
		public string WiffWaffSays_SpecialEvent_Gold
		{
			get { return "You were the best player on the circuit today. An incredible final round performance!"; }
		}
		public string WiffWaffSays_SpecialEvent_Silver
		{
			get { return "Impressive ... a top level tournament and you walked away with a silver medal. Well done!"; }
		}
		public string WiffWaffSays_Squares_Bronze
		{
			get { return "Don't let the reduced target area put you off - consistency will see you reach the top medals."; }
		}
		public string WiffWaffSays_Squares_Gold
		{
			get { return "Do you even make mistakes? That really was quite incredible to watch!"; }
		}
		public string WiffWaffSays_Squares_Silver
		{
			get { return "There wasn't much standing in your way of a gold medal today... give it one more try!"; }
		}
		/// <summary>
		/// The Throwdown loser texts 00 and 01 end without punctuation, while 02 ends in an
		/// exclamation mark.
		/// </summary>
		public string WiffWaffSays_Throwdown_Loser_00
		{
			get { return "Unlucky this time but I know you've got the skill to beat him"; }
		}
		public string WiffWaffSays_Throwdown_Loser_01
		{
			get { return "It wasn't your day today. Dust yourself down and get back out there"; }
		}
		public string WiffWaffSays_Throwdown_Loser_02
		{
			get { return "You may have lost your stake but you've still got your pride!"; }
		}
		public string WiffWaffSays_Throwdown_Winner_00
		{
			get { return "Wow, what a result and what a match! Incredible!"; }
		}
		public string WiffWaffSays_Throwdown_Winner_01
		{
			get { return "Nice moves out there... I'm so proud of you!"; }
		}
		public string WiffWaffSays_Throwdown_Winner_02
		{
			get { return "He put up his best fight today, but you totally dominated!"; }
		}
		public string WiffWaffSays_Tournament_Bronze_00
		{
			get { return "It just wasn't your day today. I'm sure you'll come back fighting next time..."; }
		}
		public string WiffWaffSays_Tournament_Bronze_01
		{
			get { return "It's a tough field of competitors, but with enough practice, you'll get 'em..."; }
		}
		public string WiffWaffSays_Tournament_Gold_00
		{
			get { return "You entered. You played. You destroyed them all! Well done!"; }
		}
		public string WiffWaffSays_Tournament_Gold_01
		{
			get { return "Wow, you really showed the rest of the field who's boss! Incredible result!"; }
		}
		public string WiffWaffSays_Tournament_Silver_00
		{
			get { return "That was a tough final, but still a great result - 2nd place!"; }
		}
		public string WiffWaffSays_Tournament_Silver_01
		{
			get { return "It was unlucky not to walk away with the gold, but silver is still pretty sweet!"; }
		}
		/// <summary>
		/// Returns "World Champion", which differs from the "World Champ" text of
		/// PlayerCards_WorldChampLevelBody. The two are separate literals.
		/// </summary>
		public string World_Champion
		{
			get { return "World Champion"; }
		}
		/// <summary>
		/// The yes and no keys return lowercase words with no punctuation.
		/// </summary>
		public string yes
		{
			get { return "yes"; }
		}
	}
}
