/*
 * Holds one shared text object and exposes the game's display strings as static properties, nearly
 * all of which forward to the member of the same name on that object. Which strings callers see
 * therefore depends on which object is installed when they read a property. A static constructor
 * installs the English set before any member is used. SetLanguage swaps in another set chosen by a
 * short language code, falling back to English with a logged warning for any code it does not
 * match. It then tries to apply a matching culture to the calling thread, logging and carrying on
 * if that step throws.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Translations
{
    public class Text
    {
        /// <summary>
        /// Single shared text set that the forwarding properties read. It is never null: the static
        /// constructor assigns it, and each branch of SetLanguage assigns a freshly built instance.
        /// Reads therefore need no null check. Swapping this reference is the whole text switch,
        /// since no other state in this class holds language-specific strings.
        /// </summary>
        private static IText current;

        /// <summary>
        /// Code last passed to SetLanguage, stored exactly as given and before any check. It is
        /// null until SetLanguage first runs, because the static constructor sets only the text
        /// object. For an unmatched code such as "nl" it stays "nl" while the texts fall back to
        /// English, so it does not by itself show which text set is active. Only SetLanguage writes
        /// it, since the setter is private.
        /// </summary>
        public static string CurrentLanguage { get; private set; }

        /// <summary>
        /// Runs once, before any static member of Text is first used, so the first property read
        /// already gets English strings even if SetLanguage is never called. It sets neither
        /// CurrentLanguage nor any thread culture; both change only through SetLanguage.
        /// </summary>
        static Text()
        {
            current = new TranslatedText_en();
        }

        /// <summary>
        /// Replaces the text set for the given code, then tries to match the calling thread's
        /// cultures to it. Matching is an exact, case-sensitive ordinal compare against twelve
        /// codes, so "EN", "pt-BR" or "zh-CN" all miss and take the English fallback. A new text
        /// object is built on every call, even when the language has not changed. The text swap
        /// finishes before the culture step, so a culture failure never leaves the old texts in
        /// place.
        /// </summary>
        public static void SetLanguage(string lang)
        {
            // Stored before the switch and before any fallback. The default branch below reassigns
            // only the local parameter, not this property, so the property keeps the caller's
            // value.
            CurrentLanguage = lang;
            // A C# switch on a null string matches no case and goes to default. SetLanguage(null)
            // therefore gives English texts, a warning, and a null CurrentLanguage.
            switch (CurrentLanguage)
            {
                // Three codes run language and region together with no separator. Variants such as
                // "pt-br", "pt_BR" or "zh-TW" do not match any case and fall back to English.
                case "ptbr":
                    Text.current = new TranslatedText_ptbr();
                    break;
                case "zhcn":
                    Text.current = new TranslatedText_zhcn();
                    break;
                case "zhtw":
                    Text.current = new TranslatedText_zhtw();
                    break;
                case "de":
                    Text.current = new TranslatedText_de();
                    break;
                // English is listed as its own case so that a correct English request installs the
                // English set without logging the unsupported-language warning that the default
                // branch writes.
                case "en":
                    Text.current = new TranslatedText_en();
                    break;
                case "es":
                    Text.current = new TranslatedText_es();
                    break;
                case "fr":
                    Text.current = new TranslatedText_fr();
                    break;
                case "it":
                    Text.current = new TranslatedText_it();
                    break;
                case "ja":
                    Text.current = new TranslatedText_ja();
                    break;
                case "ko":
                    Text.current = new TranslatedText_ko();
                    break;
                case "ru":
                    Text.current = new TranslatedText_ru();
                    break;
                case "tr":
                    Text.current = new TranslatedText_tr();
                    break;
                // Catch-all for every other value, including the empty string, null, and any of
                // the listed codes in different letter case.
                default :
                    // Logs the caller's original value, because the parameter is reassigned only
                    // on the next line. With null, string concatenation adds nothing, so the
                    // message ends right after the colon and space.
                    M.LogWarning("Unsupported Text language requested: " + lang);
                    // Reassigning the parameter sends the culture lookup below to English, so the
                    // thread culture is picked for the English texts now in use. Example:
                    // SetLanguage("nl") leaves CurrentLanguage "nl", installs English texts, and
                    // looks up the culture for "en".
                    lang = "en";
                    Text.current = new TranslatedText_en();
                    break;
            }

            // The culture step is best-effort. Any exception from fetching the repository, from
            // the lookup, from reading Culture, or from the CultureInfo constructor is caught, so
            // SetLanguage does not throw for any of these. The new text set stays installed
            // whatever happens here.
            try
            {
                // The culture name comes from the entry the repository returns for the code; after
                // a fallback that code is "en". CultureInfo's constructor throws for a null name
                // or one the runtime does not recognise, which lands in the catch below.
                var regionInfo = new System.Globalization.CultureInfo(
                    SL.Get<ILanguageRepo>().GetByCountry(lang).Culture);

                // Only the calling thread changes. CurrentCulture drives number, date and casing
                // rules there, and CurrentUICulture drives resource lookups. Other threads keep
                // their own cultures, so formatting done elsewhere does not follow this call.
                System.Threading.Thread.CurrentThread.CurrentCulture = regionInfo;
                // Uses the same CultureInfo instance as the line above, so on success the
                // formatting culture and the UI culture agree.
                System.Threading.Thread.CurrentThread.CurrentUICulture = regionInfo;
            }
            catch (Exception)
            {
                // The exception object is discarded, so only the code reaches the log, and after a
                // fallback that code is "en" rather than the caller's value. If the lookup or the
                // constructor threw, the thread cultures are as they were before the call, while
                // the text set has already switched.
                M.LogWarning("Unable to set the culture to: " + lang);
            }
        }

        /// <summary>
        /// Shows the forwarding pattern that nearly every property below follows. The getter reads
        /// the shared text object on each access, with no caching, so the result follows the most
        /// recent SetLanguage. A string copied into a label keeps its old language until it is read
        /// again after a switch. Despite the Common_ ordinals further down, there is no
        /// Common_FirstPlace; this property is the only first-place counterpart to
        /// Common_SecondPlace and the later ordinals.
        /// </summary>
        public static string _1st_Place
        {
            get { return current._1st_Place; }
        }
        public static string _continue
        {
            get { return current._continue; }
        }
        /// <summary>
        /// Lowercase properties such as this one are spread through the list next to PascalCase
        /// ones, so a search by one casing style can miss related texts.
        /// </summary>
        public static string arcade
        {
            get { return current.arcade; }
        }
        /// <summary>
        /// The Arcade texts cover the locked-event details, the quit dialog body and the two
        /// ArcadeView messages. Each reads its own member on the text set, so no two of them share
        /// a string even where the wording may overlap.
        /// </summary>
        public static string ArcadeLockedEventDetails_Body
        {
            get { return current.ArcadeLockedEventDetails_Body; }
        }
        public static string ArcadeLockedEventDetails_Locked
        {
            get { return current.ArcadeLockedEventDetails_Locked; }
        }
        public static string ArcadeQuitLegacyDialog_Body
        {
            get { return current.ArcadeQuitLegacyDialog_Body; }
        }
        public static string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
        {
            get { return current.ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames; }
        }
        public static string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
        {
            get { return current.ArcadeView_EarnRInCareerToUnlockAllTheMiniGames; }
        }
        /// <summary>
        /// Nine Arena_ properties, Arena_Random among them. Arena_Random is a separate entry with
        /// its own text, not a computed pick from the other eight.
        /// </summary>
        public static string Arena_ArtsCentre
        {
            get { return current.Arena_ArtsCentre; }
        }
        public static string Arena_ChurchHall
        {
            get { return current.Arena_ChurchHall; }
        }
        public static string Arena_DanceStudio
        {
            get { return current.Arena_DanceStudio; }
        }
        public static string Arena_Garage
        {
            get { return current.Arena_Garage; }
        }
        public static string Arena_Nightclub
        {
            get { return current.Arena_Nightclub; }
        }
        public static string Arena_Random
        {
            get { return current.Arena_Random; }
        }
        public static string Arena_SportsComplex
        {
            get { return current.Arena_SportsComplex; }
        }
        public static string Arena_TableTennisClub
        {
            get { return current.Arena_TableTennisClub; }
        }
        public static string Arena_VillageHall
        {
            get { return current.Arena_VillageHall; }
        }
        public static string armed_with
        {
            get { return current.armed_with; }
        }
        /// <summary>
        /// Five AudioSheet_ texts: Ambient, Ball, Music, Ticker and Title.
        /// </summary>
        public static string AudioSheet_Ambient
        {
            get { return current.AudioSheet_Ambient; }
        }
        public static string AudioSheet_Ball
        {
            get { return current.AudioSheet_Ball; }
        }
        public static string AudioSheet_Music
        {
            get { return current.AudioSheet_Music; }
        }
        public static string AudioSheet_Ticker
        {
            get { return current.AudioSheet_Ticker; }
        }
        public static string AudioSheet_Title
        {
            get { return current.AudioSheet_Title; }
        }
        /// <summary>
        /// Nine numbered descriptions, 000 through 008, zero-based and padded to three digits.
        /// There is no indexed accessor in this class, so code working from a number must map it to
        /// the property itself; for example index 4 corresponds to BatData_Description_004.
        /// </summary>
        public static string BatData_Description_000
        {
            get { return current.BatData_Description_000; }
        }
        public static string BatData_Description_001
        {
            get { return current.BatData_Description_001; }
        }
        public static string BatData_Description_002
        {
            get { return current.BatData_Description_002; }
        }
        public static string BatData_Description_003
        {
            get { return current.BatData_Description_003; }
        }
        public static string BatData_Description_004
        {
            get { return current.BatData_Description_004; }
        }
        public static string BatData_Description_005
        {
            get { return current.BatData_Description_005; }
        }
        public static string BatData_Description_006
        {
            get { return current.BatData_Description_006; }
        }
        public static string BatData_Description_007
        {
            get { return current.BatData_Description_007; }
        }
        public static string BatData_Description_008
        {
            get { return current.BatData_Description_008; }
        }
        /// <summary>
        /// BatSelector_ has three entries and BatSkinSelector_ has seven. The skin-locked case has
        /// two body variants, SkinLockedBody and SkinLockedNoBuyOptionBody, and both share the one
        /// SkinLockedTitle.
        /// </summary>
        public static string BatSelector_ItemLocked
        {
            get { return current.BatSelector_ItemLocked; }
        }
        public static string BatSelector_Spin
        {
            get { return current.BatSelector_Spin; }
        }
        public static string BatSelector_Ticker
        {
            get { return current.BatSelector_Ticker; }
        }
        /// <summary>
        /// Separate from the BatSkinSelector_ group, though the name is close; it is read from its
        /// own member of the text set.
        /// </summary>
        public static string BatSkinData_NoSkin
        {
            get { return current.BatSkinData_NoSkin; }
        }
        public static string BatSkinSelector_BuyNow
        {
            get { return current.BatSkinSelector_BuyNow; }
        }
        public static string BatSkinSelector_SkinLockedBody
        {
            get { return current.BatSkinSelector_SkinLockedBody; }
        }
        public static string BatSkinSelector_SkinLockedNoBuyOptionBody
        {
            get { return current.BatSkinSelector_SkinLockedNoBuyOptionBody; }
        }
        public static string BatSkinSelector_SkinLockedTitle
        {
            get { return current.BatSkinSelector_SkinLockedTitle; }
        }
        public static string BatSkinSelector_SkinPurchasedBody
        {
            get { return current.BatSkinSelector_SkinPurchasedBody; }
        }
        public static string BatSkinSelector_Ticker
        {
            get { return current.BatSkinSelector_Ticker; }
        }
        public static string BatSkinSelector_TickerInTab
        {
            get { return current.BatSkinSelector_TickerInTab; }
        }
        public static string best_of_PH
        {
            get { return current.best_of_PH; }
        }
        /// <summary>
        /// Three binder names: Club, National and International. The SlowDown_ texts further down
        /// have only National and International binder variants.
        /// </summary>
        public static string Binder_Club
        {
            get { return current.Binder_Club; }
        }
        public static string Binder_International
        {
            get { return current.Binder_International; }
        }
        public static string Binder_National
        {
            get { return current.Binder_National; }
        }
        /// <summary>
        /// Two texts for the boost-unavailable dialog, each read independently from the text set.
        /// </summary>
        public static string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
        {
            get { return current.BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer; }
        }
        public static string BoostUnavailableDialogController_ItsAllGone
        {
            get { return current.BoostUnavailableDialogController_ItsAllGone; }
        }
        /// <summary>
        /// Seven CareerController_ ticker strings. Each is returned as stored; any placeholders
        /// inside them are not filled in here.
        /// </summary>
        public static string CareerController_CareerIsCompleteTicker
        {
            get { return current.CareerController_CareerIsCompleteTicker; }
        }
        public static string CareerController_ChampionshipsTicker
        {
            get { return current.CareerController_ChampionshipsTicker; }
        }
        public static string CareerController_InternationalSuperstarTicker
        {
            get { return current.CareerController_InternationalSuperstarTicker; }
        }
        public static string CareerController_NationalStarTicker
        {
            get { return current.CareerController_NationalStarTicker; }
        }
        public static string CareerController_OpenTheClubBinderTicker
        {
            get { return current.CareerController_OpenTheClubBinderTicker; }
        }
        public static string CareerController_ProgressYourClubCareerTicker
        {
            get { return current.CareerController_ProgressYourClubCareerTicker; }
        }
        public static string CareerController_WinGoldInEventsTicker
        {
            get { return current.CareerController_WinGoldInEventsTicker; }
        }
        /// <summary>
        /// Nine in-game texts for career events, among them the Gold, Silver and Bronze medallist
        /// lines and the two personal-best texts.
        /// </summary>
        public static string CareerEventInGame_BigWinner
        {
            get { return current.CareerEventInGame_BigWinner; }
        }
        public static string CareerEventInGame_BronzeMedalist
        {
            get { return current.CareerEventInGame_BronzeMedalist; }
        }
        public static string CareerEventInGame_Defeated
        {
            get { return current.CareerEventInGame_Defeated; }
        }
        public static string CareerEventInGame_FinishHim
        {
            get { return current.CareerEventInGame_FinishHim; }
        }
        public static string CareerEventInGame_GoldMedalist
        {
            get { return current.CareerEventInGame_GoldMedalist; }
        }
        public static string CareerEventInGame_HitSelectToSetAPersonalBest
        {
            get { return current.CareerEventInGame_HitSelectToSetAPersonalBest; }
        }
        public static string CareerEventInGame_OutOfMedals
        {
            get { return current.CareerEventInGame_OutOfMedals; }
        }
        public static string CareerEventInGame_SilverMedalist
        {
            get { return current.CareerEventInGame_SilverMedalist; }
        }
        public static string CareerEventInGame_YourPersonalBestIs
        {
            get { return current.CareerEventInGame_YourPersonalBestIs; }
        }
        /// <summary>
        /// Career restart and quit dialog bodies exist separately for events, tournaments and plain
        /// career. Each is its own property, so changing one leaves the others as they are.
        /// </summary>
        public static string CareerEventRestartLegacyDialog_Body
        {
            get { return current.CareerEventRestartLegacyDialog_Body; }
        }
        /// <summary>
        /// Two Squares texts for career events, MyBad and WinnerBonus.
        /// </summary>
        public static string CareerEventsSquares_MyBad
        {
            get { return current.CareerEventsSquares_MyBad; }
        }
        public static string CareerEventsSquares_WinnerBonus
        {
            get { return current.CareerEventsSquares_WinnerBonus; }
        }
        /// <summary>
        /// Four CareerLevelController_ messages, independent of the CareerController_ tickers
        /// above.
        /// </summary>
        public static string CareerLevelController_TapAnyEventToEnter
        {
            get { return current.CareerLevelController_TapAnyEventToEnter; }
        }
        public static string CareerLevelController_YouDidIt
        {
            get { return current.CareerLevelController_YouDidIt; }
        }
        public static string CareerLevelController_YoureSoClose
        {
            get { return current.CareerLevelController_YoureSoClose; }
        }
        public static string CareerLevelController_YourNextEventUnlocks
        {
            get { return current.CareerLevelController_YourNextEventUnlocks; }
        }
        /// <summary>
        /// Twelve CareerProgress_ labels covering the bonus lines, faults, the perfect label, event
        /// finish, and the reputation earned and total reputation figures. Only the labels come
        /// from here; the numbers shown beside them do not.
        /// </summary>
        public static string CareerProgress_AchievementBonus
        {
            get { return current.CareerProgress_AchievementBonus; }
        }
        public static string CareerProgress_BackToBackBonus
        {
            get { return current.CareerProgress_BackToBackBonus; }
        }
        public static string CareerProgress_BallsHitBonus
        {
            get { return current.CareerProgress_BallsHitBonus; }
        }
        public static string CareerProgress_CareerProgress
        {
            get { return current.CareerProgress_CareerProgress; }
        }
        public static string CareerProgress_EventFinish
        {
            get { return current.CareerProgress_EventFinish; }
        }
        public static string CareerProgress_Faults
        {
            get { return current.CareerProgress_Faults; }
        }
        public static string CareerProgress_LongestRallyBonus
        {
            get { return current.CareerProgress_LongestRallyBonus; }
        }
        public static string CareerProgress_NoFaultBonus
        {
            get { return current.CareerProgress_NoFaultBonus; }
        }
        public static string CareerProgress_Perfect
        {
            get { return current.CareerProgress_Perfect; }
        }
        public static string CareerProgress_ReputationEarned
        {
            get { return current.CareerProgress_ReputationEarned; }
        }
        public static string CareerProgress_ReturnsBonus
        {
            get { return current.CareerProgress_ReturnsBonus; }
        }
        public static string CareerProgress_TotalReputation
        {
            get { return current.CareerProgress_TotalReputation; }
        }
        public static string CareerQuitLegacyDialog_Body
        {
            get { return current.CareerQuitLegacyDialog_Body; }
        }
        public static string CareerTournamentRestartLegacyDialog_Body
        {
            get { return current.CareerTournamentRestartLegacyDialog_Body; }
        }
        /// <summary>
        /// Common_ holds shared labels used across screens. Ordinals come in two forms:
        /// Common_First through Common_Sixth, and Common_SecondPlace through Common_SixthPlace,
        /// where the fourth-place form is spelled Common_ForthPlace. First place in the "Place"
        /// form is _1st_Place at the top of the list.
        /// </summary>
        public static string Common_Back
        {
            get { return current.Common_Back; }
        }
        public static string Common_Cancel
        {
            get { return current.Common_Cancel; }
        }
        public static string Common_Demo
        {
            get { return current.Common_Demo; }
        }
        public static string Common_Feedback
        {
            get { return current.Common_Feedback; }
        }
        /// <summary>
        /// Fifth comes before FifthPlace, and the ordinal properties are interleaved with the other
        /// Common_ entries in name order rather than grouped by rank, so the full rank set has to
        /// be collected from across this block.
        /// </summary>
        public static string Common_Fifth
        {
            get { return current.Common_Fifth; }
        }
        public static string Common_FifthPlace
        {
            get { return current.Common_FifthPlace; }
        }
        public static string Common_Finalist
        {
            get { return current.Common_Finalist; }
        }
        public static string Common_First
        {
            get { return current.Common_First; }
        }
        public static string Common_ForthPlace
        {
            get { return current.Common_ForthPlace; }
        }
        public static string Common_Forum
        {
            get { return current.Common_Forum; }
        }
        public static string Common_Fourth
        {
            get { return current.Common_Fourth; }
        }
        /// <summary>
        /// Loading, Ok, Select, Try, UpdateNow and Waiting are Common_ labels alongside the
        /// ordinals, each forwarding to its own member.
        /// </summary>
        public static string Common_Loading
        {
            get { return current.Common_Loading; }
        }
        public static string Common_Ok
        {
            get { return current.Common_Ok; }
        }
        public static string Common_QuarterFinalist
        {
            get { return current.Common_QuarterFinalist; }
        }
        public static string Common_Resume
        {
            get { return current.Common_Resume; }
        }
        public static string Common_Second
        {
            get { return current.Common_Second; }
        }
        public static string Common_SecondPlace
        {
            get { return current.Common_SecondPlace; }
        }
        public static string Common_Select
        {
            get { return current.Common_Select; }
        }
        public static string Common_SemiFinalist
        {
            get { return current.Common_SemiFinalist; }
        }
        public static string Common_Sixth
        {
            get { return current.Common_Sixth; }
        }
        public static string Common_SixthPlace
        {
            get { return current.Common_SixthPlace; }
        }
        public static string Common_Third
        {
            get { return current.Common_Third; }
        }
        public static string Common_ThirdPlace
        {
            get { return current.Common_ThirdPlace; }
        }
        public static string Common_Try
        {
            get { return current.Common_Try; }
        }
        public static string Common_UpdateNow
        {
            get { return current.Common_UpdateNow; }
        }
        public static string Common_Waiting
        {
            get { return current.Common_Waiting; }
        }
        public static string control_CN
        {
            get { return current.control_CN; }
        }
        /// <summary>
        /// Fifteen ControlsSheet_ texts. Grip has Body, Title and two option labels (Penhold and
        /// Western), Touch has Body, Title and two option labels (Absolute and Relative), Offset
        /// and Opacity each have Body and Title, and there are also a Ticker and a sheet Title.
        /// </summary>
        public static string ControlsSheet_GripBody
        {
            get { return current.ControlsSheet_GripBody; }
        }
        public static string ControlsSheet_GripPenhold
        {
            get { return current.ControlsSheet_GripPenhold; }
        }
        public static string ControlsSheet_GripTitle
        {
            get { return current.ControlsSheet_GripTitle; }
        }
        public static string ControlsSheet_GripWestern
        {
            get { return current.ControlsSheet_GripWestern; }
        }
        public static string ControlsSheet_OffsetBody
        {
            get { return current.ControlsSheet_OffsetBody; }
        }
        public static string ControlsSheet_OffsetTitle
        {
            get { return current.ControlsSheet_OffsetTitle; }
        }
        public static string ControlsSheet_OpacityBody
        {
            get { return current.ControlsSheet_OpacityBody; }
        }
        public static string ControlsSheet_OpacityTitle
        {
            get { return current.ControlsSheet_OpacityTitle; }
        }
        public static string ControlsSheet_Ticker
        {
            get { return current.ControlsSheet_Ticker; }
        }
        public static string ControlsSheet_Title
        {
            get { return current.ControlsSheet_Title; }
        }
        public static string ControlsSheet_TouchAbsolute
        {
            get { return current.ControlsSheet_TouchAbsolute; }
        }
        public static string ControlsSheet_TouchBody
        {
            get { return current.ControlsSheet_TouchBody; }
        }
        public static string ControlsSheet_TouchRelative
        {
            get { return current.ControlsSheet_TouchRelative; }
        }
        public static string ControlsSheet_TouchTitle
        {
            get { return current.ControlsSheet_TouchTitle; }
        }
        /// <summary>
        /// Seventy-eight Country_ properties, one fixed name per entry; the installed text set
        /// decides the wording. These names are unrelated to the twelve codes SetLanguage accepts,
        /// so adding a country here needs no change to SetLanguage, and adding a language needs no
        /// new country property.
        /// </summary>
        public static string Country_Argentina
        {
            get { return current.Country_Argentina; }
        }
        public static string Country_Australia
        {
            get { return current.Country_Australia; }
        }
        public static string Country_Austria
        {
            get { return current.Country_Austria; }
        }
        public static string Country_Azerbaijan
        {
            get { return current.Country_Azerbaijan; }
        }
        public static string Country_Belarus
        {
            get { return current.Country_Belarus; }
        }
        public static string Country_Belgium
        {
            get { return current.Country_Belgium; }
        }
        public static string Country_Brazil
        {
            get { return current.Country_Brazil; }
        }
        public static string Country_Bulgaria
        {
            get { return current.Country_Bulgaria; }
        }
        public static string Country_Canada
        {
            get { return current.Country_Canada; }
        }
        public static string Country_Chile
        {
            get { return current.Country_Chile; }
        }
        public static string Country_China
        {
            get { return current.Country_China; }
        }
        public static string Country_Colombia
        {
            get { return current.Country_Colombia; }
        }
        public static string Country_CostaRica
        {
            get { return current.Country_CostaRica; }
        }
        public static string Country_Croatia
        {
            get { return current.Country_Croatia; }
        }
        public static string Country_Cyprus
        {
            get { return current.Country_Cyprus; }
        }
        public static string Country_CzechRepublic
        {
            get { return current.Country_CzechRepublic; }
        }
        public static string Country_Denmark
        {
            get { return current.Country_Denmark; }
        }
        public static string Country_Ecuador
        {
            get { return current.Country_Ecuador; }
        }
        public static string Country_Egypt
        {
            get { return current.Country_Egypt; }
        }
        /// <summary>
        /// England, Scotland, Wales and UnitedKingdom are four separate entries, each with its own
        /// text.
        /// </summary>
        public static string Country_England
        {
            get { return current.Country_England; }
        }
        public static string Country_Estonia
        {
            get { return current.Country_Estonia; }
        }
        public static string Country_Finland
        {
            get { return current.Country_Finland; }
        }
        public static string Country_France
        {
            get { return current.Country_France; }
        }
        public static string Country_Germany
        {
            get { return current.Country_Germany; }
        }
        public static string Country_Greece
        {
            get { return current.Country_Greece; }
        }
        public static string Country_HongKong
        {
            get { return current.Country_HongKong; }
        }
        public static string Country_Hungary
        {
            get { return current.Country_Hungary; }
        }
        public static string Country_Iceland
        {
            get { return current.Country_Iceland; }
        }
        public static string Country_India
        {
            get { return current.Country_India; }
        }
        public static string Country_Indonesia
        {
            get { return current.Country_Indonesia; }
        }
        public static string Country_Ireland
        {
            get { return current.Country_Ireland; }
        }
        public static string Country_Israel
        {
            get { return current.Country_Israel; }
        }
        public static string Country_Italy
        {
            get { return current.Country_Italy; }
        }
        public static string Country_Japan
        {
            get { return current.Country_Japan; }
        }
        public static string Country_Kazakhstan
        {
            get { return current.Country_Kazakhstan; }
        }
        public static string Country_Kuwait
        {
            get { return current.Country_Kuwait; }
        }
        public static string Country_Latvia
        {
            get { return current.Country_Latvia; }
        }
        public static string Country_Lebanon
        {
            get { return current.Country_Lebanon; }
        }
        public static string Country_Lithuania
        {
            get { return current.Country_Lithuania; }
        }
        public static string Country_Luxembourg
        {
            get { return current.Country_Luxembourg; }
        }
        public static string Country_Malaysia
        {
            get { return current.Country_Malaysia; }
        }
        public static string Country_Malta
        {
            get { return current.Country_Malta; }
        }
        public static string Country_Mexico
        {
            get { return current.Country_Mexico; }
        }
        public static string Country_Netherlands
        {
            get { return current.Country_Netherlands; }
        }
        public static string Country_NewZealand
        {
            get { return current.Country_NewZealand; }
        }
        public static string Country_Norway
        {
            get { return current.Country_Norway; }
        }
        public static string Country_Pakistan
        {
            get { return current.Country_Pakistan; }
        }
        public static string Country_Paraguay
        {
            get { return current.Country_Paraguay; }
        }
        public static string Country_Peru
        {
            get { return current.Country_Peru; }
        }
        public static string Country_Philippines
        {
            get { return current.Country_Philippines; }
        }
        /// <summary>
        /// This entry and the other Country_ entries further down are ordinary forwarding
        /// properties like their neighbours, placed in name order.
        /// </summary>
        public static string Country_Pirate
        {
            get { return current.Country_Pirate; }
        }
        public static string Country_Poland
        {
            get { return current.Country_Poland; }
        }
        public static string Country_Portugal
        {
            get { return current.Country_Portugal; }
        }
        public static string Country_Qatar
        {
            get { return current.Country_Qatar; }
        }
        public static string Country_Romania
        {
            get { return current.Country_Romania; }
        }
        public static string Country_Russia
        {
            get { return current.Country_Russia; }
        }
        public static string Country_SaudiArabia
        {
            get { return current.Country_SaudiArabia; }
        }
        public static string Country_Scotland
        {
            get { return current.Country_Scotland; }
        }
        public static string Country_Singapore
        {
            get { return current.Country_Singapore; }
        }
        public static string Country_Slovakia
        {
            get { return current.Country_Slovakia; }
        }
        public static string Country_Slovenia
        {
            get { return current.Country_Slovenia; }
        }
        public static string Country_SouthAfrica
        {
            get { return current.Country_SouthAfrica; }
        }
        public static string Country_SouthKorea
        {
            get { return current.Country_SouthKorea; }
        }
        public static string Country_Spain
        {
            get { return current.Country_Spain; }
        }
        public static string Country_Sweden
        {
            get { return current.Country_Sweden; }
        }
        public static string Country_Switzerland
        {
            get { return current.Country_Switzerland; }
        }
        public static string Country_TableTennis
        {
            get { return current.Country_TableTennis; }
        }
        public static string Country_Taiwan
        {
            get { return current.Country_Taiwan; }
        }
        public static string Country_Thailand
        {
            get { return current.Country_Thailand; }
        }
        public static string Country_Turkey
        {
            get { return current.Country_Turkey; }
        }
        public static string Country_Ukraine
        {
            get { return current.Country_Ukraine; }
        }
        public static string Country_UnitedArabEmirates
        {
            get { return current.Country_UnitedArabEmirates; }
        }
        public static string Country_UnitedKingdom
        {
            get { return current.Country_UnitedKingdom; }
        }
        public static string Country_UnitedNationsOfMiletix
        {
            get { return current.Country_UnitedNationsOfMiletix; }
        }
        public static string Country_UnitedStates
        {
            get { return current.Country_UnitedStates; }
        }
        public static string Country_Uruguay
        {
            get { return current.Country_Uruguay; }
        }
        public static string Country_Vietnam
        {
            get { return current.Country_Vietnam; }
        }
        public static string Country_Wales
        {
            get { return current.Country_Wales; }
        }
        /// <summary>
        /// Default_Name comes from the text set like any other string, so a default player name
        /// taken from it depends on the language active at the moment it is read.
        /// </summary>
        public static string Default_Name
        {
            get { return current.Default_Name; }
        }
        /// <summary>
        /// Disconnect confirmation has a Title and a Body. The disqualification splash has one text
        /// for P1 and one for P2 rather than a single text with a player slot.
        /// </summary>
        public static string DisconnectConfirm_Body
        {
            get { return current.DisconnectConfirm_Body; }
        }
        public static string DisconnectConfirm_Title
        {
            get { return current.DisconnectConfirm_Title; }
        }
        public static string DisqualificationSplash_P1Disqualification
        {
            get { return current.DisqualificationSplash_P1Disqualification; }
        }
        public static string DisqualificationSplash_P2Disqualification
        {
            get { return current.DisqualificationSplash_P2Disqualification; }
        }
        /// <summary>
        /// Email_Body is returned as stored; any filling in of values happens outside this class.
        /// </summary>
        public static string Email_Body
        {
            get { return current.Email_Body; }
        }
        /// <summary>
        /// Twelve event descriptions, for indices 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25
        /// only. EventName_ covers 00 to 26, so for an index such as 01 there is a name property
        /// but no description property here.
        /// </summary>
        public static string EventDescription_00
        {
            get { return current.EventDescription_00; }
        }
        public static string EventDescription_02
        {
            get { return current.EventDescription_02; }
        }
        public static string EventDescription_04
        {
            get { return current.EventDescription_04; }
        }
        public static string EventDescription_07
        {
            get { return current.EventDescription_07; }
        }
        public static string EventDescription_09
        {
            get { return current.EventDescription_09; }
        }
        public static string EventDescription_11
        {
            get { return current.EventDescription_11; }
        }
        public static string EventDescription_13
        {
            get { return current.EventDescription_13; }
        }
        public static string EventDescription_16
        {
            get { return current.EventDescription_16; }
        }
        public static string EventDescription_18
        {
            get { return current.EventDescription_18; }
        }
        public static string EventDescription_20
        {
            get { return current.EventDescription_20; }
        }
        public static string EventDescription_22
        {
            get { return current.EventDescription_22; }
        }
        public static string EventDescription_25
        {
            get { return current.EventDescription_25; }
        }
        /// <summary>
        /// Thirteen EventDetails_ labels. Challenge, Challenger, Throwdown, Tournament and Training
        /// sit next to the field labels such as ArenaTitle, GameStyle and TopPrize, all as plain
        /// forwarding getters.
        /// </summary>
        public static string EventDetails_ArenaTitle
        {
            get { return current.EventDetails_ArenaTitle; }
        }
        public static string EventDetails_Challenge
        {
            get { return current.EventDetails_Challenge; }
        }
        public static string EventDetails_Challenger
        {
            get { return current.EventDetails_Challenger; }
        }
        public static string EventDetails_EventType
        {
            get { return current.EventDetails_EventType; }
        }
        public static string EventDetails_GameStyle
        {
            get { return current.EventDetails_GameStyle; }
        }
        public static string EventDetails_MiniGame
        {
            get { return current.EventDetails_MiniGame; }
        }
        public static string EventDetails_SessionCoach
        {
            get { return current.EventDetails_SessionCoach; }
        }
        public static string EventDetails_SessionDetails
        {
            get { return current.EventDetails_SessionDetails; }
        }
        public static string EventDetails_SpecialGuest
        {
            get { return current.EventDetails_SpecialGuest; }
        }
        public static string EventDetails_Throwdown
        {
            get { return current.EventDetails_Throwdown; }
        }
        public static string EventDetails_TopPrize
        {
            get { return current.EventDetails_TopPrize; }
        }
        public static string EventDetails_Tournament
        {
            get { return current.EventDetails_Tournament; }
        }
        public static string EventDetails_Training
        {
            get { return current.EventDetails_Training; }
        }
        /// <summary>
        /// Twenty-seven event names, EventName_00 through EventName_26, zero-based and padded to
        /// two digits. For example, event 9 maps to EventName_09, whose description is
        /// EventDescription_09.
        /// </summary>
        public static string EventName_00
        {
            get { return current.EventName_00; }
        }
        public static string EventName_01
        {
            get { return current.EventName_01; }
        }
        public static string EventName_02
        {
            get { return current.EventName_02; }
        }
        public static string EventName_03
        {
            get { return current.EventName_03; }
        }
        public static string EventName_04
        {
            get { return current.EventName_04; }
        }
        public static string EventName_05
        {
            get { return current.EventName_05; }
        }
        public static string EventName_06
        {
            get { return current.EventName_06; }
        }
        public static string EventName_07
        {
            get { return current.EventName_07; }
        }
        public static string EventName_08
        {
            get { return current.EventName_08; }
        }
        public static string EventName_09
        {
            get { return current.EventName_09; }
        }
        public static string EventName_10
        {
            get { return current.EventName_10; }
        }
        public static string EventName_11
        {
            get { return current.EventName_11; }
        }
        public static string EventName_12
        {
            get { return current.EventName_12; }
        }
        public static string EventName_13
        {
            get { return current.EventName_13; }
        }
        public static string EventName_14
        {
            get { return current.EventName_14; }
        }
        public static string EventName_15
        {
            get { return current.EventName_15; }
        }
        public static string EventName_16
        {
            get { return current.EventName_16; }
        }
        public static string EventName_17
        {
            get { return current.EventName_17; }
        }
        public static string EventName_18
        {
            get { return current.EventName_18; }
        }
        public static string EventName_19
        {
            get { return current.EventName_19; }
        }
        public static string EventName_20
        {
            get { return current.EventName_20; }
        }
        public static string EventName_21
        {
            get { return current.EventName_21; }
        }
        public static string EventName_22
        {
            get { return current.EventName_22; }
        }
        public static string EventName_23
        {
            get { return current.EventName_23; }
        }
        public static string EventName_24
        {
            get { return current.EventName_24; }
        }
        public static string EventName_25
        {
            get { return current.EventName_25; }
        }
        public static string EventName_26
        {
            get { return current.EventName_26; }
        }
        /// <summary>
        /// Six mini-event titles. The same six names (AccuracyZones, HalfTable, LittleHouses,
        /// MostReturns, Skittles, Squares) recur in the HowToPlay_ group, while the WiffWaffSays_
        /// group spells one of them LittleHouse in the singular.
        /// </summary>
        public static string EventName_AccuracyZones1Title
        {
            get { return current.EventName_AccuracyZones1Title; }
        }
        public static string EventName_HalfTable1Title
        {
            get { return current.EventName_HalfTable1Title; }
        }
        public static string EventName_LittleHouses1Title
        {
            get { return current.EventName_LittleHouses1Title; }
        }
        public static string EventName_MostReturns1Title
        {
            get { return current.EventName_MostReturns1Title; }
        }
        public static string EventName_Skittles1Title
        {
            get { return current.EventName_Skittles1Title; }
        }
        public static string EventName_Squares1Title
        {
            get { return current.EventName_Squares1Title; }
        }
        /// <summary>
        /// Four EventSheet_ texts, including the P1VsP2GoodLuck line and the InAFirstToMatch
        /// fragment.
        /// </summary>
        public static string EventSheet_InAFirstToMatch
        {
            get { return current.EventSheet_InAFirstToMatch; }
        }
        public static string EventSheet_Next
        {
            get { return current.EventSheet_Next; }
        }
        public static string EventSheet_P1VsP2GoodLuck
        {
            get { return current.EventSheet_P1VsP2GoodLuck; }
        }
        public static string EventSheet_Title
        {
            get { return current.EventSheet_Title; }
        }
        /// <summary>
        /// Guest and Host variants appear here and again in MiniGameSelect_Ticker and
        /// VersusConfig_Ticker. Each variant is its own property, so the caller picks one by role.
        /// </summary>
        public static string EventTypeSelect_FooterGuest
        {
            get { return current.EventTypeSelect_FooterGuest; }
        }
        public static string EventTypeSelect_FooterHost
        {
            get { return current.EventTypeSelect_FooterHost; }
        }
        public static string fault_EM
        {
            get { return current.fault_EM; }
        }
        public static string final
        {
            get { return current.final; }
        }
        /// <summary>
        /// Five match-format labels: first to 11 as best of 3, best of 5 or a single set, and first
        /// to 5 as best of 3 or a single set. There is no first-to-5 best-of-5 label in this class.
        /// </summary>
        public static string First_to_11_Best_of_3
        {
            get { return current.First_to_11_Best_of_3; }
        }
        public static string First_to_11_Best_of_5
        {
            get { return current.First_to_11_Best_of_5; }
        }
        public static string First_to_11_Single_Set
        {
            get { return current.First_to_11_Single_Set; }
        }
        public static string First_to_5_Best_of_3
        {
            get { return current.First_to_5_Best_of_3; }
        }
        public static string First_to_5_Single_Set
        {
            get { return current.First_to_5_Single_Set; }
        }
        /// <summary>
        /// Forfeit has a confirmation Title and Body plus a separate splash text, all read
        /// independently.
        /// </summary>
        public static string ForfeitConfirm_Body
        {
            get { return current.ForfeitConfirm_Body; }
        }
        public static string ForfeitConfirm_Title
        {
            get { return current.ForfeitConfirm_Title; }
        }
        public static string ForfeitSplash_Text
        {
            get { return current.ForfeitSplash_Text; }
        }
        /// <summary>
        /// GameResults_ has BestOfOne, BestOfThree and BestOfFive labels and a Title, separate from
        /// the First_to_ format labels above.
        /// </summary>
        public static string GameResults_BestOfFive
        {
            get { return current.GameResults_BestOfFive; }
        }
        public static string GameResults_BestOfOne
        {
            get { return current.GameResults_BestOfOne; }
        }
        public static string GameResults_BestOfThree
        {
            get { return current.GameResults_BestOfThree; }
        }
        public static string GameResults_Title
        {
            get { return current.GameResults_Title; }
        }
        /// <summary>
        /// Game service texts mostly use the GameService_ prefix, but Game_Service_Play has an
        /// extra underscore, so a search for the GameService_ prefix will not find it. The four
        /// GameServiceMenuView_ entries follow.
        /// </summary>
        public static string GameService_AreYouSignedInToGameCenter
        {
            get { return current.GameService_AreYouSignedInToGameCenter; }
        }
        public static string Game_Service_Play
        {
            get { return current.Game_Service_Play; }
        }
        public static string GameService_SignIn
        {
            get { return current.GameService_SignIn; }
        }
        public static string GameService_UpgradeRequired
        {
            get { return current.GameService_UpgradeRequired; }
        }
        public static string GameService_YouNeedToUpgradeYourGooglePlay
        {
            get { return current.GameService_YouNeedToUpgradeYourGooglePlay; }
        }
        public static string GameService_YoureNotSignedIn
        {
            get { return current.GameService_YoureNotSignedIn; }
        }
        public static string GameServiceMenuView_Achievements
        {
            get { return current.GameServiceMenuView_Achievements; }
        }
        public static string GameServiceMenuView_Goodbye
        {
            get { return current.GameServiceMenuView_Goodbye; }
        }
        public static string GameServiceMenuView_Leaderboards
        {
            get { return current.GameServiceMenuView_Leaderboards; }
        }
        public static string GameServiceMenuView_WelcomePlayer
        {
            get { return current.GameServiceMenuView_WelcomePlayer; }
        }
        /// <summary>
        /// These lowercase and mixed-case names (get_ready_EM, GlassTable_ExtraTime,
        /// Group_Based_Knockout, group_stage) each forward to the member of the same spelling on
        /// the text set.
        /// </summary>
        public static string get_ready_EM
        {
            get { return current.get_ready_EM; }
        }
        public static string GlassTable_ExtraTime
        {
            get { return current.GlassTable_ExtraTime; }
        }
        public static string Group_Based_Knockout
        {
            get { return current.Group_Based_Knockout; }
        }
        public static string group_stage
        {
            get { return current.group_stage; }
        }
        /// <summary>
        /// GroupBasedKnockoutEvent_ has a ChampionshipPoint text and three group-stage exit texts,
        /// for 2 of 4, 3 of 4 and 4 of 4.
        /// </summary>
        public static string GroupBasedKnockoutEvent_ChampionshipPoint
        {
            get { return current.GroupBasedKnockoutEvent_ChampionshipPoint; }
        }
        public static string GroupBasedKnockoutEvent_GroupStageExit2Of4
        {
            get { return current.GroupBasedKnockoutEvent_GroupStageExit2Of4; }
        }
        public static string GroupBasedKnockoutEvent_GroupStageExit3Of4
        {
            get { return current.GroupBasedKnockoutEvent_GroupStageExit3Of4; }
        }
        public static string GroupBasedKnockoutEvent_GroupStageExit4Of4
        {
            get { return current.GroupBasedKnockoutEvent_GroupStageExit4Of4; }
        }
        /// <summary>
        /// HowToPlay_ has two description texts for each of the six mini events, numbered 1 and 2,
        /// plus one HowToPlay_HowToPlay heading: thirteen properties in all.
        /// </summary>
        public static string HowToPlay_AccuracyZones1Description2
        {
            get { return current.HowToPlay_AccuracyZones1Description2; }
        }
        public static string HowToPlay_AccuracyZones2Description2
        {
            get { return current.HowToPlay_AccuracyZones2Description2; }
        }
        public static string HowToPlay_HalfTable1Description2
        {
            get { return current.HowToPlay_HalfTable1Description2; }
        }
        public static string HowToPlay_HalfTable2Description2
        {
            get { return current.HowToPlay_HalfTable2Description2; }
        }
        public static string HowToPlay_HowToPlay
        {
            get { return current.HowToPlay_HowToPlay; }
        }
        public static string HowToPlay_LittleHouses1Description2
        {
            get { return current.HowToPlay_LittleHouses1Description2; }
        }
        public static string HowToPlay_LittleHouses2Description2
        {
            get { return current.HowToPlay_LittleHouses2Description2; }
        }
        public static string HowToPlay_MostReturns1Description2
        {
            get { return current.HowToPlay_MostReturns1Description2; }
        }
        public static string HowToPlay_MostReturns2Description2
        {
            get { return current.HowToPlay_MostReturns2Description2; }
        }
        public static string HowToPlay_Skittles1Description2
        {
            get { return current.HowToPlay_Skittles1Description2; }
        }
        public static string HowToPlay_Skittles2Description2
        {
            get { return current.HowToPlay_Skittles2Description2; }
        }
        public static string HowToPlay_Squares1Description2
        {
            get { return current.HowToPlay_Squares1Description2; }
        }
        public static string HowToPlay_Squares2Description2
        {
            get { return current.HowToPlay_Squares2Description2; }
        }
        /// <summary>
        /// In-game notifications are numbered from 01, not 00, unlike EventName_,
        /// BatData_Description_ and TrophyData_. The set sizes differ: for example, BadServe has
        /// four variants and Ace has one, so a random pick must use each set's own count.
        /// </summary>
        public static string InGameNotifications_Ace01
        {
            get { return current.InGameNotifications_Ace01; }
        }
        public static string InGameNotifications_BadServe01
        {
            get { return current.InGameNotifications_BadServe01; }
        }
        public static string InGameNotifications_BadServe02
        {
            get { return current.InGameNotifications_BadServe02; }
        }
        public static string InGameNotifications_BadServe03
        {
            get { return current.InGameNotifications_BadServe03; }
        }
        public static string InGameNotifications_BadServe04
        {
            get { return current.InGameNotifications_BadServe04; }
        }
        public static string InGameNotifications_CpuAttackedBasicServe01
        {
            get { return current.InGameNotifications_CpuAttackedBasicServe01; }
        }
        public static string InGameNotifications_CpuAttackedBasicServe02
        {
            get { return current.InGameNotifications_CpuAttackedBasicServe02; }
        }
        /// <summary>
        /// Fantastic01 to Fantastic07: seven variants.
        /// </summary>
        public static string InGameNotifications_Fantastic01
        {
            get { return current.InGameNotifications_Fantastic01; }
        }
        public static string InGameNotifications_Fantastic02
        {
            get { return current.InGameNotifications_Fantastic02; }
        }
        public static string InGameNotifications_Fantastic03
        {
            get { return current.InGameNotifications_Fantastic03; }
        }
        public static string InGameNotifications_Fantastic04
        {
            get { return current.InGameNotifications_Fantastic04; }
        }
        public static string InGameNotifications_Fantastic05
        {
            get { return current.InGameNotifications_Fantastic05; }
        }
        public static string InGameNotifications_Fantastic06
        {
            get { return current.InGameNotifications_Fantastic06; }
        }
        public static string InGameNotifications_Fantastic07
        {
            get { return current.InGameNotifications_Fantastic07; }
        }
        /// <summary>
        /// Good01 to Good14: fourteen variants, the largest numbered set in this class.
        /// </summary>
        public static string InGameNotifications_Good01
        {
            get { return current.InGameNotifications_Good01; }
        }
        public static string InGameNotifications_Good02
        {
            get { return current.InGameNotifications_Good02; }
        }
        public static string InGameNotifications_Good03
        {
            get { return current.InGameNotifications_Good03; }
        }
        public static string InGameNotifications_Good04
        {
            get { return current.InGameNotifications_Good04; }
        }
        public static string InGameNotifications_Good05
        {
            get { return current.InGameNotifications_Good05; }
        }
        public static string InGameNotifications_Good06
        {
            get { return current.InGameNotifications_Good06; }
        }
        public static string InGameNotifications_Good07
        {
            get { return current.InGameNotifications_Good07; }
        }
        public static string InGameNotifications_Good08
        {
            get { return current.InGameNotifications_Good08; }
        }
        public static string InGameNotifications_Good09
        {
            get { return current.InGameNotifications_Good09; }
        }
        public static string InGameNotifications_Good10
        {
            get { return current.InGameNotifications_Good10; }
        }
        public static string InGameNotifications_Good11
        {
            get { return current.InGameNotifications_Good11; }
        }
        public static string InGameNotifications_Good12
        {
            get { return current.InGameNotifications_Good12; }
        }
        public static string InGameNotifications_Good13
        {
            get { return current.InGameNotifications_Good13; }
        }
        public static string InGameNotifications_Good14
        {
            get { return current.InGameNotifications_Good14; }
        }
        /// <summary>
        /// Great01 to Great03, then single Long01.
        /// </summary>
        public static string InGameNotifications_Great01
        {
            get { return current.InGameNotifications_Great01; }
        }
        public static string InGameNotifications_Great02
        {
            get { return current.InGameNotifications_Great02; }
        }
        public static string InGameNotifications_Great03
        {
            get { return current.InGameNotifications_Great03; }
        }
        public static string InGameNotifications_Long01
        {
            get { return current.InGameNotifications_Long01; }
        }
        /// <summary>
        /// LostLongRally has five variants, LostOnEdge three and LostOnNet three, followed by the
        /// single LostPoint01.
        /// </summary>
        public static string InGameNotifications_LostLongRally01
        {
            get { return current.InGameNotifications_LostLongRally01; }
        }
        public static string InGameNotifications_LostLongRally02
        {
            get { return current.InGameNotifications_LostLongRally02; }
        }
        public static string InGameNotifications_LostLongRally03
        {
            get { return current.InGameNotifications_LostLongRally03; }
        }
        public static string InGameNotifications_LostLongRally04
        {
            get { return current.InGameNotifications_LostLongRally04; }
        }
        public static string InGameNotifications_LostLongRally05
        {
            get { return current.InGameNotifications_LostLongRally05; }
        }
        public static string InGameNotifications_LostOnEdge01
        {
            get { return current.InGameNotifications_LostOnEdge01; }
        }
        public static string InGameNotifications_LostOnEdge02
        {
            get { return current.InGameNotifications_LostOnEdge02; }
        }
        public static string InGameNotifications_LostOnEdge03
        {
            get { return current.InGameNotifications_LostOnEdge03; }
        }
        public static string InGameNotifications_LostOnNet01
        {
            get { return current.InGameNotifications_LostOnNet01; }
        }
        public static string InGameNotifications_LostOnNet02
        {
            get { return current.InGameNotifications_LostOnNet02; }
        }
        public static string InGameNotifications_LostOnNet03
        {
            get { return current.InGameNotifications_LostOnNet03; }
        }
        public static string InGameNotifications_LostPoint01
        {
            get { return current.InGameNotifications_LostPoint01; }
        }
        /// <summary>
        /// MissedServe has two, Placement one, SideSpin two, SmashGood two, SmashGreat three,
        /// Stamina three and Volley two.
        /// </summary>
        public static string InGameNotifications_MissedServe01
        {
            get { return current.InGameNotifications_MissedServe01; }
        }
        public static string InGameNotifications_MissedServe02
        {
            get { return current.InGameNotifications_MissedServe02; }
        }
        public static string InGameNotifications_Placement01
        {
            get { return current.InGameNotifications_Placement01; }
        }
        public static string InGameNotifications_SideSpin01
        {
            get { return current.InGameNotifications_SideSpin01; }
        }
        public static string InGameNotifications_SideSpin02
        {
            get { return current.InGameNotifications_SideSpin02; }
        }
        public static string InGameNotifications_SmashGood01
        {
            get { return current.InGameNotifications_SmashGood01; }
        }
        public static string InGameNotifications_SmashGood02
        {
            get { return current.InGameNotifications_SmashGood02; }
        }
        public static string InGameNotifications_SmashGreat01
        {
            get { return current.InGameNotifications_SmashGreat01; }
        }
        public static string InGameNotifications_SmashGreat02
        {
            get { return current.InGameNotifications_SmashGreat02; }
        }
        public static string InGameNotifications_SmashGreat03
        {
            get { return current.InGameNotifications_SmashGreat03; }
        }
        public static string InGameNotifications_Stamina01
        {
            get { return current.InGameNotifications_Stamina01; }
        }
        public static string InGameNotifications_Stamina02
        {
            get { return current.InGameNotifications_Stamina02; }
        }
        public static string InGameNotifications_Stamina03
        {
            get { return current.InGameNotifications_Stamina03; }
        }
        public static string InGameNotifications_Volley01
        {
            get { return current.InGameNotifications_Volley01; }
        }
        public static string InGameNotifications_Volley02
        {
            get { return current.InGameNotifications_Volley02; }
        }
        /// <summary>
        /// King_Pong and Knockout are standalone names next to the KnockoutEvent_ and Knockout
        /// layout groups.
        /// </summary>
        public static string King_Pong
        {
            get { return current.King_Pong; }
        }
        public static string Knockout
        {
            get { return current.Knockout; }
        }
        /// <summary>
        /// KnockoutEvent_ has first-round and second-round exit texts and a TournamentPoint text.
        /// KnockoutHorizontal_ has Start, Round2 and Quarters, while KnockoutVertical_ has only
        /// Start and Quarters.
        /// </summary>
        public static string KnockoutEvent_FirstRoundExit
        {
            get { return current.KnockoutEvent_FirstRoundExit; }
        }
        public static string KnockoutEvent_SecondRoundExit
        {
            get { return current.KnockoutEvent_SecondRoundExit; }
        }
        public static string KnockoutEvent_TournamentPoint
        {
            get { return current.KnockoutEvent_TournamentPoint; }
        }
        public static string KnockoutHorizontal_Quarters
        {
            get { return current.KnockoutHorizontal_Quarters; }
        }
        public static string KnockoutHorizontal_Round2
        {
            get { return current.KnockoutHorizontal_Round2; }
        }
        public static string KnockoutHorizontal_Start
        {
            get { return current.KnockoutHorizontal_Start; }
        }
        public static string KnockoutVertical_Quarters
        {
            get { return current.KnockoutVertical_Quarters; }
        }
        public static string KnockoutVertical_Start
        {
            get { return current.KnockoutVertical_Start; }
        }
        /// <summary>
        /// League is a standalone label. The seventeen LeagueTable_ entries follow it.
        /// </summary>
        public static string League
        {
            get { return current.League; }
        }
        /// <summary>
        /// Seventeen LeagueTable_ texts: column labels (GamesPlayed, Wins, Losses, goals, Pts),
        /// several ticker variants, and LeagueTable_VS. LeagueTable_VS and the lowercase vs near
        /// the end read different members, so their text can differ within one language.
        /// </summary>
        public static string LeagueTable_GamesPlayed
        {
            get { return current.LeagueTable_GamesPlayed; }
        }
        public static string LeagueTable_GoalsConceded
        {
            get { return current.LeagueTable_GoalsConceded; }
        }
        public static string LeagueTable_GoalsScored
        {
            get { return current.LeagueTable_GoalsScored; }
        }
        public static string LeagueTable_GroupStageSummaryTicker
        {
            get { return current.LeagueTable_GroupStageSummaryTicker; }
        }
        public static string LeagueTable_GroupStageTicker
        {
            get { return current.LeagueTable_GroupStageTicker; }
        }
        public static string LeagueTable_KnockoutsTicker
        {
            get { return current.LeagueTable_KnockoutsTicker; }
        }
        public static string LeagueTable_LeagueStandings
        {
            get { return current.LeagueTable_LeagueStandings; }
        }
        public static string LeagueTable_Losses
        {
            get { return current.LeagueTable_Losses; }
        }
        public static string LeagueTable_MatchesCompleted
        {
            get { return current.LeagueTable_MatchesCompleted; }
        }
        public static string LeagueTable_MatchesFinished
        {
            get { return current.LeagueTable_MatchesFinished; }
        }
        public static string LeagueTable_Pts
        {
            get { return current.LeagueTable_Pts; }
        }
        public static string LeagueTable_StandingsSummaryCongratulationsTicker
        {
            get { return current.LeagueTable_StandingsSummaryCongratulationsTicker; }
        }
        public static string LeagueTable_StandingsSummaryTicker
        {
            get { return current.LeagueTable_StandingsSummaryTicker; }
        }
        public static string LeagueTable_StandingsTicker
        {
            get { return current.LeagueTable_StandingsTicker; }
        }
        public static string LeagueTable_StandingsTickerLastMatch
        {
            get { return current.LeagueTable_StandingsTickerLastMatch; }
        }
        public static string LeagueTable_VS
        {
            get { return current.LeagueTable_VS; }
        }
        public static string LeagueTable_Wins
        {
            get { return current.LeagueTable_Wins; }
        }
        /// <summary>
        /// Three texts for the league-won-after-losing animation, read separately so the caller can
        /// show them one after another.
        /// </summary>
        public static string LeagueWonAfterLosingLastMatchAnimator_But
        {
            get { return current.LeagueWonAfterLosingLastMatchAnimator_But; }
        }
        public static string LeagueWonAfterLosingLastMatchAnimator_YouLost
        {
            get { return current.LeagueWonAfterLosingLastMatchAnimator_YouLost; }
        }
        public static string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
        {
            get { return current.LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague; }
        }
        /// <summary>
        /// Lessons_ has three lesson names and a Title.
        /// </summary>
        public static string Lessons_AdvancedServe
        {
            get { return current.Lessons_AdvancedServe; }
        }
        public static string Lessons_Serve
        {
            get { return current.Lessons_Serve; }
        }
        public static string Lessons_Spin
        {
            get { return current.Lessons_Spin; }
        }
        public static string Lessons_Title
        {
            get { return current.Lessons_Title; }
        }
        public static string Level_Unlocked
        {
            get { return current.Level_Unlocked; }
        }
        public static string LittleHouseLegacyDialog_Body
        {
            get { return current.LittleHouseLegacyDialog_Body; }
        }
        public static string LittleHouseLegacyDialog_Title
        {
            get { return current.LittleHouseLegacyDialog_Title; }
        }
        /// <summary>
        /// Forty-two Lobby_ texts, most of them Title and Body pairs for connection and invite
        /// outcomes. NoInternetBody and NoWifiBody have no Title property of their own here, so
        /// their dialogs take a title from elsewhere.
        /// </summary>
        public static string Lobby_AcceptRequestBody
        {
            get { return current.Lobby_AcceptRequestBody; }
        }
        public static string Lobby_AcceptRequestTitle
        {
            get { return current.Lobby_AcceptRequestTitle; }
        }
        public static string Lobby_ConnectingP2Body
        {
            get { return current.Lobby_ConnectingP2Body; }
        }
        public static string Lobby_ConnectingP2Title
        {
            get { return current.Lobby_ConnectingP2Title; }
        }
        public static string Lobby_ConnectionFailBody
        {
            get { return current.Lobby_ConnectionFailBody; }
        }
        public static string Lobby_ConnectionFailTitle
        {
            get { return current.Lobby_ConnectionFailTitle; }
        }
        public static string Lobby_Discovering
        {
            get { return current.Lobby_Discovering; }
        }
        public static string Lobby_FailedHandshakingBody
        {
            get { return current.Lobby_FailedHandshakingBody; }
        }
        public static string Lobby_FailedHandshakingTitle
        {
            get { return current.Lobby_FailedHandshakingTitle; }
        }
        public static string Lobby_GameCenterFailBody
        {
            get { return current.Lobby_GameCenterFailBody; }
        }
        public static string Lobby_GameCenterFailTitle
        {
            get { return current.Lobby_GameCenterFailTitle; }
        }
        public static string Lobby_Inbox
        {
            get { return current.Lobby_Inbox; }
        }
        public static string Lobby_InviteExpiredBody
        {
            get { return current.Lobby_InviteExpiredBody; }
        }
        public static string Lobby_InviteExpiredTitle
        {
            get { return current.Lobby_InviteExpiredTitle; }
        }
        public static string Lobby_NetworkErrorBody
        {
            get { return current.Lobby_NetworkErrorBody; }
        }
        public static string Lobby_NetworkErrorTitle
        {
            get { return current.Lobby_NetworkErrorTitle; }
        }
        public static string Lobby_NoInternetBody
        {
            get { return current.Lobby_NoInternetBody; }
        }
        public static string Lobby_NoWifiBody
        {
            get { return current.Lobby_NoWifiBody; }
        }
        /// <summary>
        /// P1NeedsToUpgrade has Body, Button and Title, while P2NeedsToUpgrade has only Body and
        /// Title.
        /// </summary>
        public static string Lobby_P1NeedsToUpgradeBody
        {
            get { return current.Lobby_P1NeedsToUpgradeBody; }
        }
        public static string Lobby_P1NeedsToUpgradeButton
        {
            get { return current.Lobby_P1NeedsToUpgradeButton; }
        }
        public static string Lobby_P1NeedsToUpgradeTitle
        {
            get { return current.Lobby_P1NeedsToUpgradeTitle; }
        }
        public static string Lobby_P2NeedsToUpgradeBody
        {
            get { return current.Lobby_P2NeedsToUpgradeBody; }
        }
        public static string Lobby_P2NeedsToUpgradeTitle
        {
            get { return current.Lobby_P2NeedsToUpgradeTitle; }
        }
        public static string Lobby_PlayAFriend
        {
            get { return current.Lobby_PlayAFriend; }
        }
        public static string Lobby_Presenting
        {
            get { return current.Lobby_Presenting; }
        }
        public static string Lobby_QuickGame
        {
            get { return current.Lobby_QuickGame; }
        }
        public static string Lobby_RequestDeclinedBody
        {
            get { return current.Lobby_RequestDeclinedBody; }
        }
        public static string Lobby_RequestDeclinedTitle
        {
            get { return current.Lobby_RequestDeclinedTitle; }
        }
        public static string Lobby_RequestSentBody
        {
            get { return current.Lobby_RequestSentBody; }
        }
        public static string Lobby_RequestSentTitle
        {
            get { return current.Lobby_RequestSentTitle; }
        }
        public static string Lobby_SearchingTicker
        {
            get { return current.Lobby_SearchingTicker; }
        }
        public static string Lobby_SearchTheLobby
        {
            get { return current.Lobby_SearchTheLobby; }
        }
        public static string Lobby_SelectOption
        {
            get { return current.Lobby_SelectOption; }
        }
        public static string Lobby_SendInvite
        {
            get { return current.Lobby_SendInvite; }
        }
        /// <summary>
        /// Three Lobby_Status entries for accepting an invitation, room connected, and sending an
        /// invitation.
        /// </summary>
        public static string Lobby_StatusAcceptingInvitation
        {
            get { return current.Lobby_StatusAcceptingInvitation; }
        }
        public static string Lobby_StatusRoomConnected
        {
            get { return current.Lobby_StatusRoomConnected; }
        }
        public static string Lobby_StatusSendingInvitation
        {
            get { return current.Lobby_StatusSendingInvitation; }
        }
        /// <summary>
        /// Timeout texts come in two pairs, plain and Handshaking, each with its own Title and
        /// Body.
        /// </summary>
        public static string Lobby_TimedOutBody
        {
            get { return current.Lobby_TimedOutBody; }
        }
        public static string Lobby_TimedOutHandshakingBody
        {
            get { return current.Lobby_TimedOutHandshakingBody; }
        }
        public static string Lobby_TimedOutHandshakingTitle
        {
            get { return current.Lobby_TimedOutHandshakingTitle; }
        }
        public static string Lobby_TimedOutTitle
        {
            get { return current.Lobby_TimedOutTitle; }
        }
        public static string Lobby_TypeTicker
        {
            get { return current.Lobby_TypeTicker; }
        }
        /// <summary>
        /// LostConnection_ has a general Body, a LocalOnly Body and a shared Title. The
        /// game-service case has its own Body in LostConnectionGameCenter_Body.
        /// </summary>
        public static string LostConnection_Body
        {
            get { return current.LostConnection_Body; }
        }
        public static string LostConnection_Body_LocalOnly
        {
            get { return current.LostConnection_Body_LocalOnly; }
        }
        public static string LostConnection_Title
        {
            get { return current.LostConnection_Title; }
        }
        public static string LostConnectionGameCenter_Body
        {
            get { return current.LostConnectionGameCenter_Body; }
        }
        /// <summary>
        /// Two MainMenuView_ texts, one a leave-the-game confirmation.
        /// </summary>
        public static string MainMenuView_AreYouSureYouWantToLeaveTTT
        {
            get { return current.MainMenuView_AreYouSureYouWantToLeaveTTT; }
        }
        public static string MainMenuView_LetsHitSomeBalls
        {
            get { return current.MainMenuView_LetsHitSomeBalls; }
        }
        public static string match_point
        {
            get { return current.match_point; }
        }
        public static string match_results
        {
            get { return current.match_results; }
        }
        /// <summary>
        /// MatchIntroduction_FirstTo and MatchMakingCard_Select sit between the match_ labels and
        /// the MatchResults_ group.
        /// </summary>
        public static string MatchIntroduction_FirstTo
        {
            get { return current.MatchIntroduction_FirstTo; }
        }
        public static string MatchMakingCard_Select
        {
            get { return current.MatchMakingCard_Select; }
        }
        /// <summary>
        /// Four MatchResults_ labels, separate from the lowercase match_results heading above.
        /// </summary>
        public static string MatchResults_GameResults
        {
            get { return current.MatchResults_GameResults; }
        }
        public static string MatchResults_MatchStatistics
        {
            get { return current.MatchResults_MatchStatistics; }
        }
        public static string MatchResults_PointsAgainst
        {
            get { return current.MatchResults_PointsAgainst; }
        }
        public static string MatchResults_PointsForWinning
        {
            get { return current.MatchResults_PointsForWinning; }
        }
        /// <summary>
        /// MatchStatus_ has Title and Subtitle pairs for Let, SuddenDeath and TieBreak. YouReceive
        /// and YourServe have a Title only, and Go stands alone.
        /// </summary>
        public static string MatchStatus_Go
        {
            get { return current.MatchStatus_Go; }
        }
        public static string MatchStatus_LetSubtitle
        {
            get { return current.MatchStatus_LetSubtitle; }
        }
        public static string MatchStatus_LetTitle
        {
            get { return current.MatchStatus_LetTitle; }
        }
        public static string MatchStatus_SuddenDeathSubtitle
        {
            get { return current.MatchStatus_SuddenDeathSubtitle; }
        }
        public static string MatchStatus_SuddenDeathTitle
        {
            get { return current.MatchStatus_SuddenDeathTitle; }
        }
        public static string MatchStatus_TieBreakSubtitle
        {
            get { return current.MatchStatus_TieBreakSubtitle; }
        }
        public static string MatchStatus_TieBreakTitle
        {
            get { return current.MatchStatus_TieBreakTitle; }
        }
        public static string MatchStatus_YouReceiveTitle
        {
            get { return current.MatchStatus_YouReceiveTitle; }
        }
        public static string MatchStatus_YourServeTitle
        {
            get { return current.MatchStatus_YourServeTitle; }
        }
        /// <summary>
        /// Four MiniGameSelect_ texts, including the Guest and Host tickers.
        /// </summary>
        public static string MiniGameSelect_GlassTableTitle
        {
            get { return current.MiniGameSelect_GlassTableTitle; }
        }
        public static string MiniGameSelect_SessionDetails
        {
            get { return current.MiniGameSelect_SessionDetails; }
        }
        public static string MiniGameSelect_TickerGuest
        {
            get { return current.MiniGameSelect_TickerGuest; }
        }
        public static string MiniGameSelect_TickerHost
        {
            get { return current.MiniGameSelect_TickerHost; }
        }
        public static string minis
        {
            get { return current.minis; }
        }
        /// <summary>
        /// ModeSelect_ has Local, Online and a Footer.
        /// </summary>
        public static string ModeSelect_Footer
        {
            get { return current.ModeSelect_Footer; }
        }
        public static string ModeSelect_Local
        {
            get { return current.ModeSelect_Local; }
        }
        public static string ModeSelect_Online
        {
            get { return current.ModeSelect_Online; }
        }
        /// <summary>
        /// MostReturns_ has Bonus and Penalty labels.
        /// </summary>
        public static string MostReturns_Bonus
        {
            get { return current.MostReturns_Bonus; }
        }
        public static string MostReturns_Penalty
        {
            get { return current.MostReturns_Penalty; }
        }
        /// <summary>
        /// Eleven MultiplayerMatchResults_ texts, then a single MultiplayerMatchResultsSplash_Lose.
        /// </summary>
        public static string MultiplayerMatchResults_Aborted
        {
            get { return current.MultiplayerMatchResults_Aborted; }
        }
        public static string MultiplayerMatchResults_Disqualification
        {
            get { return current.MultiplayerMatchResults_Disqualification; }
        }
        public static string MultiplayerMatchResults_Forfeit
        {
            get { return current.MultiplayerMatchResults_Forfeit; }
        }
        public static string MultiplayerMatchResults_GoodSport
        {
            get { return current.MultiplayerMatchResults_GoodSport; }
        }
        public static string MultiplayerMatchResults_LevelBonus
        {
            get { return current.MultiplayerMatchResults_LevelBonus; }
        }
        public static string MultiplayerMatchResults_LuckyDip
        {
            get { return current.MultiplayerMatchResults_LuckyDip; }
        }
        public static string MultiplayerMatchResults_New
        {
            get { return current.MultiplayerMatchResults_New; }
        }
        public static string MultiplayerMatchResults_Rematch
        {
            get { return current.MultiplayerMatchResults_Rematch; }
        }
        public static string MultiplayerMatchResults_Total
        {
            get { return current.MultiplayerMatchResults_Total; }
        }
        public static string MultiplayerMatchResults_Winner
        {
            get { return current.MultiplayerMatchResults_Winner; }
        }
        public static string MultiplayerMatchResults_WonByDefault
        {
            get { return current.MultiplayerMatchResults_WonByDefault; }
        }
        public static string MultiplayerMatchResultsSplash_Lose
        {
            get { return current.MultiplayerMatchResultsSplash_Lose; }
        }
        /// <summary>
        /// Three unlock banners, for a new event, skin and weapon.
        /// </summary>
        public static string New_Event_Unlocked
        {
            get { return current.New_Event_Unlocked; }
        }
        public static string New_Skin
        {
            get { return current.New_Skin; }
        }
        public static string New_Weapon
        {
            get { return current.New_Weapon; }
        }
        /// <summary>
        /// The lowercase no sits here in name order; its partner yes is the last property in the
        /// class.
        /// </summary>
        public static string no
        {
            get { return current.no; }
        }
        public static string No_network_found
        {
            get { return current.No_network_found; }
        }
        public static string OpponentQuit_Body
        {
            get { return current.OpponentQuit_Body; }
        }
        public static string OpponentQuit_Title
        {
            get { return current.OpponentQuit_Title; }
        }
        /// <summary>
        /// Options screen texts. OptionsCredits_Version is returned as stored, so any version
        /// number shown beside it comes from elsewhere.
        /// </summary>
        public static string OptionsController_ChangeTheGameLanguage
        {
            get { return current.OptionsController_ChangeTheGameLanguage; }
        }
        public static string OptionsController_Restore
        {
            get { return current.OptionsController_Restore; }
        }
        public static string OptionsController_TailorTheGameToSuitYou
        {
            get { return current.OptionsController_TailorTheGameToSuitYou; }
        }
        public static string OptionsCredits_Strap
        {
            get { return current.OptionsCredits_Strap; }
        }
        public static string OptionsCredits_Title
        {
            get { return current.OptionsCredits_Title; }
        }
        public static string OptionsCredits_Version
        {
            get { return current.OptionsCredits_Version; }
        }
        /// <summary>
        /// Language options texts come from the installed set like every forwarding property. A
        /// language picker built from them therefore shows the language in force before SetLanguage
        /// is called, and changes only when it reads them again afterwards.
        /// </summary>
        public static string OptionsLanguage_Apply
        {
            get { return current.OptionsLanguage_Apply; }
        }
        public static string OptionsLanguage_LanguageDialogueBody
        {
            get { return current.OptionsLanguage_LanguageDialogueBody; }
        }
        public static string OptionsLanguage_LanguageDialogueTitle
        {
            get { return current.OptionsLanguage_LanguageDialogueTitle; }
        }
        public static string OptionsLanguage_Title
        {
            get { return current.OptionsLanguage_Title; }
        }
        /// <summary>
        /// Seven OverlayMessages_ texts covering change of ends, game point, replay point, serve
        /// prompts, and win and lose.
        /// </summary>
        public static string OverlayMessages_ChangeEnds
        {
            get { return current.OverlayMessages_ChangeEnds; }
        }
        public static string OverlayMessages_GamePoint
        {
            get { return current.OverlayMessages_GamePoint; }
        }
        public static string OverlayMessages_ReplayPoint
        {
            get { return current.OverlayMessages_ReplayPoint; }
        }
        public static string OverlayMessages_WaitingForPlayerToServe
        {
            get { return current.OverlayMessages_WaitingForPlayerToServe; }
        }
        public static string OverlayMessages_YouLose
        {
            get { return current.OverlayMessages_YouLose; }
        }
        public static string OverlayMessages_YouNeedToServe
        {
            get { return current.OverlayMessages_YouNeedToServe; }
        }
        public static string OverlayMessages_YouWin
        {
            get { return current.OverlayMessages_YouWin; }
        }
        /// <summary>
        /// PH_wins_EM and play are forwarding getters like the rest; the suffix on the first is
        /// part of the member name on the text set.
        /// </summary>
        public static string PH_wins_EM
        {
            get { return current.PH_wins_EM; }
        }
        public static string play
        {
            get { return current.play; }
        }
        /// <summary>
        /// PlayerCards_ has level bodies for Club, National, International, WorldChamp and AllGold,
        /// plus a LevelTitle and a RatingTitle.
        /// </summary>
        public static string PlayerCards_AllGoldLevelBody
        {
            get { return current.PlayerCards_AllGoldLevelBody; }
        }
        public static string PlayerCards_ClubLevelBody
        {
            get { return current.PlayerCards_ClubLevelBody; }
        }
        public static string PlayerCards_InternationalLevelBody
        {
            get { return current.PlayerCards_InternationalLevelBody; }
        }
        public static string PlayerCards_LevelTitle
        {
            get { return current.PlayerCards_LevelTitle; }
        }
        public static string PlayerCards_NationalLevelBody
        {
            get { return current.PlayerCards_NationalLevelBody; }
        }
        public static string PlayerCards_RatingTitle
        {
            get { return current.PlayerCards_RatingTitle; }
        }
        public static string PlayerCards_WorldChampLevelBody
        {
            get { return current.PlayerCards_WorldChampLevelBody; }
        }
        /// <summary>
        /// Five PointOfSale_ Title and Body pairs: blocked while connecting, nothing to restore,
        /// store unavailable, transaction failed, and transactions restored.
        /// </summary>
        public static string PointOfSale_BlockWhilstConnectingToStoreBody
        {
            get { return current.PointOfSale_BlockWhilstConnectingToStoreBody; }
        }
        public static string PointOfSale_BlockWhilstConnectingToStoreTitle
        {
            get { return current.PointOfSale_BlockWhilstConnectingToStoreTitle; }
        }
        public static string PointOfSale_NoTransactionsToRestoreBody
        {
            get { return current.PointOfSale_NoTransactionsToRestoreBody; }
        }
        public static string PointOfSale_NoTransactionsToRestoreTitle
        {
            get { return current.PointOfSale_NoTransactionsToRestoreTitle; }
        }
        public static string PointOfSale_StoreUnavailableBody
        {
            get { return current.PointOfSale_StoreUnavailableBody; }
        }
        public static string PointOfSale_StoreUnavailableTitle
        {
            get { return current.PointOfSale_StoreUnavailableTitle; }
        }
        public static string PointOfSale_TransactionFailedBody
        {
            get { return current.PointOfSale_TransactionFailedBody; }
        }
        public static string PointOfSale_TransactionFailedTitle
        {
            get { return current.PointOfSale_TransactionFailedTitle; }
        }
        public static string PointOfSale_TransactionsRestoredBody
        {
            get { return current.PointOfSale_TransactionsRestoredBody; }
        }
        public static string PointOfSale_TransactionsRestoredTitle
        {
            get { return current.PointOfSale_TransactionsRestoredTitle; }
        }
        /// <summary>
        /// Prestige and Reputation explanations each have Body, Title and FooterText; Reputation
        /// also has FooterAll.
        /// </summary>
        public static string PrestigeExplained_Body
        {
            get { return current.PrestigeExplained_Body; }
        }
        public static string PrestigeExplained_FooterText
        {
            get { return current.PrestigeExplained_FooterText; }
        }
        public static string PrestigeExplained_Title
        {
            get { return current.PrestigeExplained_Title; }
        }
        /// <summary>
        /// Stage labels such as quarter_final, semi_final, final, round_1, round_2 and group_stage
        /// are separate lowercase properties, independent of the Knockout layout labels.
        /// </summary>
        public static string quarter_final
        {
            get { return current.quarter_final; }
        }
        public static string quick_tips
        {
            get { return current.quick_tips; }
        }
        public static string QuickGame_Ticker
        {
            get { return current.QuickGame_Ticker; }
        }
        public static string QuickGameQuitterLegacyDialog_Body
        {
            get { return current.QuickGameQuitterLegacyDialog_Body; }
        }
        public static string QuickGameRestartLegacyDialog_Body
        {
            get { return current.QuickGameRestartLegacyDialog_Body; }
        }
        /// <summary>
        /// Eight tips, QuickTips_0 through QuickTips_7, numbered with a single unpadded digit. Tip
        /// 5 is QuickTips_5, not QuickTips_05, unlike the padded EventName_ and TrophyData_
        /// numbering.
        /// </summary>
        public static string QuickTips_0
        {
            get { return current.QuickTips_0; }
        }
        public static string QuickTips_1
        {
            get { return current.QuickTips_1; }
        }
        public static string QuickTips_2
        {
            get { return current.QuickTips_2; }
        }
        public static string QuickTips_3
        {
            get { return current.QuickTips_3; }
        }
        public static string QuickTips_4
        {
            get { return current.QuickTips_4; }
        }
        public static string QuickTips_5
        {
            get { return current.QuickTips_5; }
        }
        public static string QuickTips_6
        {
            get { return current.QuickTips_6; }
        }
        public static string QuickTips_7
        {
            get { return current.QuickTips_7; }
        }
        /// <summary>
        /// quit and Quit_QM are two distinct members, as are restart and Restart_QM further down,
        /// so each pair can carry different text.
        /// </summary>
        public static string quit
        {
            get { return current.quit; }
        }
        public static string Quit_QM
        {
            get { return current.Quit_QM; }
        }
        /// <summary>
        /// Six RateUs_ texts: Body, Email, Never, RateUs and two titles, one short and one long.
        /// </summary>
        public static string RateUs_Body
        {
            get { return current.RateUs_Body; }
        }
        public static string RateUs_Email
        {
            get { return current.RateUs_Email; }
        }
        public static string RateUs_Never
        {
            get { return current.RateUs_Never; }
        }
        public static string RateUs_RateUs
        {
            get { return current.RateUs_RateUs; }
        }
        public static string RateUs_TitleLongMessage
        {
            get { return current.RateUs_TitleLongMessage; }
        }
        public static string RateUs_TitleShortMessage
        {
            get { return current.RateUs_TitleShortMessage; }
        }
        /// <summary>
        /// Ready, then the ReputationExplained_ group.
        /// </summary>
        public static string Ready
        {
            get { return current.Ready; }
        }
        public static string ReputationExplained_Body
        {
            get { return current.ReputationExplained_Body; }
        }
        public static string ReputationExplained_FooterAll
        {
            get { return current.ReputationExplained_FooterAll; }
        }
        public static string ReputationExplained_FooterText
        {
            get { return current.ReputationExplained_FooterText; }
        }
        public static string ReputationExplained_Title
        {
            get { return current.ReputationExplained_Title; }
        }
        public static string restart
        {
            get { return current.restart; }
        }
        public static string Restart_QM
        {
            get { return current.Restart_QM; }
        }
        public static string returns
        {
            get { return current.returns; }
        }
        public static string round_1
        {
            get { return current.round_1; }
        }
        public static string round_2
        {
            get { return current.round_2; }
        }
        /// <summary>
        /// Searching_EL and the stat labels that follow (skill_CN, speed_CN, stamina_CN) forward to
        /// members of the same spelling.
        /// </summary>
        public static string Searching_EL
        {
            get { return current.Searching_EL; }
        }
        public static string semi_final
        {
            get { return current.semi_final; }
        }
        public static string sign_out
        {
            get { return current.sign_out; }
        }
        public static string single_set
        {
            get { return current.single_set; }
        }
        public static string skill_CN
        {
            get { return current.skill_CN; }
        }
        public static string skins
        {
            get { return current.skins; }
        }
        /// <summary>
        /// SlowDown_ has a Title and two binder-specific bodies, National and International, with
        /// no Club variant.
        /// </summary>
        public static string SlowDown_InternationalBinder
        {
            get { return current.SlowDown_InternationalBinder; }
        }
        public static string SlowDown_NationalBinder
        {
            get { return current.SlowDown_NationalBinder; }
        }
        public static string SlowDown_Title
        {
            get { return current.SlowDown_Title; }
        }
        public static string speed_CN
        {
            get { return current.speed_CN; }
        }
        public static string stamina_CN
        {
            get { return current.stamina_CN; }
        }
        /// <summary>
        /// Tournament round headings ending in _FS; each forwards to the member of the same name.
        /// </summary>
        public static string The_Final_of_the_PH_FS_Good_luck_EM
        {
            get { return current.The_Final_of_the_PH_FS_Good_luck_EM; }
        }
        public static string The_Semi_Finals_of_the_PH_FS
        {
            get { return current.The_Semi_Finals_of_the_PH_FS; }
        }
        /// <summary>
        /// Time_Out and the TimeOut_ pair are separate members, the first with an underscore inside
        /// the name and the others without.
        /// </summary>
        public static string Time_Out
        {
            get { return current.Time_Out; }
        }
        /// <summary>
        /// Six TimedEventsCommon_ labels for the timed mini events: faults, houses hit, personal
        /// best, score, skittles and zones hit.
        /// </summary>
        public static string TimedEventsCommon_Faults
        {
            get { return current.TimedEventsCommon_Faults; }
        }
        public static string TimedEventsCommon_HousesHit
        {
            get { return current.TimedEventsCommon_HousesHit; }
        }
        public static string TimedEventsCommon_PersonalBest
        {
            get { return current.TimedEventsCommon_PersonalBest; }
        }
        public static string TimedEventsCommon_Score
        {
            get { return current.TimedEventsCommon_Score; }
        }
        public static string TimedEventsCommon_Skittles
        {
            get { return current.TimedEventsCommon_Skittles; }
        }
        public static string TimedEventsCommon_ZonesHit
        {
            get { return current.TimedEventsCommon_ZonesHit; }
        }
        public static string TimeOut_Ticker
        {
            get { return current.TimeOut_Ticker; }
        }
        public static string TimeOut_Title
        {
            get { return current.TimeOut_Title; }
        }
        /// <summary>
        /// times_up_EM is a standalone heading; the sixteen TimesUp_ labels follow.
        /// </summary>
        public static string times_up_EM
        {
            get { return current.times_up_EM; }
        }
        /// <summary>
        /// Sixteen TimesUp_ texts: Gold, Silver, Bronze and No medal labels, record and
        /// personal-best variants, stat labels, Retry and SecondsSaved.
        /// </summary>
        public static string TimesUp_BackToBack
        {
            get { return current.TimesUp_BackToBack; }
        }
        public static string TimesUp_BallsHit
        {
            get { return current.TimesUp_BallsHit; }
        }
        public static string TimesUp_BronzeMedal
        {
            get { return current.TimesUp_BronzeMedal; }
        }
        public static string TimesUp_Faults
        {
            get { return current.TimesUp_Faults; }
        }
        public static string TimesUp_Game
        {
            get { return current.TimesUp_Game; }
        }
        public static string TimesUp_GoldMedal
        {
            get { return current.TimesUp_GoldMedal; }
        }
        public static string TimesUp_LongestRally
        {
            get { return current.TimesUp_LongestRally; }
        }
        public static string TimesUp_NewPersonalBest
        {
            get { return current.TimesUp_NewPersonalBest; }
        }
        public static string TimesUp_NewRecord
        {
            get { return current.TimesUp_NewRecord; }
        }
        public static string TimesUp_NoMedal
        {
            get { return current.TimesUp_NoMedal; }
        }
        public static string TimesUp_PersonalBest
        {
            get { return current.TimesUp_PersonalBest; }
        }
        public static string TimesUp_PersonalBestNoMedal
        {
            get { return current.TimesUp_PersonalBestNoMedal; }
        }
        public static string TimesUp_PreviousRecord
        {
            get { return current.TimesUp_PreviousRecord; }
        }
        public static string TimesUp_Retry
        {
            get { return current.TimesUp_Retry; }
        }
        public static string TimesUp_SecondsSaved
        {
            get { return current.TimesUp_SecondsSaved; }
        }
        public static string TimesUp_SilverMedal
        {
            get { return current.TimesUp_SilverMedal; }
        }
        /// <summary>
        /// The tournament-type label here is a separate member from Group_Based_Knockout above,
        /// even though the two names read alike.
        /// </summary>
        public static string TournamentType_GroupBasedKnockout
        {
            get { return current.TournamentType_GroupBasedKnockout; }
        }
        /// <summary>
        /// TournamentWonAnimator_TheAsPrefix is one fragment, returned on its own for the caller to
        /// place.
        /// </summary>
        public static string TournamentWonAnimator_TheAsPrefix
        {
            get { return current.TournamentWonAnimator_TheAsPrefix; }
        }
        /// <summary>
        /// Trophy screen texts. TrophiesWon_ has single and multiple forms, so the caller chooses
        /// by count.
        /// </summary>
        public static string TrophiesView_Awards
        {
            get { return current.TrophiesView_Awards; }
        }
        public static string TrophiesView_TrophiesWonTrophiesRemaining
        {
            get { return current.TrophiesView_TrophiesWonTrophiesRemaining; }
        }
        public static string TrophiesWon_WonMultipleAchievements
        {
            get { return current.TrophiesWon_WonMultipleAchievements; }
        }
        public static string TrophiesWon_WonSingleAchievement
        {
            get { return current.TrophiesWon_WonSingleAchievement; }
        }
        /// <summary>
        /// Thirty-seven trophy texts, 000 through 036, zero-based and padded to three digits, with
        /// TrophyData_ repeated in each name. For example, trophy 12 is TrophyData_TrophyData_012.
        /// </summary>
        public static string TrophyData_TrophyData_000
        {
            get { return current.TrophyData_TrophyData_000; }
        }
        public static string TrophyData_TrophyData_001
        {
            get { return current.TrophyData_TrophyData_001; }
        }
        public static string TrophyData_TrophyData_002
        {
            get { return current.TrophyData_TrophyData_002; }
        }
        public static string TrophyData_TrophyData_003
        {
            get { return current.TrophyData_TrophyData_003; }
        }
        public static string TrophyData_TrophyData_004
        {
            get { return current.TrophyData_TrophyData_004; }
        }
        public static string TrophyData_TrophyData_005
        {
            get { return current.TrophyData_TrophyData_005; }
        }
        public static string TrophyData_TrophyData_006
        {
            get { return current.TrophyData_TrophyData_006; }
        }
        public static string TrophyData_TrophyData_007
        {
            get { return current.TrophyData_TrophyData_007; }
        }
        public static string TrophyData_TrophyData_008
        {
            get { return current.TrophyData_TrophyData_008; }
        }
        public static string TrophyData_TrophyData_009
        {
            get { return current.TrophyData_TrophyData_009; }
        }
        public static string TrophyData_TrophyData_010
        {
            get { return current.TrophyData_TrophyData_010; }
        }
        public static string TrophyData_TrophyData_011
        {
            get { return current.TrophyData_TrophyData_011; }
        }
        public static string TrophyData_TrophyData_012
        {
            get { return current.TrophyData_TrophyData_012; }
        }
        public static string TrophyData_TrophyData_013
        {
            get { return current.TrophyData_TrophyData_013; }
        }
        public static string TrophyData_TrophyData_014
        {
            get { return current.TrophyData_TrophyData_014; }
        }
        public static string TrophyData_TrophyData_015
        {
            get { return current.TrophyData_TrophyData_015; }
        }
        public static string TrophyData_TrophyData_016
        {
            get { return current.TrophyData_TrophyData_016; }
        }
        public static string TrophyData_TrophyData_017
        {
            get { return current.TrophyData_TrophyData_017; }
        }
        public static string TrophyData_TrophyData_018
        {
            get { return current.TrophyData_TrophyData_018; }
        }
        public static string TrophyData_TrophyData_019
        {
            get { return current.TrophyData_TrophyData_019; }
        }
        public static string TrophyData_TrophyData_020
        {
            get { return current.TrophyData_TrophyData_020; }
        }
        public static string TrophyData_TrophyData_021
        {
            get { return current.TrophyData_TrophyData_021; }
        }
        public static string TrophyData_TrophyData_022
        {
            get { return current.TrophyData_TrophyData_022; }
        }
        public static string TrophyData_TrophyData_023
        {
            get { return current.TrophyData_TrophyData_023; }
        }
        public static string TrophyData_TrophyData_024
        {
            get { return current.TrophyData_TrophyData_024; }
        }
        public static string TrophyData_TrophyData_025
        {
            get { return current.TrophyData_TrophyData_025; }
        }
        public static string TrophyData_TrophyData_026
        {
            get { return current.TrophyData_TrophyData_026; }
        }
        public static string TrophyData_TrophyData_027
        {
            get { return current.TrophyData_TrophyData_027; }
        }
        public static string TrophyData_TrophyData_028
        {
            get { return current.TrophyData_TrophyData_028; }
        }
        public static string TrophyData_TrophyData_029
        {
            get { return current.TrophyData_TrophyData_029; }
        }
        public static string TrophyData_TrophyData_030
        {
            get { return current.TrophyData_TrophyData_030; }
        }
        public static string TrophyData_TrophyData_031
        {
            get { return current.TrophyData_TrophyData_031; }
        }
        public static string TrophyData_TrophyData_032
        {
            get { return current.TrophyData_TrophyData_032; }
        }
        public static string TrophyData_TrophyData_033
        {
            get { return current.TrophyData_TrophyData_033; }
        }
        public static string TrophyData_TrophyData_034
        {
            get { return current.TrophyData_TrophyData_034; }
        }
        public static string TrophyData_TrophyData_035
        {
            get { return current.TrophyData_TrophyData_035; }
        }
        public static string TrophyData_TrophyData_036
        {
            get { return current.TrophyData_TrophyData_036; }
        }
        /// <summary>
        /// Tutorial_ texts for the serve, advanced serve, spin and returns lessons, including
        /// instructions, feedback lines and the name entry screen.
        /// </summary>
        public static string Tutorial_AdvancedServeScreenInstruction
        {
            get { return current.Tutorial_AdvancedServeScreenInstruction; }
        }
        public static string Tutorial_ALittleMoreSpinPlease
        {
            get { return current.Tutorial_ALittleMoreSpinPlease; }
        }
        public static string Tutorial_DoubleTapBelowTheTable
        {
            get { return current.Tutorial_DoubleTapBelowTheTable; }
        }
        public static string Tutorial_GoodTossBadTiming
        {
            get { return current.Tutorial_GoodTossBadTiming; }
        }
        public static string Tutorial_HelloThere
        {
            get { return current.Tutorial_HelloThere; }
        }
        public static string Tutorial_MoreSpinNeeded
        {
            get { return current.Tutorial_MoreSpinNeeded; }
        }
        public static string Tutorial_NameEntryScreen
        {
            get { return current.Tutorial_NameEntryScreen; }
        }
        public static string Tutorial_Nearly
        {
            get { return current.Tutorial_Nearly; }
        }
        public static string Tutorial_NiceSpin
        {
            get { return current.Tutorial_NiceSpin; }
        }
        public static string Tutorial_OneMoreTry
        {
            get { return current.Tutorial_OneMoreTry; }
        }
        public static string Tutorial_ReturnsScreenInstruction
        {
            get { return current.Tutorial_ReturnsScreenInstruction; }
        }
        public static string Tutorial_ServeScreenInstruction
        {
            get { return current.Tutorial_ServeScreenInstruction; }
        }
        public static string Tutorial_ShowMeOneMore
        {
            get { return current.Tutorial_ShowMeOneMore; }
        }
        /// <summary>
        /// Unlike the properties around it, this getter does not read the shared text object and
        /// returns the fixed literal "skip", so it stays the same whatever SetLanguage installed.
        /// </summary>
        public static string Tutorial_Skip
        {
            get { return "skip"; }
        }
        /// <summary>
        /// Forwarding resumes here; the remaining Tutorial_ entries read the installed text set.
        /// </summary>
        public static string Tutorial_SoClose
        {
            get { return current.Tutorial_SoClose; }
        }
        public static string Tutorial_SpinScreenInstruction
        {
            get { return current.Tutorial_SpinScreenInstruction; }
        }
        public static string Tutorial_ThatsTheOne
        {
            get { return current.Tutorial_ThatsTheOne; }
        }
        public static string Tutorial_TryAgain
        {
            get { return current.Tutorial_TryAgain; }
        }
        public static string Tutorial_WellDonePlayer
        {
            get { return current.Tutorial_WellDonePlayer; }
        }
        public static string Tutorial_WhatWasThat
        {
            get { return current.Tutorial_WhatWasThat; }
        }
        /// <summary>
        /// Two texts for the unlicensed message screen, Title and Content.
        /// </summary>
        public static string UnlicensedMessageScreen_Content
        {
            get { return current.UnlicensedMessageScreen_Content; }
        }
        public static string UnlicensedMessageScreen_Title
        {
            get { return current.UnlicensedMessageScreen_Title; }
        }
        /// <summary>
        /// VersusConfig_ has BestOf, Title, and Guest and Host tickers.
        /// </summary>
        public static string VersusConfig_BestOf
        {
            get { return current.VersusConfig_BestOf; }
        }
        public static string VersusConfig_TickerGuest
        {
            get { return current.VersusConfig_TickerGuest; }
        }
        public static string VersusConfig_TickerHost
        {
            get { return current.VersusConfig_TickerHost; }
        }
        public static string VersusConfig_Title
        {
            get { return current.VersusConfig_Title; }
        }
        public static string vs
        {
            get { return current.vs; }
        }
        /// <summary>
        /// Wiff_Waff_says_CN is named apart from the WiffWaffSays_ group below, so a search on that
        /// prefix will not find it.
        /// </summary>
        public static string Wiff_Waff_says_CN
        {
            get { return current.Wiff_Waff_says_CN; }
        }
        /// <summary>
        /// WiffWaffSays_ lines for the six mini events and the special event come in Bronze, Gold
        /// and Silver, one text each.
        /// </summary>
        public static string WiffWaffSays_AccuracyZones_Bronze
        {
            get { return current.WiffWaffSays_AccuracyZones_Bronze; }
        }
        public static string WiffWaffSays_AccuracyZones_Gold
        {
            get { return current.WiffWaffSays_AccuracyZones_Gold; }
        }
        public static string WiffWaffSays_AccuracyZones_Silver
        {
            get { return current.WiffWaffSays_AccuracyZones_Silver; }
        }
        public static string WiffWaffSays_HalfTable_Bronze
        {
            get { return current.WiffWaffSays_HalfTable_Bronze; }
        }
        public static string WiffWaffSays_HalfTable_Gold
        {
            get { return current.WiffWaffSays_HalfTable_Gold; }
        }
        public static string WiffWaffSays_HalfTable_Silver
        {
            get { return current.WiffWaffSays_HalfTable_Silver; }
        }
        /// <summary>
        /// League lines come in two variants per medal, _00 and _01, giving six in all.
        /// </summary>
        public static string WiffWaffSays_League_Bronze_00
        {
            get { return current.WiffWaffSays_League_Bronze_00; }
        }
        public static string WiffWaffSays_League_Bronze_01
        {
            get { return current.WiffWaffSays_League_Bronze_01; }
        }
        public static string WiffWaffSays_League_Gold_00
        {
            get { return current.WiffWaffSays_League_Gold_00; }
        }
        public static string WiffWaffSays_League_Gold_01
        {
            get { return current.WiffWaffSays_League_Gold_01; }
        }
        public static string WiffWaffSays_League_Silver_00
        {
            get { return current.WiffWaffSays_League_Silver_00; }
        }
        public static string WiffWaffSays_League_Silver_01
        {
            get { return current.WiffWaffSays_League_Silver_01; }
        }
        public static string WiffWaffSays_LittleHouse_Bronze
        {
            get { return current.WiffWaffSays_LittleHouse_Bronze; }
        }
        public static string WiffWaffSays_LittleHouse_Gold
        {
            get { return current.WiffWaffSays_LittleHouse_Gold; }
        }
        public static string WiffWaffSays_LittleHouse_Silver
        {
            get { return current.WiffWaffSays_LittleHouse_Silver; }
        }
        public static string WiffWaffSays_MostReturns_Bronze
        {
            get { return current.WiffWaffSays_MostReturns_Bronze; }
        }
        public static string WiffWaffSays_MostReturns_Gold
        {
            get { return current.WiffWaffSays_MostReturns_Gold; }
        }
        public static string WiffWaffSays_MostReturns_Silver
        {
            get { return current.WiffWaffSays_MostReturns_Silver; }
        }
        public static string WiffWaffSays_Skittles_Bronze
        {
            get { return current.WiffWaffSays_Skittles_Bronze; }
        }
        public static string WiffWaffSays_Skittles_Gold
        {
            get { return current.WiffWaffSays_Skittles_Gold; }
        }
        public static string WiffWaffSays_Skittles_Silver
        {
            get { return current.WiffWaffSays_Skittles_Silver; }
        }
        public static string WiffWaffSays_SpecialEvent_Bronze
        {
            get { return current.WiffWaffSays_SpecialEvent_Bronze; }
        }
        public static string WiffWaffSays_SpecialEvent_Gold
        {
            get { return current.WiffWaffSays_SpecialEvent_Gold; }
        }
        public static string WiffWaffSays_SpecialEvent_Silver
        {
            get { return current.WiffWaffSays_SpecialEvent_Silver; }
        }
        public static string WiffWaffSays_Squares_Bronze
        {
            get { return current.WiffWaffSays_Squares_Bronze; }
        }
        public static string WiffWaffSays_Squares_Gold
        {
            get { return current.WiffWaffSays_Squares_Gold; }
        }
        public static string WiffWaffSays_Squares_Silver
        {
            get { return current.WiffWaffSays_Squares_Silver; }
        }
        /// <summary>
        /// Throwdown lines are split by Loser and Winner rather than by medal, with three variants
        /// each, _00 to _02.
        /// </summary>
        public static string WiffWaffSays_Throwdown_Loser_00
        {
            get { return current.WiffWaffSays_Throwdown_Loser_00; }
        }
        public static string WiffWaffSays_Throwdown_Loser_01
        {
            get { return current.WiffWaffSays_Throwdown_Loser_01; }
        }
        public static string WiffWaffSays_Throwdown_Loser_02
        {
            get { return current.WiffWaffSays_Throwdown_Loser_02; }
        }
        public static string WiffWaffSays_Throwdown_Winner_00
        {
            get { return current.WiffWaffSays_Throwdown_Winner_00; }
        }
        public static string WiffWaffSays_Throwdown_Winner_01
        {
            get { return current.WiffWaffSays_Throwdown_Winner_01; }
        }
        public static string WiffWaffSays_Throwdown_Winner_02
        {
            get { return current.WiffWaffSays_Throwdown_Winner_02; }
        }
        /// <summary>
        /// Tournament lines mirror the League set: Bronze, Gold and Silver, each with _00 and _01.
        /// </summary>
        public static string WiffWaffSays_Tournament_Bronze_00
        {
            get { return current.WiffWaffSays_Tournament_Bronze_00; }
        }
        public static string WiffWaffSays_Tournament_Bronze_01
        {
            get { return current.WiffWaffSays_Tournament_Bronze_01; }
        }
        public static string WiffWaffSays_Tournament_Gold_00
        {
            get { return current.WiffWaffSays_Tournament_Gold_00; }
        }
        public static string WiffWaffSays_Tournament_Gold_01
        {
            get { return current.WiffWaffSays_Tournament_Gold_01; }
        }
        public static string WiffWaffSays_Tournament_Silver_00
        {
            get { return current.WiffWaffSays_Tournament_Silver_00; }
        }
        public static string WiffWaffSays_Tournament_Silver_01
        {
            get { return current.WiffWaffSays_Tournament_Silver_01; }
        }
        /// <summary>
        /// World_Champion and yes close the list as ordinary forwarding getters.
        /// </summary>
        public static string World_Champion
        {
            get { return current.World_Champion; }
        }
        public static string yes
        {
            get { return current.yes; }
        }
    }
}
