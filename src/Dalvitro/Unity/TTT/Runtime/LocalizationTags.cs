/*
 * Maps string tags to localized display text by walking one shared LocalizationStructure.
 * Initialize builds an instance through the private constructor, stores it in the static Instance
 * and then registers that same object with LanguageTagResolver, so the structure passed to
 * Initialize is the one every later lookup reads. Lookup is reachable only through the
 * ILanguageTagLookup interface. It compares the tag with a fixed set of string cases, follows the
 * matching path through Structure and returns the Text found at the end of that path. One tag is
 * answered from SpecialTags instead of the structure, and a tag with no case logs a warning and
 * yields the literal "unknown". Calling Initialize again replaces both the stored instance and the
 * resolver's lookup.
 */
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sealed, with a private constructor, so Initialize is the only way an instance comes into
    /// being. Text is not cached here: it is read from the structure on every call, so a lookup
    /// returns whatever each Text member holds at that moment.
    /// </summary>
    public sealed class LocalizationTags : ILanguageTagLookup
    {
        /// <summary>
        /// Static backing store for Instance. It stays null until Initialize runs, and each later
        /// Initialize overwrites it, so callers that keep an old reference keep reading the old
        /// structure.
        /// </summary>
        private static LocalizationTags _instance;
        /// <summary>
        /// Set once by the constructor through the private Structure setter and never reassigned,
        /// so an instance reads the same structure for its whole life.
        /// </summary>
        private LocalizationStructure _structure;

        /// <summary>
        /// Stores the given reference as it is, without a null check and without registering
        /// anything. Registration belongs to Initialize, so an instance built here alone would not
        /// be visible to LanguageTagResolver.
        /// </summary>
        private LocalizationTags(LocalizationStructure structure)
        {
            // Every case in Lookup except the Snowmen case and the default dereferences Structure.
            // The structure handed in here therefore has to be non-null for those tags to resolve.
            Structure = structure;
        }

        /// <summary>
        /// Entry point that has to run before any tag is resolved through this class. It creates
        /// the lookup, publishes it as Instance and registers it, in that order.
        /// </summary>
        public static void Initialize(LocalizationStructure structure)
        {
            // Instance is assigned before the registration call. That way Instance and the
            // resolver hold the same object once Initialize returns, and the argument on the next
            // line is the new instance rather than a previous one or null.
            Instance = new LocalizationTags(structure);
            // Hands the new instance to the resolver as its ILanguageTagLookup. After this call,
            // tags resolved through LanguageTagResolver reach the explicit Lookup implementation
            // below, reading the structure passed to Initialize.
            LanguageTagResolver.SetLanguageTagLookup(Instance);
        }

        /// <summary>
        /// Global access point. It is null before the first Initialize, and only Initialize can
        /// change it because the setter is private.
        /// </summary>
        public static LocalizationTags Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        /// <summary>
        /// The root every case path starts from. Each lookup walks the path from here again,
        /// because nothing is cached.
        /// </summary>
        public LocalizationStructure Structure
        {
            get { return _structure; }
            private set { _structure = value; }
        }

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an
        /// ILanguageTagLookup reference, such as the one registered with LanguageTagResolver, and
        /// not as a public method on LocalizationTags. Most tags take the form "Group.Member", and
        /// the case maps them to a property path ending in Text. The group part of the tag does not
        /// always match the structure's member name, so each case has to be read on its own.
        /// </summary>
        string ILanguageTagLookup.Lookup(string tag)
        {
            // A C# switch on a string compares ordinally and is case-sensitive, so
            // "arenadata.garage" does not match "ArenaData.Garage" and falls to the default. A
            // null tag also matches no case and reaches the default. Duplicate case labels do not
            // compile, so each tag resolves to exactly one path, and the order of the cases has no
            // effect on which one matches.
            switch (tag)
            {
                // This is the plain pattern: the tag "ArcadeView.X" reads
                // Structure.ArcadeView.X.Text. Any member renamed in LocalizationStructure needs
                // its case updated here, because the tag strings are literals and are not derived
                // from the member names.
                case "ArcadeView.CongratulationsYouveUnlockedAllTheMiniGames": return Structure.ArcadeView.CongratulationsYouveUnlockedAllTheMiniGames.Text;
                case "ArcadeView.EarnRInCareerToUnlockAllTheMiniGames": return Structure.ArcadeView.EarnRInCareerToUnlockAllTheMiniGames.Text;
                // Arena names are fetched through Arena.Get with an ArenaKind value rather than
                // through a named property, and the tag prefix "ArenaData" differs from the member
                // "Arena". Trace: "ArenaData.Garage" matches this group and reads
                // Structure.Arena.Get(ArenaKind.Garage).Text. The ten kinds listed are the only
                // arena tags; an ArenaKind value without a case here is not reachable by tag.
                case "ArenaData.ArtsCentre": return Structure.Arena.Get(ArenaKind.ArtsCentre).Text;
                case "ArenaData.Bounce": return Structure.Arena.Get(ArenaKind.Bounce).Text;
                case "ArenaData.ChurchHall": return Structure.Arena.Get(ArenaKind.ChurchHall).Text;
                case "ArenaData.DanceStudio": return Structure.Arena.Get(ArenaKind.DanceStudio).Text;
                case "ArenaData.Garage": return Structure.Arena.Get(ArenaKind.Garage).Text;
                case "ArenaData.NightClub": return Structure.Arena.Get(ArenaKind.NightClub).Text;
                case "ArenaData.SportsComplex": return Structure.Arena.Get(ArenaKind.SportsComplex).Text;
                case "ArenaData.TTT": return Structure.Arena.Get(ArenaKind.TTT).Text;
                case "ArenaData.VillageHall": return Structure.Arena.Get(ArenaKind.VillageHall).Text;
                case "ArenaData.Wiltons": return Structure.Arena.Get(ArenaKind.Wiltons).Text;
                // Name tags read the Text of the bat item itself, not of a Name member, and the
                // tag leaves out the "BatData." group segment that the path contains. Trace:
                // "BatData_004.Name" reads Structure.BatData.BatData_004.Text. The indices run
                // from 000 to 008, nine items.
                case "BatData_000.Name": return Structure.BatData.BatData_000.Text;
                case "BatData_001.Name": return Structure.BatData.BatData_001.Text;
                case "BatData_002.Name": return Structure.BatData.BatData_002.Text;
                case "BatData_003.Name": return Structure.BatData.BatData_003.Text;
                case "BatData_004.Name": return Structure.BatData.BatData_004.Text;
                case "BatData_005.Name": return Structure.BatData.BatData_005.Text;
                case "BatData_006.Name": return Structure.BatData.BatData_006.Text;
                case "BatData_007.Name": return Structure.BatData.BatData_007.Text;
                case "BatData_008.Name": return Structure.BatData.BatData_008.Text;
                // Description tags go one level deeper, into the item's Description member. The
                // same nine indices appear here as in the Name cases above, so each bat index from
                // 000 to 008 has exactly two tags, one for its name and one for its description.
                case "BatData_000.Description": return Structure.BatData.BatData_000.Description.Text;
                case "BatData_001.Description": return Structure.BatData.BatData_001.Description.Text;
                case "BatData_002.Description": return Structure.BatData.BatData_002.Description.Text;
                case "BatData_003.Description": return Structure.BatData.BatData_003.Description.Text;
                case "BatData_004.Description": return Structure.BatData.BatData_004.Description.Text;
                case "BatData_005.Description": return Structure.BatData.BatData_005.Description.Text;
                case "BatData_006.Description": return Structure.BatData.BatData_006.Description.Text;
                case "BatData_007.Description": return Structure.BatData.BatData_007.Description.Text;
                case "BatData_008.Description": return Structure.BatData.BatData_008.Description.Text;
                // The tag prefix "BatSelectorTranslations" maps to the member "BatSelector".
                // Searching for the tag text does not find the structure member, so keep this
                // mapping in mind when renaming either side.
                case "BatSelectorTranslations.Control": return Structure.BatSelector.Control.Text;
                case "BatSelectorTranslations.Speed": return Structure.BatSelector.Speed.Text;
                case "BatSelectorTranslations.Spin": return Structure.BatSelector.Spin.Text;
                // Each skin has its own case and its own member, and the part of the tag after the
                // dot matches the member name. Adding a skin to the structure makes it reachable
                // by tag only after a matching case is added here. NoSkin is handled like any
                // other skin entry.
                case "BatSkinData.NoSkin": return Structure.BatSkinData.NoSkin.Text;
                case "BatSkinData.Brofist": return Structure.BatSkinData.Brofist.Text;
                case "BatSkinData.OldGlory": return Structure.BatSkinData.OldGlory.Text;
                case "BatSkinData.Shazzam": return Structure.BatSkinData.Shazzam.Text;
                case "BatSkinData.PugLife": return Structure.BatSkinData.PugLife.Text;
                case "BatSkinData.CapNCorellis": return Structure.BatSkinData.CapNCorellis.Text;
                case "BatSkinData.BackOfTheNet": return Structure.BatSkinData.BackOfTheNet.Text;
                case "BatSkinData.WhoDatNinja": return Structure.BatSkinData.WhoDatNinja.Text;
                case "BatSkinData.BlameTheController": return Structure.BatSkinData.BlameTheController.Text;
                case "BatSkinData.WiffWaff": return Structure.BatSkinData.WiffWaff.Text;
                case "BatSkinData.TonyLeMesmer": return Structure.BatSkinData.TonyLeMesmer.Text;
                case "BatSkinData.FiveStars": return Structure.BatSkinData.FiveStars.Text;
                case "BatSkinData.CansOfPower": return Structure.BatSkinData.CansOfPower.Text;
                case "BatSkinData.TheUnion": return Structure.BatSkinData.TheUnion.Text;
                case "BatSkinData.SkullFace": return Structure.BatSkinData.SkullFace.Text;
                case "BatSkinData.StarPower": return Structure.BatSkinData.StarPower.Text;
                case "BatSkinData.LeCoqGaulois": return Structure.BatSkinData.LeCoqGaulois.Text;
                case "BatSkinData.WebDeveloper": return Structure.BatSkinData.WebDeveloper.Text;
                case "BatSkinData.DoubleRainbow": return Structure.BatSkinData.DoubleRainbow.Text;
                case "BatSkinData.Bundesadler": return Structure.BatSkinData.Bundesadler.Text;
                case "BatSkinData.LuchaLibre": return Structure.BatSkinData.LuchaLibre.Text;
                case "BatSkinData.GrumpyBat": return Structure.BatSkinData.GrumpyBat.Text;
                case "BatSkinData.TargetThis": return Structure.BatSkinData.TargetThis.Text;
                case "BatSkinData.RocketRacket": return Structure.BatSkinData.RocketRacket.Text;
                case "BatSkinData.Lollipoplicious": return Structure.BatSkinData.Lollipoplicious.Text;
                case "BatSkinData.NeedABiggerBat": return Structure.BatSkinData.NeedABiggerBat.Text;
                case "BatSkinData.Burn": return Structure.BatSkinData.Burn.Text;
                case "BatSkinData.TheBoxer": return Structure.BatSkinData.TheBoxer.Text;
                case "BatSkinData.OhCanada": return Structure.BatSkinData.OhCanada.Text;
                case "BatSkinData.EvilKnight": return Structure.BatSkinData.EvilKnight.Text;
                case "BatSkinData.IceCream": return Structure.BatSkinData.IceCream.Text;
                case "BatSkinData.SantaBat": return Structure.BatSkinData.SantaBat.Text;
                case "BatSkinData.Auriverde": return Structure.BatSkinData.Auriverde.Text;
                case "BatSkinData.AlBayrak": return Structure.BatSkinData.AlBayrak.Text;
                case "BatSkinData.Gold": return Structure.BatSkinData.Gold.Text;
                case "BatSkinData.PrettyInPink": return Structure.BatSkinData.PrettyInPink.Text;
                case "BatSkinData.TrueBlue": return Structure.BatSkinData.TrueBlue.Text;
                case "BatSkinData.LanrimexChamp": return Structure.BatSkinData.LanrimexChamp.Text;
                // The three binder labels follow the plain "Group.Member" pattern with no extra
                // nesting.
                case "Binder.Club": return Structure.Binder.Club.Text;
                case "Binder.National": return Structure.Binder.National.Text;
                case "Binder.International": return Structure.Binder.International.Text;
                // The dialog-controller texts live under a structure member that has the same name
                // as the tag prefix.
                case "BoostUnavailableDialogController.GetMoreByWinningAchievementsInCareer": return Structure.BoostUnavailableDialogController.GetMoreByWinningAchievementsInCareer.Text;
                case "BoostUnavailableDialogController.ItsAllGone": return Structure.BoostUnavailableDialogController.ItsAllGone.Text;
                // Seven ticker strings. The order of the cases here has no bearing on any order in
                // which they might be shown.
                case "CareerController.CareerIsCompleteTicker": return Structure.CareerController.CareerIsCompleteTicker.Text;
                case "CareerController.WinGoldInEventsTicker": return Structure.CareerController.WinGoldInEventsTicker.Text;
                case "CareerController.ChampionshipsTicker": return Structure.CareerController.ChampionshipsTicker.Text;
                case "CareerController.InternationalSuperstarTicker": return Structure.CareerController.InternationalSuperstarTicker.Text;
                case "CareerController.NationalStarTicker": return Structure.CareerController.NationalStarTicker.Text;
                case "CareerController.OpenTheClubBinderTicker": return Structure.CareerController.OpenTheClubBinderTicker.Text;
                case "CareerController.ProgressYourClubCareerTicker": return Structure.CareerController.ProgressYourClubCareerTicker.Text;
                // CareerEventsSquares.Fault is a different member from CareerEventInGame.Fault
                // further down. The two tags can therefore hold different text even though the
                // last segment is the same.
                case "CareerEventsSquares.Fault": return Structure.CareerEventsSquares.Fault.Text;
                case "CareerEventsSquares.MyBad": return Structure.CareerEventsSquares.MyBad.Text;
                case "CareerEventsSquares.SquaresBonus": return Structure.CareerEventsSquares.SquaresBonus.Text;
                case "CareerEventsSquares.WinnerBonus": return Structure.CareerEventsSquares.WinnerBonus.Text;
                // Career event tags leave out the "CareerProgress" segment that the path contains:
                // "CareerEvent_12.Challenge" reads
                // Structure.CareerProgress.CareerEvent_12.Challenge.Text. Checked index by index,
                // each event from 00 to 26 has a Name tag plus exactly one further kind: Challenge
                // (03, 05, 12, 14, 21, 23), Description (twelve indices), or the EventType and
                // GameStyle pair (nine indices). Together these three sets cover all 27 indices
                // once each.
                case "CareerEvent_03.Challenge": return Structure.CareerProgress.CareerEvent_03.Challenge.Text;
                case "CareerEvent_05.Challenge": return Structure.CareerProgress.CareerEvent_05.Challenge.Text;
                case "CareerEvent_12.Challenge": return Structure.CareerProgress.CareerEvent_12.Challenge.Text;
                case "CareerEvent_14.Challenge": return Structure.CareerProgress.CareerEvent_14.Challenge.Text;
                case "CareerEvent_21.Challenge": return Structure.CareerProgress.CareerEvent_21.Challenge.Text;
                case "CareerEvent_23.Challenge": return Structure.CareerProgress.CareerEvent_23.Challenge.Text;
                // The Description set is 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25. None
                // of these indices also has a Challenge or EventType case, so a tag such as
                // "CareerEvent_01.Description" has no case and falls to the default.
                case "CareerEvent_00.Description": return Structure.CareerProgress.CareerEvent_00.Description.Text;
                case "CareerEvent_02.Description": return Structure.CareerProgress.CareerEvent_02.Description.Text;
                case "CareerEvent_04.Description": return Structure.CareerProgress.CareerEvent_04.Description.Text;
                case "CareerEvent_07.Description": return Structure.CareerProgress.CareerEvent_07.Description.Text;
                case "CareerEvent_09.Description": return Structure.CareerProgress.CareerEvent_09.Description.Text;
                case "CareerEvent_11.Description": return Structure.CareerProgress.CareerEvent_11.Description.Text;
                case "CareerEvent_13.Description": return Structure.CareerProgress.CareerEvent_13.Description.Text;
                case "CareerEvent_16.Description": return Structure.CareerProgress.CareerEvent_16.Description.Text;
                case "CareerEvent_18.Description": return Structure.CareerProgress.CareerEvent_18.Description.Text;
                case "CareerEvent_20.Description": return Structure.CareerProgress.CareerEvent_20.Description.Text;
                case "CareerEvent_22.Description": return Structure.CareerProgress.CareerEvent_22.Description.Text;
                case "CareerEvent_25.Description": return Structure.CareerProgress.CareerEvent_25.Description.Text;
                // EventType covers 01, 06, 08, 10, 15, 17, 19, 24 and 26. The GameStyle cases
                // below use exactly the same nine indices, so any event that has one of these tags
                // has both.
                case "CareerEvent_01.EventType": return Structure.CareerProgress.CareerEvent_01.EventType.Text;
                case "CareerEvent_06.EventType": return Structure.CareerProgress.CareerEvent_06.EventType.Text;
                case "CareerEvent_08.EventType": return Structure.CareerProgress.CareerEvent_08.EventType.Text;
                case "CareerEvent_10.EventType": return Structure.CareerProgress.CareerEvent_10.EventType.Text;
                case "CareerEvent_15.EventType": return Structure.CareerProgress.CareerEvent_15.EventType.Text;
                case "CareerEvent_17.EventType": return Structure.CareerProgress.CareerEvent_17.EventType.Text;
                case "CareerEvent_19.EventType": return Structure.CareerProgress.CareerEvent_19.EventType.Text;
                case "CareerEvent_24.EventType": return Structure.CareerProgress.CareerEvent_24.EventType.Text;
                case "CareerEvent_26.EventType": return Structure.CareerProgress.CareerEvent_26.EventType.Text;
                // GameStyle reads a sibling member of EventType on the same event object, with the
                // same index list as the EventType cases above.
                case "CareerEvent_01.GameStyle": return Structure.CareerProgress.CareerEvent_01.GameStyle.Text;
                case "CareerEvent_06.GameStyle": return Structure.CareerProgress.CareerEvent_06.GameStyle.Text;
                case "CareerEvent_08.GameStyle": return Structure.CareerProgress.CareerEvent_08.GameStyle.Text;
                case "CareerEvent_10.GameStyle": return Structure.CareerProgress.CareerEvent_10.GameStyle.Text;
                case "CareerEvent_15.GameStyle": return Structure.CareerProgress.CareerEvent_15.GameStyle.Text;
                case "CareerEvent_17.GameStyle": return Structure.CareerProgress.CareerEvent_17.GameStyle.Text;
                case "CareerEvent_19.GameStyle": return Structure.CareerProgress.CareerEvent_19.GameStyle.Text;
                case "CareerEvent_24.GameStyle": return Structure.CareerProgress.CareerEvent_24.GameStyle.Text;
                case "CareerEvent_26.GameStyle": return Structure.CareerProgress.CareerEvent_26.GameStyle.Text;
                // Name is the only part present for every index. There are 27 cases, 00 through 26
                // with no gaps, so any career event index in that range resolves to a name.
                case "CareerEvent_00.Name": return Structure.CareerProgress.CareerEvent_00.Name.Text;
                case "CareerEvent_01.Name": return Structure.CareerProgress.CareerEvent_01.Name.Text;
                case "CareerEvent_02.Name": return Structure.CareerProgress.CareerEvent_02.Name.Text;
                case "CareerEvent_03.Name": return Structure.CareerProgress.CareerEvent_03.Name.Text;
                case "CareerEvent_04.Name": return Structure.CareerProgress.CareerEvent_04.Name.Text;
                case "CareerEvent_05.Name": return Structure.CareerProgress.CareerEvent_05.Name.Text;
                case "CareerEvent_06.Name": return Structure.CareerProgress.CareerEvent_06.Name.Text;
                case "CareerEvent_07.Name": return Structure.CareerProgress.CareerEvent_07.Name.Text;
                case "CareerEvent_08.Name": return Structure.CareerProgress.CareerEvent_08.Name.Text;
                case "CareerEvent_09.Name": return Structure.CareerProgress.CareerEvent_09.Name.Text;
                case "CareerEvent_10.Name": return Structure.CareerProgress.CareerEvent_10.Name.Text;
                case "CareerEvent_11.Name": return Structure.CareerProgress.CareerEvent_11.Name.Text;
                case "CareerEvent_12.Name": return Structure.CareerProgress.CareerEvent_12.Name.Text;
                case "CareerEvent_13.Name": return Structure.CareerProgress.CareerEvent_13.Name.Text;
                case "CareerEvent_14.Name": return Structure.CareerProgress.CareerEvent_14.Name.Text;
                case "CareerEvent_15.Name": return Structure.CareerProgress.CareerEvent_15.Name.Text;
                case "CareerEvent_16.Name": return Structure.CareerProgress.CareerEvent_16.Name.Text;
                case "CareerEvent_17.Name": return Structure.CareerProgress.CareerEvent_17.Name.Text;
                case "CareerEvent_18.Name": return Structure.CareerProgress.CareerEvent_18.Name.Text;
                case "CareerEvent_19.Name": return Structure.CareerProgress.CareerEvent_19.Name.Text;
                case "CareerEvent_20.Name": return Structure.CareerProgress.CareerEvent_20.Name.Text;
                case "CareerEvent_21.Name": return Structure.CareerProgress.CareerEvent_21.Name.Text;
                case "CareerEvent_22.Name": return Structure.CareerProgress.CareerEvent_22.Name.Text;
                case "CareerEvent_23.Name": return Structure.CareerProgress.CareerEvent_23.Name.Text;
                case "CareerEvent_24.Name": return Structure.CareerProgress.CareerEvent_24.Name.Text;
                case "CareerEvent_25.Name": return Structure.CareerProgress.CareerEvent_25.Name.Text;
                case "CareerEvent_26.Name": return Structure.CareerProgress.CareerEvent_26.Name.Text;
                // In-match career messages. The medalist tags and OutOfMedals are separate
                // members, each with its own text.
                case "CareerEventInGame.BronzeMedalist": return Structure.CareerEventInGame.BronzeMedalist.Text;
                case "CareerEventInGame.BigWinner": return Structure.CareerEventInGame.BigWinner.Text;
                case "CareerEventInGame.Defeated": return Structure.CareerEventInGame.Defeated.Text;
                case "CareerEventInGame.Fault": return Structure.CareerEventInGame.Fault.Text;
                case "CareerEventInGame.FinishHim": return Structure.CareerEventInGame.FinishHim.Text;
                case "CareerEventInGame.GoldMedalist": return Structure.CareerEventInGame.GoldMedalist.Text;
                case "CareerEventInGame.HitSelectToSetAPersonalBest": return Structure.CareerEventInGame.HitSelectToSetAPersonalBest.Text;
                case "CareerEventInGame.OutOfMedals": return Structure.CareerEventInGame.OutOfMedals.Text;
                case "CareerEventInGame.SilverMedalist": return Structure.CareerEventInGame.SilverMedalist.Text;
                case "CareerEventInGame.YourPersonalBestIs": return Structure.CareerEventInGame.YourPersonalBestIs.Text;
                // The level controller strings come straight from the structure member of the same
                // name. Any substitution into these texts is up to the caller, because Lookup only
                // returns the stored Text.
                case "CareerLevelController.NewWeapon": return Structure.CareerLevelController.NewWeapon.Text;
                case "CareerLevelController.TapAnyEventToEnter": return Structure.CareerLevelController.TapAnyEventToEnter.Text;
                case "CareerLevelController.YouDidIt": return Structure.CareerLevelController.YouDidIt.Text;
                case "CareerLevelController.YoureSoClose": return Structure.CareerLevelController.YoureSoClose.Text;
                case "CareerLevelController.YourNextEventUnlocks": return Structure.CareerLevelController.YourNextEventUnlocks.Text;
                // The "CommonTranslations" prefix maps to the member "Common". AddXSeconds and
                // AddXSecondsNoWhiteSpace are two independent entries. Lookup performs no
                // formatting, so any number a caller has to place into either text is inserted
                // after the lookup returns.
                case "CommonTranslations.AddXSeconds": return Structure.Common.AddXSeconds.Text;
                case "CommonTranslations.AddXSecondsNoWhiteSpace": return Structure.Common.AddXSecondsNoWhiteSpace.Text;
                case "CommonTranslations.Cancel": return Structure.Common.Cancel.Text;
                case "CommonTranslations.Continue": return Structure.Common.Continue.Text;
                case "CommonTranslations.Default_Name": return Structure.Common.Default_Name.Text;
                case "CommonTranslations.Demo": return Structure.Common.Demo.Text;
                case "CommonTranslations.Feedback": return Structure.Common.Feedback.Text;
                // The placement tags are not listed in rank order. FirstPlace, SecondPlace and
                // ThirdPlace sit apart from each other, which has no effect because the string
                // switch does not depend on the order of its cases. ForthPlace is matched exactly
                // as written.
                case "CommonTranslations.FifthPlace": return Structure.Common.FifthPlace.Text;
                case "CommonTranslations.Finalist": return Structure.Common.Finalist.Text;
                case "CommonTranslations.FirstPlace": return Structure.Common.FirstPlace.Text;
                case "CommonTranslations.ForthPlace": return Structure.Common.ForthPlace.Text;
                case "CommonTranslations.Forum": return Structure.Common.Forum.Text;
                case "CommonTranslations.Loading": return Structure.Common.Loading.Text;
                case "CommonTranslations.No": return Structure.Common.No.Text;
                case "CommonTranslations.Ok": return Structure.Common.Ok.Text;
                case "CommonTranslations.Play": return Structure.Common.Play.Text;
                case "CommonTranslations.PrivacyPolicy": return Structure.Common.PrivacyPolicy.Text;
                case "CommonTranslations.QuarterFinalist": return Structure.Common.QuarterFinalist.Text;
                case "CommonTranslations.Quit": return Structure.Common.Quit.Text;
                case "CommonTranslations.Ready": return Structure.Common.Ready.Text;
                case "CommonTranslations.ThirdPlace": return Structure.Common.ThirdPlace.Text;
                case "CommonTranslations.Timeout": return Structure.Common.Timeout.Text;
                case "CommonTranslations.Try": return Structure.Common.Try.Text;
                case "CommonTranslations.SecondPlace": return Structure.Common.SecondPlace.Text;
                case "CommonTranslations.Select": return Structure.Common.Select.Text;
                case "CommonTranslations.SemiFinalist": return Structure.Common.SemiFinalist.Text;
                case "CommonTranslations.SixthPlace": return Structure.Common.SixthPlace.Text;
                case "CommonTranslations.UpdateNow": return Structure.Common.UpdateNow.Text;
                case "CommonTranslations.Waiting": return Structure.Common.Waiting.Text;
                case "CommonTranslations.Yes": return Structure.Common.Yes.Text;
                // Flag names are listed one case per member, and the text after "FlagData."
                // matches the member name. The list is not alphabetical (Romania follows Canada,
                // and TableTennis comes first), which matters only when searching by eye.
                case "FlagData.TableTennis": return Structure.FlagData.TableTennis.Text;
                case "FlagData.Argentina": return Structure.FlagData.Argentina.Text;
                case "FlagData.Australia": return Structure.FlagData.Australia.Text;
                case "FlagData.Austria": return Structure.FlagData.Austria.Text;
                case "FlagData.Azerbaijan": return Structure.FlagData.Azerbaijan.Text;
                case "FlagData.Belarus": return Structure.FlagData.Belarus.Text;
                case "FlagData.Belgium": return Structure.FlagData.Belgium.Text;
                case "FlagData.Brazil": return Structure.FlagData.Brazil.Text;
                case "FlagData.Bulgaria": return Structure.FlagData.Bulgaria.Text;
                case "FlagData.Canada": return Structure.FlagData.Canada.Text;
                case "FlagData.Romania": return Structure.FlagData.Romania.Text;
                case "FlagData.Chile": return Structure.FlagData.Chile.Text;
                case "FlagData.China": return Structure.FlagData.China.Text;
                case "FlagData.Colombia": return Structure.FlagData.Colombia.Text;
                case "FlagData.CostaRica": return Structure.FlagData.CostaRica.Text;
                case "FlagData.Croatia": return Structure.FlagData.Croatia.Text;
                case "FlagData.Cyprus": return Structure.FlagData.Cyprus.Text;
                case "FlagData.CzechRepublic": return Structure.FlagData.CzechRepublic.Text;
                case "FlagData.Denmark": return Structure.FlagData.Denmark.Text;
                case "FlagData.Ecuador": return Structure.FlagData.Ecuador.Text;
                case "FlagData.Egypt": return Structure.FlagData.Egypt.Text;
                case "FlagData.Estonia": return Structure.FlagData.Estonia.Text;
                case "FlagData.Finland": return Structure.FlagData.Finland.Text;
                case "FlagData.France": return Structure.FlagData.France.Text;
                case "FlagData.Germany": return Structure.FlagData.Germany.Text;
                case "FlagData.Greece": return Structure.FlagData.Greece.Text;
                case "FlagData.HongKong": return Structure.FlagData.HongKong.Text;
                case "FlagData.Hungary": return Structure.FlagData.Hungary.Text;
                case "FlagData.Iceland": return Structure.FlagData.Iceland.Text;
                case "FlagData.India": return Structure.FlagData.India.Text;
                case "FlagData.Indonesia": return Structure.FlagData.Indonesia.Text;
                case "FlagData.Ireland": return Structure.FlagData.Ireland.Text;
                case "FlagData.Israel": return Structure.FlagData.Israel.Text;
                case "FlagData.Italy": return Structure.FlagData.Italy.Text;
                case "FlagData.Japan": return Structure.FlagData.Japan.Text;
                case "FlagData.Kazakhstan": return Structure.FlagData.Kazakhstan.Text;
                case "FlagData.SouthKorea": return Structure.FlagData.SouthKorea.Text;
                case "FlagData.Kuwait": return Structure.FlagData.Kuwait.Text;
                case "FlagData.Latvia": return Structure.FlagData.Latvia.Text;
                case "FlagData.Lebanon": return Structure.FlagData.Lebanon.Text;
                case "FlagData.Lithuania": return Structure.FlagData.Lithuania.Text;
                case "FlagData.Luxembourg": return Structure.FlagData.Luxembourg.Text;
                case "FlagData.Malaysia": return Structure.FlagData.Malaysia.Text;
                case "FlagData.Malta": return Structure.FlagData.Malta.Text;
                case "FlagData.Mexico": return Structure.FlagData.Mexico.Text;
                case "FlagData.Netherlands": return Structure.FlagData.Netherlands.Text;
                case "FlagData.NewZealand": return Structure.FlagData.NewZealand.Text;
                case "FlagData.Norway": return Structure.FlagData.Norway.Text;
                case "FlagData.Pakistan": return Structure.FlagData.Pakistan.Text;
                case "FlagData.Paraguay": return Structure.FlagData.Paraguay.Text;
                case "FlagData.Peru": return Structure.FlagData.Peru.Text;
                case "FlagData.Philippines": return Structure.FlagData.Philippines.Text;
                case "FlagData.Poland": return Structure.FlagData.Poland.Text;
                case "FlagData.Portugal": return Structure.FlagData.Portugal.Text;
                case "FlagData.Qatar": return Structure.FlagData.Qatar.Text;
                case "FlagData.Russia": return Structure.FlagData.Russia.Text;
                case "FlagData.SaudiArabia": return Structure.FlagData.SaudiArabia.Text;
                case "FlagData.Singapore": return Structure.FlagData.Singapore.Text;
                case "FlagData.Slovakia": return Structure.FlagData.Slovakia.Text;
                case "FlagData.Slovenia": return Structure.FlagData.Slovenia.Text;
                case "FlagData.SouthAfrica": return Structure.FlagData.SouthAfrica.Text;
                case "FlagData.Spain": return Structure.FlagData.Spain.Text;
                case "FlagData.Sweden": return Structure.FlagData.Sweden.Text;
                case "FlagData.Switzerland": return Structure.FlagData.Switzerland.Text;
                case "FlagData.Taiwan": return Structure.FlagData.Taiwan.Text;
                case "FlagData.Thailand": return Structure.FlagData.Thailand.Text;
                case "FlagData.Turkey": return Structure.FlagData.Turkey.Text;
                case "FlagData.Ukraine": return Structure.FlagData.Ukraine.Text;
                case "FlagData.UnitedArabEmirates": return Structure.FlagData.UnitedArabEmirates.Text;
                case "FlagData.UnitedKingdom": return Structure.FlagData.UnitedKingdom.Text;
                case "FlagData.UnitedStates": return Structure.FlagData.UnitedStates.Text;
                case "FlagData.Uruguay": return Structure.FlagData.Uruguay.Text;
                case "FlagData.Vietnam": return Structure.FlagData.Vietnam.Text;
                // England, Scotland and Wales have their own tags and members, independent of
                // UnitedKingdom, so each can carry its own text.
                case "FlagData.England": return Structure.FlagData.England.Text;
                case "FlagData.Scotland": return Structure.FlagData.Scotland.Text;
                case "FlagData.Wales": return Structure.FlagData.Wales.Text;
                // These two entries follow the same pattern as the country entries, with nothing
                // special in how they resolve.
                case "FlagData.UnitedNationsOfMiletix": return Structure.FlagData.UnitedNationsOfMiletix.Text;
                case "FlagData.Pirate": return Structure.FlagData.Pirate.Text;
                // Ten service-related strings. The last segment of each tag is the member name,
                // with no nesting below the group.
                case "GameService.AreYouSignedInToGameCenter": return Structure.GameService.AreYouSignedInToGameCenter.Text;
                case "GameService.GameCenter": return Structure.GameService.GameCenter.Text;
                case "GameService.GameServicePlay": return Structure.GameService.GameServicePlay.Text;
                case "GameService.SignIn": return Structure.GameService.SignIn.Text;
                case "GameService.SignOut": return Structure.GameService.SignOut.Text;
                case "GameService.SorryButOnlineMultiplayerIsUnavailable": return Structure.GameService.SorryButOnlineMultiplayerIsUnavailable.Text;
                case "GameService.UpgradeRequired": return Structure.GameService.UpgradeRequired.Text;
                case "GameService.EvaluationVersion": return Structure.GameService.EvaluationVersion.Text;
                case "GameService.YouNeedToUpgradeYourGooglePlay": return Structure.GameService.YouNeedToUpgradeYourGooglePlay.Text;
                case "GameService.YoureNotSignedIn": return Structure.GameService.YoureNotSignedIn.Text;
                // GameServiceMenuView.SignOut and GameService.SignOut are two tags that read two
                // different members, so changing one text leaves the other untouched.
                case "GameServiceMenuView.Achievements": return Structure.GameServiceMenuView.Achievements.Text;
                case "GameServiceMenuView.Goodbye": return Structure.GameServiceMenuView.Goodbye.Text;
                case "GameServiceMenuView.Leaderboards": return Structure.GameServiceMenuView.Leaderboards.Text;
                case "GameServiceMenuView.SignOut": return Structure.GameServiceMenuView.SignOut.Text;
                case "GameServiceMenuView.WelcomePlayer": return Structure.GameServiceMenuView.WelcomePlayer.Text;
                // The three group-stage exit tags carry their position in the member name; no
                // number is computed here.
                case "GroupBasedKnockoutEvent.ChampionshipPoint": return Structure.GroupBasedKnockoutEvent.ChampionshipPoint.Text;
                case "GroupBasedKnockoutEvent.GroupStageExit2Of4": return Structure.GroupBasedKnockoutEvent.GroupStageExit2Of4.Text;
                case "GroupBasedKnockoutEvent.GroupStageExit3Of4": return Structure.GroupBasedKnockoutEvent.GroupStageExit3Of4.Text;
                case "GroupBasedKnockoutEvent.GroupStageExit4Of4": return Structure.GroupBasedKnockoutEvent.GroupStageExit4Of4.Text;
                // Notification tags contain no dot: the whole tag is the member name under
                // InGameNotifications. Numbered variants are separate cases, for example Good01
                // through Good14, which is fourteen entries. A number outside the listed range,
                // such as "InGameNotification_Good15", has no case and reaches the default.
                case "InGameNotification_Ace01": return Structure.InGameNotifications.InGameNotification_Ace01.Text;
                case "InGameNotification_BadServe01": return Structure.InGameNotifications.InGameNotification_BadServe01.Text;
                case "InGameNotification_BadServe02": return Structure.InGameNotifications.InGameNotification_BadServe02.Text;
                case "InGameNotification_BadServe03": return Structure.InGameNotifications.InGameNotification_BadServe03.Text;
                case "InGameNotification_BadServe04": return Structure.InGameNotifications.InGameNotification_BadServe04.Text;
                // The CPU serve notifications have two variants, 01 and 02, following the same
                // dotless pattern as the rest of this group.
                case "InGameNotification_CpuAttackedBasicServe01": return Structure.InGameNotifications.InGameNotification_CpuAttackedBasicServe01.Text;
                case "InGameNotification_CpuAttackedBasicServe02": return Structure.InGameNotifications.InGameNotification_CpuAttackedBasicServe02.Text;
                case "InGameNotification_Fantastic01": return Structure.InGameNotifications.InGameNotification_Fantastic01.Text;
                case "InGameNotification_Fantastic02": return Structure.InGameNotifications.InGameNotification_Fantastic02.Text;
                case "InGameNotification_Fantastic03": return Structure.InGameNotifications.InGameNotification_Fantastic03.Text;
                case "InGameNotification_Fantastic04": return Structure.InGameNotifications.InGameNotification_Fantastic04.Text;
                case "InGameNotification_Fantastic05": return Structure.InGameNotifications.InGameNotification_Fantastic05.Text;
                case "InGameNotification_Fantastic06": return Structure.InGameNotifications.InGameNotification_Fantastic06.Text;
                case "InGameNotification_Fantastic07": return Structure.InGameNotifications.InGameNotification_Fantastic07.Text;
                case "InGameNotification_Good01": return Structure.InGameNotifications.InGameNotification_Good01.Text;
                case "InGameNotification_Good02": return Structure.InGameNotifications.InGameNotification_Good02.Text;
                case "InGameNotification_Good03": return Structure.InGameNotifications.InGameNotification_Good03.Text;
                case "InGameNotification_Good04": return Structure.InGameNotifications.InGameNotification_Good04.Text;
                case "InGameNotification_Good05": return Structure.InGameNotifications.InGameNotification_Good05.Text;
                case "InGameNotification_Good06": return Structure.InGameNotifications.InGameNotification_Good06.Text;
                case "InGameNotification_Good07": return Structure.InGameNotifications.InGameNotification_Good07.Text;
                case "InGameNotification_Good08": return Structure.InGameNotifications.InGameNotification_Good08.Text;
                case "InGameNotification_Good09": return Structure.InGameNotifications.InGameNotification_Good09.Text;
                case "InGameNotification_Good10": return Structure.InGameNotifications.InGameNotification_Good10.Text;
                case "InGameNotification_Good11": return Structure.InGameNotifications.InGameNotification_Good11.Text;
                case "InGameNotification_Good12": return Structure.InGameNotifications.InGameNotification_Good12.Text;
                case "InGameNotification_Good13": return Structure.InGameNotifications.InGameNotification_Good13.Text;
                case "InGameNotification_Good14": return Structure.InGameNotifications.InGameNotification_Good14.Text;
                case "InGameNotification_Great01": return Structure.InGameNotifications.InGameNotification_Great01.Text;
                case "InGameNotification_Great02": return Structure.InGameNotifications.InGameNotification_Great02.Text;
                case "InGameNotification_Great03": return Structure.InGameNotifications.InGameNotification_Great03.Text;
                // The lost-point notifications come in families of different sizes: LostLongRally
                // has five, LostOnEdge and LostOnNet three each, and LostPoint one. Each family's
                // count is fixed by the cases written here.
                case "InGameNotification_Long01": return Structure.InGameNotifications.InGameNotification_Long01.Text;
                case "InGameNotification_LostLongRally01": return Structure.InGameNotifications.InGameNotification_LostLongRally01.Text;
                case "InGameNotification_LostLongRally02": return Structure.InGameNotifications.InGameNotification_LostLongRally02.Text;
                case "InGameNotification_LostLongRally03": return Structure.InGameNotifications.InGameNotification_LostLongRally03.Text;
                case "InGameNotification_LostLongRally04": return Structure.InGameNotifications.InGameNotification_LostLongRally04.Text;
                case "InGameNotification_LostLongRally05": return Structure.InGameNotifications.InGameNotification_LostLongRally05.Text;
                case "InGameNotification_LostOnEdge01": return Structure.InGameNotifications.InGameNotification_LostOnEdge01.Text;
                case "InGameNotification_LostOnEdge02": return Structure.InGameNotifications.InGameNotification_LostOnEdge02.Text;
                case "InGameNotification_LostOnEdge03": return Structure.InGameNotifications.InGameNotification_LostOnEdge03.Text;
                case "InGameNotification_LostOnNet01": return Structure.InGameNotifications.InGameNotification_LostOnNet01.Text;
                case "InGameNotification_LostOnNet02": return Structure.InGameNotifications.InGameNotification_LostOnNet02.Text;
                case "InGameNotification_LostOnNet03": return Structure.InGameNotifications.InGameNotification_LostOnNet03.Text;
                case "InGameNotification_LostPoint01": return Structure.InGameNotifications.InGameNotification_LostPoint01.Text;
                case "InGameNotification_MissedServe01": return Structure.InGameNotifications.InGameNotification_MissedServe01.Text;
                case "InGameNotification_MissedServe02": return Structure.InGameNotifications.InGameNotification_MissedServe02.Text;
                case "InGameNotification_Placement01": return Structure.InGameNotifications.InGameNotification_Placement01.Text;
                case "InGameNotification_SideSpin01": return Structure.InGameNotifications.InGameNotification_SideSpin01.Text;
                case "InGameNotification_SideSpin02": return Structure.InGameNotifications.InGameNotification_SideSpin02.Text;
                case "InGameNotification_SmashGood01": return Structure.InGameNotifications.InGameNotification_SmashGood01.Text;
                case "InGameNotification_SmashGood02": return Structure.InGameNotifications.InGameNotification_SmashGood02.Text;
                case "InGameNotification_SmashGreat01": return Structure.InGameNotifications.InGameNotification_SmashGreat01.Text;
                case "InGameNotification_SmashGreat02": return Structure.InGameNotifications.InGameNotification_SmashGreat02.Text;
                case "InGameNotification_SmashGreat03": return Structure.InGameNotifications.InGameNotification_SmashGreat03.Text;
                case "InGameNotification_Stamina01": return Structure.InGameNotifications.InGameNotification_Stamina01.Text;
                case "InGameNotification_Stamina02": return Structure.InGameNotifications.InGameNotification_Stamina02.Text;
                case "InGameNotification_Stamina03": return Structure.InGameNotifications.InGameNotification_Stamina03.Text;
                case "InGameNotification_Volley01": return Structure.InGameNotifications.InGameNotification_Volley01.Text;
                case "InGameNotification_Volley02": return Structure.InGameNotifications.InGameNotification_Volley02.Text;
                // KnockoutEvent.FirstPlace is separate from CommonTranslations.FirstPlace, so the
                // two placement texts can differ.
                case "KnockoutEvent.FirstPlace": return Structure.KnockoutEvent.FirstPlace.Text;
                case "KnockoutEvent.FirstRoundExit": return Structure.KnockoutEvent.FirstRoundExit.Text;
                case "KnockoutEvent.SecondRoundExit": return Structure.KnockoutEvent.SecondRoundExit.Text;
                case "KnockoutEvent.TournamentPoint": return Structure.KnockoutEvent.TournamentPoint.Text;
                // Three separate strings under one animator member. Lookup returns each piece on
                // its own and does not join them.
                case "LeagueWonAfterLosingLastMatchAnimator.But": return Structure.LeagueWonAfterLosingLastMatchAnimator.But.Text;
                case "LeagueWonAfterLosingLastMatchAnimator.YouLost": return Structure.LeagueWonAfterLosingLastMatchAnimator.YouLost.Text;
                case "LeagueWonAfterLosingLastMatchAnimator.YouWonTheLeague": return Structure.LeagueWonAfterLosingLastMatchAnimator.YouWonTheLeague.Text;
                // Main menu strings resolve directly from the member with the same name as the tag
                // prefix.
                case "MainMenuView.LetsHitSomeBalls": return Structure.MainMenuView.LetsHitSomeBalls.Text;
                case "MainMenuView.AreYouAQuitter": return Structure.MainMenuView.AreYouAQuitter.Text;
                case "MainMenuView.AreYouSureYouWantToLeaveTTT": return Structure.MainMenuView.AreYouSureYouWantToLeaveTTT.Text;
                // The match format labels are stored whole. Any count a caller adds to them is
                // supplied outside this lookup.
                case "MatchIntroduction.BestOf": return Structure.MatchIntroduction.BestOf.Text;
                case "MatchIntroduction.FirstTo": return Structure.MatchIntroduction.FirstTo.Text;
                case "MatchIntroduction.SingleSet": return Structure.MatchIntroduction.SingleSet.Text;
                // MatchView.PlayerWins and TournamentWonAnimator.PlayerWins are different members,
                // as are MatchView.MatchPoint and OverlayMessages.MatchPoint. Each pair can
                // therefore hold different text.
                case "MatchView.PlayerWins": return Structure.MatchView.PlayerWins.Text;
                case "MatchView.MatchPoint": return Structure.MatchView.MatchPoint.Text;
                // The tag prefix "MostReturns" maps to the member "MostReturnsTranslations". Keep
                // this mismatch when renaming either side.
                case "MostReturns.Bonus": return Structure.MostReturnsTranslations.Bonus.Text;
                case "MostReturns.Penalty": return Structure.MostReturnsTranslations.Penalty.Text;
                // The tag names an options view, but the text is read from Structure.AudioSheet.
                // The path follows the structure's name, not the tag's.
                case "OptionsAudioView.Title": return Structure.AudioSheet.Title.Text;
                // The options controller strings use matching tag and member names, unlike the
                // view titles around them.
                case "OptionsController.ChangeTheGameLanguage": return Structure.OptionsController.ChangeTheGameLanguage.Text;
                case "OptionsController.Restore": return Structure.OptionsController.Restore.Text;
                case "OptionsController.TailorTheGameToSuitYou": return Structure.OptionsController.TailorTheGameToSuitYou.Text;
                // As with the audio title, the tag "OptionsControlsView.Title" reads from
                // Structure.ControlsSheet rather than from a member named after the view.
                case "OptionsControlsView.Title": return Structure.ControlsSheet.Title.Text;
                // The overlay texts are separate members from the match view strings above, even
                // where the last segment matches.
                case "OverlayMessages.MatchPoint": return Structure.OverlayMessages.MatchPoint.Text;
                case "OverlayMessages.ChangeEnds": return Structure.OverlayMessages.ChangeEnds.Text;
                case "OverlayMessages.GamePoint": return Structure.OverlayMessages.GamePoint.Text;
                case "OverlayMessages.ReplayPoint": return Structure.OverlayMessages.ReplayPoint.Text;
                case "OverlayMessages.YouLose": return Structure.OverlayMessages.YouLose.Text;
                case "OverlayMessages.YouWin": return Structure.OverlayMessages.YouWin.Text;
                // PointOfSale.EvaluationVersion and GameService.EvaluationVersion are separate
                // entries that resolve independently.
                case "PointOfSale.EvaluationVersion": return Structure.PointOfSale.EvaluationVersion.Text;
                case "PointOfSale.SorryButSkinsCannotBePurchased": return Structure.PointOfSale.SorryButSkinsCannotBePurchased.Text;
                // QuickTips sits one level deeper than its tag suggests, under Structure.Widget.
                // The tag "QuickTips.Title" therefore reads Structure.Widget.QuickTips.Title.Text.
                case "QuickTips.Title": return Structure.Widget.QuickTips.Title.Text;
                // The TimedEventsCommon cases read Structure.TimedEventsCommon. The Snowmen tag of
                // this group is not among them; it is handled near the end of the switch from a
                // different source.
                case "TimedEventsCommon.Faults": return Structure.TimedEventsCommon.Faults.Text;
                case "TimedEventsCommon.HousesHit": return Structure.TimedEventsCommon.HousesHit.Text;
                case "TimedEventsCommon.PersonalBest": return Structure.TimedEventsCommon.PersonalBest.Text;
                case "TimedEventsCommon.Returns": return Structure.TimedEventsCommon.Returns.Text;
                case "TimedEventsCommon.Score": return Structure.TimedEventsCommon.Score.Text;
                case "TimedEventsCommon.Skittles": return Structure.TimedEventsCommon.Skittles.Text;
                case "TimedEventsCommon.ZonesHit": return Structure.TimedEventsCommon.ZonesHit.Text;
                // TournamentType sits under Structure.Tournament, one level deeper than the tag
                // suggests. "TournamentType.League" reads
                // Structure.Tournament.TournamentType.League.Text.
                case "TournamentType.GroupBasedKnockout": return Structure.Tournament.TournamentType.GroupBasedKnockout.Text;
                case "TournamentType.Knockout": return Structure.Tournament.TournamentType.Knockout.Text;
                case "TournamentType.League": return Structure.Tournament.TournamentType.League.Text;
                // TheAsPrefix is returned as a standalone string. Combining it with other text is
                // left to the caller.
                case "TournamentWonAnimator.PlayerWins": return Structure.TournamentWonAnimator.PlayerWins.Text;
                case "TournamentWonAnimator.TheAsPrefix": return Structure.TournamentWonAnimator.TheAsPrefix.Text;
                // Both trophy count strings are returned as stored; Lookup fills in neither count.
                case "TrophiesView.Awards": return Structure.TrophiesView.Awards.Text;
                case "TrophiesView.TrophiesWonOutOfTrophiesRemaining": return Structure.TrophiesView.TrophiesWonOutOfTrophiesRemaining.Text;
                case "TrophiesView.TrophiesWonTrophiesRemaining": return Structure.TrophiesView.TrophiesWonTrophiesRemaining.Text;
                // Trophy tags have no dot, and the whole tag is the member name under TrophyData.
                // The indices run from 000 to 036 with no gaps, 37 cases. Trace: "TrophyData_017"
                // reads Structure.TrophyData.TrophyData_017.Text, while "TrophyData_037" has no
                // case and reaches the default.
                case "TrophyData_000": return Structure.TrophyData.TrophyData_000.Text;
                case "TrophyData_001": return Structure.TrophyData.TrophyData_001.Text;
                case "TrophyData_002": return Structure.TrophyData.TrophyData_002.Text;
                case "TrophyData_003": return Structure.TrophyData.TrophyData_003.Text;
                case "TrophyData_004": return Structure.TrophyData.TrophyData_004.Text;
                case "TrophyData_005": return Structure.TrophyData.TrophyData_005.Text;
                case "TrophyData_006": return Structure.TrophyData.TrophyData_006.Text;
                case "TrophyData_007": return Structure.TrophyData.TrophyData_007.Text;
                case "TrophyData_008": return Structure.TrophyData.TrophyData_008.Text;
                case "TrophyData_009": return Structure.TrophyData.TrophyData_009.Text;
                case "TrophyData_010": return Structure.TrophyData.TrophyData_010.Text;
                case "TrophyData_011": return Structure.TrophyData.TrophyData_011.Text;
                case "TrophyData_012": return Structure.TrophyData.TrophyData_012.Text;
                case "TrophyData_013": return Structure.TrophyData.TrophyData_013.Text;
                case "TrophyData_014": return Structure.TrophyData.TrophyData_014.Text;
                case "TrophyData_015": return Structure.TrophyData.TrophyData_015.Text;
                case "TrophyData_016": return Structure.TrophyData.TrophyData_016.Text;
                case "TrophyData_017": return Structure.TrophyData.TrophyData_017.Text;
                case "TrophyData_018": return Structure.TrophyData.TrophyData_018.Text;
                case "TrophyData_019": return Structure.TrophyData.TrophyData_019.Text;
                case "TrophyData_020": return Structure.TrophyData.TrophyData_020.Text;
                case "TrophyData_021": return Structure.TrophyData.TrophyData_021.Text;
                case "TrophyData_022": return Structure.TrophyData.TrophyData_022.Text;
                case "TrophyData_023": return Structure.TrophyData.TrophyData_023.Text;
                case "TrophyData_024": return Structure.TrophyData.TrophyData_024.Text;
                case "TrophyData_025": return Structure.TrophyData.TrophyData_025.Text;
                case "TrophyData_026": return Structure.TrophyData.TrophyData_026.Text;
                case "TrophyData_027": return Structure.TrophyData.TrophyData_027.Text;
                case "TrophyData_028": return Structure.TrophyData.TrophyData_028.Text;
                case "TrophyData_029": return Structure.TrophyData.TrophyData_029.Text;
                case "TrophyData_030": return Structure.TrophyData.TrophyData_030.Text;
                case "TrophyData_031": return Structure.TrophyData.TrophyData_031.Text;
                case "TrophyData_032": return Structure.TrophyData.TrophyData_032.Text;
                case "TrophyData_033": return Structure.TrophyData.TrophyData_033.Text;
                case "TrophyData_034": return Structure.TrophyData.TrophyData_034.Text;
                case "TrophyData_035": return Structure.TrophyData.TrophyData_035.Text;
                case "TrophyData_036": return Structure.TrophyData.TrophyData_036.Text;
                // Tutorial strings, one case per member with matching names. Each screen
                // instruction and each feedback phrase is its own entry.
                case "Tutorial.AdvancedServeScreenInstruction": return Structure.Tutorial.AdvancedServeScreenInstruction.Text;
                case "Tutorial.ALittleMoreSpinPlease": return Structure.Tutorial.ALittleMoreSpinPlease.Text;
                case "Tutorial.DoubleTapBelowTheTable": return Structure.Tutorial.DoubleTapBelowTheTable.Text;
                case "Tutorial.Excellent": return Structure.Tutorial.Excellent.Text;
                case "Tutorial.GoodTossBadTiming": return Structure.Tutorial.GoodTossBadTiming.Text;
                case "Tutorial.HelloThere": return Structure.Tutorial.HelloThere.Text;
                case "Tutorial.Impressive": return Structure.Tutorial.Impressive.Text;
                case "Tutorial.LovelyStuff": return Structure.Tutorial.LovelyStuff.Text;
                case "Tutorial.MoreSpinNeeded": return Structure.Tutorial.MoreSpinNeeded.Text;
                case "Tutorial.NameEntryScreen": return Structure.Tutorial.NameEntryScreen.Text;
                case "Tutorial.Nearly": return Structure.Tutorial.Nearly.Text;
                case "Tutorial.NiceSpin": return Structure.Tutorial.NiceSpin.Text;
                case "Tutorial.OneMoreTry": return Structure.Tutorial.OneMoreTry.Text;
                case "Tutorial.ReturnsScreenInstruction": return Structure.Tutorial.ReturnsScreenInstruction.Text;
                case "Tutorial.ServeScreenInstruction": return Structure.Tutorial.ServeScreenInstruction.Text;
                case "Tutorial.ShowMeOneMore": return Structure.Tutorial.ShowMeOneMore.Text;
                case "Tutorial.SoClose": return Structure.Tutorial.SoClose.Text;
                case "Tutorial.SpinScreenInstruction": return Structure.Tutorial.SpinScreenInstruction.Text;
                case "Tutorial.ThatsTheOne": return Structure.Tutorial.ThatsTheOne.Text;
                case "Tutorial.TryAgain": return Structure.Tutorial.TryAgain.Text;
                case "Tutorial.WellDonePlayer": return Structure.Tutorial.WellDonePlayer.Text;
                case "Tutorial.WhatWasThat": return Structure.Tutorial.WhatWasThat.Text;
                // Title and content are separate members, looked up with separate tags.
                case "UnlicensedMessageScreen.Content": return Structure.UnlicensedMessageScreen.Content.Text;
                case "UnlicensedMessageScreen.Title": return Structure.UnlicensedMessageScreen.Title.Text;
                // For AccuracyZones, HalfTable, LittleHouse, MostReturns, Skittles, SpecialEvent
                // and Squares, the "WiffWaff_" prefix is dropped in the path.
                // "WiffWaff_Skittles.GoldSaying" reads
                // Structure.WiffWaffSays.Skittles.GoldSaying.Text. Each of these seven has exactly
                // one gold, one silver and one bronze saying.
                case "WiffWaff_AccuracyZones.GoldSaying": return Structure.WiffWaffSays.AccuracyZones.GoldSaying.Text;
                case "WiffWaff_AccuracyZones.SilverSaying": return Structure.WiffWaffSays.AccuracyZones.SilverSaying.Text;
                case "WiffWaff_AccuracyZones.BronzeSaying": return Structure.WiffWaffSays.AccuracyZones.BronzeSaying.Text;
                case "WiffWaff_HalfTable.GoldSaying": return Structure.WiffWaffSays.HalfTable.GoldSaying.Text;
                case "WiffWaff_HalfTable.SilverSaying": return Structure.WiffWaffSays.HalfTable.SilverSaying.Text;
                case "WiffWaff_HalfTable.BronzeSaying": return Structure.WiffWaffSays.HalfTable.BronzeSaying.Text;
                case "WiffWaff_LittleHouse.GoldSaying": return Structure.WiffWaffSays.LittleHouse.GoldSaying.Text;
                case "WiffWaff_LittleHouse.SilverSaying": return Structure.WiffWaffSays.LittleHouse.SilverSaying.Text;
                case "WiffWaff_LittleHouse.BronzeSaying": return Structure.WiffWaffSays.LittleHouse.BronzeSaying.Text;
                case "WiffWaff_MostReturns.GoldSaying": return Structure.WiffWaffSays.MostReturns.GoldSaying.Text;
                case "WiffWaff_MostReturns.SilverSaying": return Structure.WiffWaffSays.MostReturns.SilverSaying.Text;
                case "WiffWaff_MostReturns.BronzeSaying": return Structure.WiffWaffSays.MostReturns.BronzeSaying.Text;
                case "WiffWaff_Skittles.GoldSaying": return Structure.WiffWaffSays.Skittles.GoldSaying.Text;
                case "WiffWaff_Skittles.SilverSaying": return Structure.WiffWaffSays.Skittles.SilverSaying.Text;
                case "WiffWaff_Skittles.BronzeSaying": return Structure.WiffWaffSays.Skittles.BronzeSaying.Text;
                case "WiffWaff_SpecialEvent.GoldSaying": return Structure.WiffWaffSays.SpecialEvent.GoldSaying.Text;
                case "WiffWaff_SpecialEvent.SilverSaying": return Structure.WiffWaffSays.SpecialEvent.SilverSaying.Text;
                case "WiffWaff_SpecialEvent.BronzeSaying": return Structure.WiffWaffSays.SpecialEvent.BronzeSaying.Text;
                case "WiffWaff_Squares.GoldSaying": return Structure.WiffWaffSays.Squares.GoldSaying.Text;
                case "WiffWaff_Squares.SilverSaying": return Structure.WiffWaffSays.Squares.SilverSaying.Text;
                case "WiffWaff_Squares.BronzeSaying": return Structure.WiffWaffSays.Squares.BronzeSaying.Text;
                // League, Throwdown and Tournament keep the "WiffWaff_" prefix in the path, unlike
                // the groups above. "WiffWaff_League.GoldSaying_00" reads
                // Structure.WiffWaffSays.WiffWaff_League.GoldSaying_00.Text. These sayings are
                // numbered, and League has two per medal, _00 and _01.
                case "WiffWaff_League.GoldSaying_00": return Structure.WiffWaffSays.WiffWaff_League.GoldSaying_00.Text;
                case "WiffWaff_League.GoldSaying_01": return Structure.WiffWaffSays.WiffWaff_League.GoldSaying_01.Text;
                case "WiffWaff_League.SilverSaying_00": return Structure.WiffWaffSays.WiffWaff_League.SilverSaying_00.Text;
                case "WiffWaff_League.SilverSaying_01": return Structure.WiffWaffSays.WiffWaff_League.SilverSaying_01.Text;
                case "WiffWaff_League.BronzeSaying_00": return Structure.WiffWaffSays.WiffWaff_League.BronzeSaying_00.Text;
                case "WiffWaff_League.BronzeSaying_01": return Structure.WiffWaffSays.WiffWaff_League.BronzeSaying_01.Text;
                // Throwdown uses winner and loser sayings instead of medals, with three of each
                // numbered _00 to _02. Any choice among the variants is made by the caller,
                // because each tag here names one specific saying.
                case "WiffWaff_Throwdown.WinnerSaying_00": return Structure.WiffWaffSays.WiffWaff_Throwdown.WinnerSaying_00.Text;
                case "WiffWaff_Throwdown.WinnerSaying_01": return Structure.WiffWaffSays.WiffWaff_Throwdown.WinnerSaying_01.Text;
                case "WiffWaff_Throwdown.WinnerSaying_02": return Structure.WiffWaffSays.WiffWaff_Throwdown.WinnerSaying_02.Text;
                case "WiffWaff_Throwdown.LoserSaying_00": return Structure.WiffWaffSays.WiffWaff_Throwdown.LoserSaying_00.Text;
                case "WiffWaff_Throwdown.LoserSaying_01": return Structure.WiffWaffSays.WiffWaff_Throwdown.LoserSaying_01.Text;
                case "WiffWaff_Throwdown.LoserSaying_02": return Structure.WiffWaffSays.WiffWaff_Throwdown.LoserSaying_02.Text;
                // The Tournament sayings mirror the League layout: two numbered sayings for each
                // of gold, silver and bronze.
                case "WiffWaff_Tournament.GoldSaying_00": return Structure.WiffWaffSays.WiffWaff_Tournament.GoldSaying_00.Text;
                case "WiffWaff_Tournament.GoldSaying_01": return Structure.WiffWaffSays.WiffWaff_Tournament.GoldSaying_01.Text;
                case "WiffWaff_Tournament.SilverSaying_00": return Structure.WiffWaffSays.WiffWaff_Tournament.SilverSaying_00.Text;
                case "WiffWaff_Tournament.SilverSaying_01": return Structure.WiffWaffSays.WiffWaff_Tournament.SilverSaying_01.Text;
                case "WiffWaff_Tournament.BronzeSaying_00": return Structure.WiffWaffSays.WiffWaff_Tournament.BronzeSaying_00.Text;
                case "WiffWaff_Tournament.BronzeSaying_01": return Structure.WiffWaffSays.WiffWaff_Tournament.BronzeSaying_01.Text;
                // The only non-default case that does not touch Structure. It returns
                // SpecialTags.Snowmen, so it resolves to that value whatever the structure holds.
                // It belongs to the TimedEventsCommon tag group but is not read from
                // Structure.TimedEventsCommon.
                case "TimedEventsCommon.Snowmen": return SpecialTags.Snowmen;

                // Reached for any tag without an exact case: misspelled, differently cased,
                // out-of-range indices, or null.
                default:
                    // The warning has a fixed message and an empty argument array, so the log
                    // entry is the same whichever tag triggered it.
                    Log.Warning("Unknown", new object[0]);
                    // Unknown tags produce the literal placeholder "unknown" rather than null or
                    // an exception. A caller therefore always receives a string it can display.
                    return "unknown";
            }
        }
    }
}
