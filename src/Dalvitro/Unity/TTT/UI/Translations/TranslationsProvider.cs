/*
 * Looks up display text by string id, for callers that ask for text by key instead of going
 * through the typed ITranslations object. Inintialise wraps one ITranslations in a new
 * TranslationsProvider, stores it in the static Instance and passes the same object to
 * TempTranslationsProvider.Initialise, so Instance and that registry hold one provider. Each
 * lookup goes through the explicit ITempTranslationsProvider.Get. Get matches the id against a
 * fixed list of case labels and reads the matching entry's Text from the stored ITranslations when
 * it is called. Any id not in the list falls through to the default branch and comes back as the
 * literal text "unknown".
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Translations
{
    /// <summary>
    /// Adapter from key strings to the typed translation members; it holds no strings itself, only
    /// the ITranslations reference, so every result comes from that object when Get runs. The
    /// constructor is private, so code outside this class can get an instance only through
    /// Inintialise. The only shared state is the static Instance property.
    /// </summary>
    public class TranslationsProvider : ITempTranslationsProvider
    {
        /// <summary>
        /// Must run before anything reads Instance or resolves text through
        /// TempTranslationsProvider, because Instance stays null until the first call. Calling it
        /// again builds a fresh provider, replaces Instance and registers the new object, so the
        /// last call wins for both. The argument is not checked here. A null translations is stored
        /// as given and only surfaces later, when Get dereferences it for an id that matches a
        /// case.
        /// </summary>
        public static void Inintialise(ITranslations translations)
        {
            // Instance is assigned before the registration call. Any code reached from that call
            // that reads Instance therefore already sees the new provider rather than the previous
            // one or null.
            TranslationsProvider.Instance = new TranslationsProvider(translations);
            // Hands over the very object just stored in Instance rather than building a second
            // provider, so the registry and Instance share one provider and one ITranslations
            // reference.
            Dalvitro.Unity.TTT.Interfaces.TempTranslationsProvider.Initialise(TranslationsProvider.Instance);
        }
        
        /// <summary>
        /// Private, which makes Inintialise the single way in from outside and keeps Instance and
        /// the registered provider in step.
        /// </summary>
        private TranslationsProvider(ITranslations translations)
        {
            // This is the only assignment to Translations in the class, so the reference a
            // provider reads from stays fixed for the life of that provider. Pointing at other
            // translations means calling Inintialise again.
            this.Translations = translations;
        }

        /// <summary>
        /// Static and shared by every caller. It is null before the first Inintialise call and
        /// replaced on each later one. Its setter is private, so only code in this class, in
        /// practice Inintialise, changes it.
        /// </summary>
        public static TranslationsProvider Instance { get; private set; } 
        

        /// <summary>
        /// Public so holders of Instance can use the typed members directly. Get reads through this
        /// same reference, so both routes reach the same objects.
        /// </summary>
        public ITranslations Translations { get; private set; }


        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// ITempTranslationsProvider reference, not as TranslationsProvider.Instance.Get. It
        /// returns the Text of the member selected by id, or "unknown" for any other id. The
        /// returned string is passed back exactly as read, with no trimming, formatting or argument
        /// substitution. Any placeholder that a stored text carries is therefore the caller's to
        /// fill.
        /// </summary>
        string Dalvitro.Unity.TTT.Interfaces.ITempTranslationsProvider.Get(string id)
        {
            // A C# switch on a string compares with exact, case-sensitive equality:
            // "commontranslations.ok" returns "unknown", while "CommonTranslations.Ok" returns
            // Common.Ok.Text. A null id matches no case label and goes to default. Case labels
            // must be unique, so the compiler rejects a second case with a key already used here.
            // If Translations is null, every matched case throws a NullReferenceException when it
            // dereferences it, while unmatched ids still return "unknown".
            switch (id)
            {
                // Keys of the form group, dot, member map one-to-one to members of
                // Translations.ArcadeView; both keys here read that group. The key text and the
                // member name match character for character in this group.
                case "ArcadeView.CongratulationsYouveUnlockedAllTheMiniGames":
                {
                    return this.Translations.ArcadeView.CongratulationsYouveUnlockedAllTheMiniGames.Text; 
                }
                case "ArcadeView.EarnRInCareerToUnlockAllTheMiniGames":
                {
                    return this.Translations.ArcadeView.EarnRInCareerToUnlockAllTheMiniGames.Text; 
                }
                // Arena names are read by index through Arena.GetName instead of a named member,
                // and the cases are ordered by name rather than by index. Traced across all nine:
                // Garage 0, ArtsCentre 1, VillageHall 2, ChurchHall 3, DanceStudio 4,
                // SportsComplex 5, TTT 6, Bounce 7, NightClub 8. Each index from 0 to 8 is used
                // once. Adding an arena means choosing its index here, and reusing an index would
                // give two keys the same text.
                case "ArenaData.ArtsCentre":
                {
                    return this.Translations.Arena.GetName(1).Text; 
                }
                case "ArenaData.Bounce":
                {
                    return this.Translations.Arena.GetName(7).Text; 
                }
                case "ArenaData.ChurchHall":
                {
                    return this.Translations.Arena.GetName(3).Text; 
                }
                case "ArenaData.DanceStudio":
                {
                    return this.Translations.Arena.GetName(4).Text; 
                }
                case "ArenaData.Garage":
                {
                    // Index 0 is the lowest value passed to GetName. How GetName treats an index
                    // it does not hold is decided inside GetName, not by this method.
                    return this.Translations.Arena.GetName(0).Text; 
                }
                case "ArenaData.NightClub":
                {
                    return this.Translations.Arena.GetName(8).Text; 
                }
                case "ArenaData.SportsComplex":
                {
                    return this.Translations.Arena.GetName(5).Text; 
                }
                case "ArenaData.TTT":
                {
                    return this.Translations.Arena.GetName(6).Text; 
                }
                case "ArenaData.VillageHall":
                {
                    return this.Translations.Arena.GetName(2).Text; 
                }
                // Bat keys carry a three-digit number in the group part, and the member name moves
                // it to the end: "BatData_004.Name" reads BatData.Name_004. Names exist for 000 to
                // 008, nine in all, so "BatData_009.Name" returns "unknown". A caller building the
                // key from a bat index has to pad it to three digits, turning 4 into "004";
                // "BatData_4.Name" also returns "unknown".
                case "BatData_000.Name":
                {
                    return this.Translations.BatData.Name_000.Text; 
                }
                case "BatData_001.Name":
                {
                    return this.Translations.BatData.Name_001.Text; 
                }
                case "BatData_002.Name":
                {
                    return this.Translations.BatData.Name_002.Text; 
                }
                case "BatData_003.Name":
                {
                    return this.Translations.BatData.Name_003.Text; 
                }
                case "BatData_004.Name":
                {
                    return this.Translations.BatData.Name_004.Text; 
                }
                case "BatData_005.Name":
                {
                    return this.Translations.BatData.Name_005.Text; 
                }
                case "BatData_006.Name":
                {
                    return this.Translations.BatData.Name_006.Text; 
                }
                case "BatData_007.Name":
                {
                    return this.Translations.BatData.Name_007.Text; 
                }
                case "BatData_008.Name":
                {
                    return this.Translations.BatData.Name_008.Text; 
                }
                // Descriptions cover the same nine numbers, 000 to 008, so every Name key has a
                // matching Description key. Both can be built from one padded index, for example
                // "BatData_002.Name" and "BatData_002.Description".
                case "BatData_000.Description":
                {
                    return this.Translations.BatData.Description_000.Text; 
                }
                case "BatData_001.Description":
                {
                    return this.Translations.BatData.Description_001.Text; 
                }
                case "BatData_002.Description":
                {
                    return this.Translations.BatData.Description_002.Text; 
                }
                case "BatData_003.Description":
                {
                    return this.Translations.BatData.Description_003.Text; 
                }
                case "BatData_004.Description":
                {
                    return this.Translations.BatData.Description_004.Text; 
                }
                case "BatData_005.Description":
                {
                    return this.Translations.BatData.Description_005.Text; 
                }
                case "BatData_006.Description":
                {
                    return this.Translations.BatData.Description_006.Text; 
                }
                case "BatData_007.Description":
                {
                    return this.Translations.BatData.Description_007.Text; 
                }
                case "BatData_008.Description":
                {
                    return this.Translations.BatData.Description_008.Text; 
                }
                // The key prefix is BatSelectorTranslations, but the group read is
                // Translations.BatSelector, so here the key text and the property path differ.
                // Only three labels exist in this group: Control, Speed and Spin.
                case "BatSelectorTranslations.Control":
                {
                    return this.Translations.BatSelector.Control.Text; 
                }
                case "BatSelectorTranslations.Speed":
                {
                    return this.Translations.BatSelector.Speed.Text; 
                }
                case "BatSelectorTranslations.Spin":
                {
                    return this.Translations.BatSelector.Spin.Text; 
                }
                // Skin keys are "BatSkinData." followed by the member name exactly, running from
                // NoSkin through LanrimexChamp. NoSkin sits in the same group as the named skins
                // and is looked up the same way. A caller showing the label for having no skin
                // uses this key like any other.
                case "BatSkinData.NoSkin":
                {
                    return this.Translations.BatSkinData.NoSkin.Text; 
                }
                case "BatSkinData.Brofist":
                {
                    return this.Translations.BatSkinData.Brofist.Text; 
                }
                case "BatSkinData.OldGlory":
                {
                    return this.Translations.BatSkinData.OldGlory.Text; 
                }
                case "BatSkinData.Shazzam":
                {
                    return this.Translations.BatSkinData.Shazzam.Text; 
                }
                case "BatSkinData.PugLife":
                {
                    return this.Translations.BatSkinData.PugLife.Text; 
                }
                case "BatSkinData.CapNCorellis":
                {
                    return this.Translations.BatSkinData.CapNCorellis.Text; 
                }
                case "BatSkinData.BackOfTheNet":
                {
                    return this.Translations.BatSkinData.BackOfTheNet.Text; 
                }
                case "BatSkinData.WhoDatNinja":
                {
                    return this.Translations.BatSkinData.WhoDatNinja.Text; 
                }
                case "BatSkinData.BlameTheController":
                {
                    return this.Translations.BatSkinData.BlameTheController.Text; 
                }
                case "BatSkinData.WiffWaff":
                {
                    return this.Translations.BatSkinData.WiffWaff.Text; 
                }
                case "BatSkinData.TonyLeMesmer":
                {
                    return this.Translations.BatSkinData.TonyLeMesmer.Text; 
                }
                case "BatSkinData.FiveStars":
                {
                    return this.Translations.BatSkinData.FiveStars.Text; 
                }
                case "BatSkinData.CansOfPower":
                {
                    return this.Translations.BatSkinData.CansOfPower.Text; 
                }
                case "BatSkinData.TheUnion":
                {
                    return this.Translations.BatSkinData.TheUnion.Text; 
                }
                case "BatSkinData.SkullFace":
                {
                    return this.Translations.BatSkinData.SkullFace.Text; 
                }
                case "BatSkinData.StarPower":
                {
                    return this.Translations.BatSkinData.StarPower.Text; 
                }
                case "BatSkinData.LeCoqGaulois":
                {
                    return this.Translations.BatSkinData.LeCoqGaulois.Text; 
                }
                case "BatSkinData.WebDeveloper":
                {
                    return this.Translations.BatSkinData.WebDeveloper.Text; 
                }
                // Cases in a string switch are matched by value, not position, so skins can be
                // reordered or inserted anywhere in this run without changing which key returns
                // which text.
                case "BatSkinData.DoubleRainbow":
                {
                    return this.Translations.BatSkinData.DoubleRainbow.Text; 
                }
                case "BatSkinData.Bundesadler":
                {
                    return this.Translations.BatSkinData.Bundesadler.Text; 
                }
                case "BatSkinData.LuchaLibre":
                {
                    return this.Translations.BatSkinData.LuchaLibre.Text; 
                }
                case "BatSkinData.GrumpyBat":
                {
                    return this.Translations.BatSkinData.GrumpyBat.Text; 
                }
                case "BatSkinData.TargetThis":
                {
                    return this.Translations.BatSkinData.TargetThis.Text; 
                }
                case "BatSkinData.RocketRacket":
                {
                    return this.Translations.BatSkinData.RocketRacket.Text; 
                }
                case "BatSkinData.Lollipoplicious":
                {
                    return this.Translations.BatSkinData.Lollipoplicious.Text; 
                }
                case "BatSkinData.NeedABiggerBat":
                {
                    return this.Translations.BatSkinData.NeedABiggerBat.Text; 
                }
                case "BatSkinData.Burn":
                {
                    return this.Translations.BatSkinData.Burn.Text; 
                }
                case "BatSkinData.TheBoxer":
                {
                    return this.Translations.BatSkinData.TheBoxer.Text; 
                }
                case "BatSkinData.OhCanada":
                {
                    return this.Translations.BatSkinData.OhCanada.Text; 
                }
                case "BatSkinData.EvilKnight":
                {
                    return this.Translations.BatSkinData.EvilKnight.Text; 
                }
                case "BatSkinData.IceCream":
                {
                    return this.Translations.BatSkinData.IceCream.Text; 
                }
                // Changing one of these key strings breaks every caller still passing the old key
                // without any error. The lookup drops to the default branch and shows "unknown"
                // instead of failing.
                case "BatSkinData.SantaBat":
                {
                    return this.Translations.BatSkinData.SantaBat.Text; 
                }
                case "BatSkinData.Auriverde":
                {
                    return this.Translations.BatSkinData.Auriverde.Text; 
                }
                case "BatSkinData.AlBayrak":
                {
                    return this.Translations.BatSkinData.AlBayrak.Text; 
                }
                // This key is the skin named Gold, read from BatSkinData. The medal texts
                // elsewhere use different prefixes such as CareerEventInGame.GoldMedalist, so they
                // never collide with it.
                case "BatSkinData.Gold":
                {
                    return this.Translations.BatSkinData.Gold.Text; 
                }
                case "BatSkinData.PrettyInPink":
                {
                    return this.Translations.BatSkinData.PrettyInPink.Text; 
                }
                case "BatSkinData.TrueBlue":
                {
                    return this.Translations.BatSkinData.TrueBlue.Text; 
                }
                // Last skin key; LanrimexChamp closes the BatSkinData run, and a skin member added
                // to the typed group needs its own case here before its key resolves.
                case "BatSkinData.LanrimexChamp":
                {
                    return this.Translations.BatSkinData.LanrimexChamp.Text; 
                }
                // Binder labels come in three levels, Club, National and International. Any other
                // binder key returns "unknown".
                case "Binder.Club":
                {
                    return this.Translations.Binder.Club.Text; 
                }
                case "Binder.National":
                {
                    return this.Translations.Binder.National.Text; 
                }
                case "Binder.International":
                {
                    return this.Translations.Binder.International.Text; 
                }
                // Both keys read Translations.BoostUnavailableDialogController, a group named
                // after a dialog controller. The key prefix repeats that group name exactly.
                case "BoostUnavailableDialogController.GetMoreByWinningAchievementsInCareer":
                {
                    return this.Translations.BoostUnavailableDialogController.GetMoreByWinningAchievementsInCareer.Text; 
                }
                case "BoostUnavailableDialogController.ItsAllGone":
                {
                    return this.Translations.BoostUnavailableDialogController.ItsAllGone.Text; 
                }
                // Career ticker keys end in Ticker in both the key and the member name. There are
                // seven of them, all read from Translations.CareerController.
                case "CareerController.CareerIsCompleteTicker":
                {
                    return this.Translations.CareerController.CareerIsCompleteTicker.Text; 
                }
                case "CareerController.WinGoldInEventsTicker":
                {
                    return this.Translations.CareerController.WinGoldInEventsTicker.Text; 
                }
                case "CareerController.ChampionshipsTicker":
                {
                    return this.Translations.CareerController.ChampionshipsTicker.Text; 
                }
                case "CareerController.InternationalSuperstarTicker":
                {
                    return this.Translations.CareerController.InternationalSuperstarTicker.Text; 
                }
                case "CareerController.NationalStarTicker":
                {
                    return this.Translations.CareerController.NationalStarTicker.Text; 
                }
                case "CareerController.OpenTheClubBinderTicker":
                {
                    return this.Translations.CareerController.OpenTheClubBinderTicker.Text; 
                }
                case "CareerController.ProgressYourClubCareerTicker":
                {
                    return this.Translations.CareerController.ProgressYourClubCareerTicker.Text; 
                }
                // Fault here reads CareerEventsSquares.Fault. The separate
                // "CareerEventInGame.Fault" key further down reads a different member, so the
                // group part of the key decides which text comes back, not the last word.
                case "CareerEventsSquares.Fault":
                {
                    return this.Translations.CareerEventsSquares.Fault.Text; 
                }
                case "CareerEventsSquares.MyBad":
                {
                    return this.Translations.CareerEventsSquares.MyBad.Text; 
                }
                case "CareerEventsSquares.SquaresBonus":
                {
                    return this.Translations.CareerEventsSquares.SquaresBonus.Text; 
                }
                case "CareerEventsSquares.WinnerBonus":
                {
                    return this.Translations.CareerEventsSquares.WinnerBonus.Text; 
                }
                // Career event keys use the CareerEvent_NN prefix, but all of them read
                // Translations.CareerProgress, with the field word moved in front of the number:
                // "CareerEvent_03.Challenge" reads ChallengeForEvent_03. Only events 03, 05, 12,
                // 14, 21 and 23 have a Challenge key. Numbers take two digits.
                case "CareerEvent_03.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_03.Text; 
                }
                case "CareerEvent_05.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_05.Text; 
                }
                case "CareerEvent_12.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_12.Text; 
                }
                case "CareerEvent_14.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_14.Text; 
                }
                case "CareerEvent_21.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_21.Text; 
                }
                case "CareerEvent_23.Challenge":
                {
                    return this.Translations.CareerProgress.ChallengeForEvent_23.Text; 
                }
                // Descriptions exist for events 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25.
                // Checked against the Challenge cases above and the EventType cases below, no
                // event number appears in two of these sets. "CareerEvent_03.Description"
                // therefore returns "unknown" even though event 03 has a Challenge.
                case "CareerEvent_00.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_00.Text; 
                }
                case "CareerEvent_02.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_02.Text; 
                }
                case "CareerEvent_04.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_04.Text; 
                }
                case "CareerEvent_07.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_07.Text; 
                }
                case "CareerEvent_09.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_09.Text; 
                }
                case "CareerEvent_11.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_11.Text; 
                }
                case "CareerEvent_13.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_13.Text; 
                }
                case "CareerEvent_16.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_16.Text; 
                }
                case "CareerEvent_18.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_18.Text; 
                }
                case "CareerEvent_20.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_20.Text; 
                }
                case "CareerEvent_22.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_22.Text; 
                }
                case "CareerEvent_25.Description":
                {
                    return this.Translations.CareerProgress.DescriptionForEvent_25.Text; 
                }
                // EventType keys exist for events 01, 06, 08, 10, 15, 17, 19, 24 and 26. The
                // Challenge, Description and EventType sets split the numbers 00 to 26 with each
                // number in exactly one set. Traced from the start: 00 Description, 01 EventType,
                // 02 Description, 03 Challenge, 04 Description, 05 Challenge, 06 EventType.
                case "CareerEvent_01.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_01.Text; 
                }
                case "CareerEvent_06.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_06.Text; 
                }
                case "CareerEvent_08.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_08.Text; 
                }
                case "CareerEvent_10.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_10.Text; 
                }
                case "CareerEvent_15.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_15.Text; 
                }
                case "CareerEvent_17.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_17.Text; 
                }
                case "CareerEvent_19.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_19.Text; 
                }
                case "CareerEvent_24.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_24.Text; 
                }
                case "CareerEvent_26.EventType":
                {
                    return this.Translations.CareerProgress.EventTypeForEvent_26.Text; 
                }
                // GameStyle keys cover exactly the same nine events as EventType. Code that shows
                // one of these two fields for an event can show the other with the same number,
                // while for the remaining eighteen numbers both keys return "unknown".
                case "CareerEvent_01.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_01.Text; 
                }
                case "CareerEvent_06.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_06.Text; 
                }
                case "CareerEvent_08.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_08.Text; 
                }
                case "CareerEvent_10.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_10.Text; 
                }
                case "CareerEvent_15.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_15.Text; 
                }
                case "CareerEvent_17.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_17.Text; 
                }
                case "CareerEvent_19.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_19.Text; 
                }
                case "CareerEvent_24.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_24.Text; 
                }
                case "CareerEvent_26.GameStyle":
                {
                    return this.Translations.CareerProgress.GameStyleForEvent_26.Text; 
                }
                // Every event number from 00 to 26 has a Name key, 27 in all, so Name is the only
                // career event field that resolves for all events. Event 7 must be written
                // "CareerEvent_07.Name"; "CareerEvent_7.Name" and "CareerEvent_27.Name" both
                // return "unknown".
                case "CareerEvent_00.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_00.Text; 
                }
                case "CareerEvent_01.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_01.Text; 
                }
                case "CareerEvent_02.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_02.Text; 
                }
                case "CareerEvent_03.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_03.Text; 
                }
                case "CareerEvent_04.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_04.Text; 
                }
                case "CareerEvent_05.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_05.Text; 
                }
                case "CareerEvent_06.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_06.Text; 
                }
                case "CareerEvent_07.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_07.Text; 
                }
                case "CareerEvent_08.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_08.Text; 
                }
                case "CareerEvent_09.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_09.Text; 
                }
                case "CareerEvent_10.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_10.Text; 
                }
                case "CareerEvent_11.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_11.Text; 
                }
                case "CareerEvent_12.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_12.Text; 
                }
                case "CareerEvent_13.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_13.Text; 
                }
                case "CareerEvent_14.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_14.Text; 
                }
                case "CareerEvent_15.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_15.Text; 
                }
                case "CareerEvent_16.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_16.Text; 
                }
                case "CareerEvent_17.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_17.Text; 
                }
                case "CareerEvent_18.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_18.Text; 
                }
                case "CareerEvent_19.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_19.Text; 
                }
                // Names continue through 26 without gaps, so a loop over event numbers 0 to 26
                // formatted to two digits resolves a name for every step.
                case "CareerEvent_20.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_20.Text; 
                }
                case "CareerEvent_21.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_21.Text; 
                }
                case "CareerEvent_22.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_22.Text; 
                }
                case "CareerEvent_23.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_23.Text; 
                }
                case "CareerEvent_24.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_24.Text; 
                }
                case "CareerEvent_25.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_25.Text; 
                }
                case "CareerEvent_26.Name":
                {
                    return this.Translations.CareerProgress.NameForEvent_26.Text; 
                }
                // The ten keys read from Translations.CareerEventInGame are listed in no
                // particular order. The medal labels BronzeMedalist, SilverMedalist and
                // GoldMedalist are separate members, not one text with a variable part.
                case "CareerEventInGame.BronzeMedalist":
                {
                    return this.Translations.CareerEventInGame.BronzeMedalist.Text; 
                }
                case "CareerEventInGame.BigWinner":
                {
                    return this.Translations.CareerEventInGame.BigWinner.Text; 
                }
                case "CareerEventInGame.Defeated":
                {
                    return this.Translations.CareerEventInGame.Defeated.Text; 
                }
                case "CareerEventInGame.Fault":
                {
                    return this.Translations.CareerEventInGame.Fault.Text; 
                }
                case "CareerEventInGame.FinishHim":
                {
                    return this.Translations.CareerEventInGame.FinishHim.Text; 
                }
                case "CareerEventInGame.GoldMedalist":
                {
                    return this.Translations.CareerEventInGame.GoldMedalist.Text; 
                }
                case "CareerEventInGame.HitSelectToSetAPersonalBest":
                {
                    return this.Translations.CareerEventInGame.HitSelectToSetAPersonalBest.Text; 
                }
                case "CareerEventInGame.OutOfMedals":
                {
                    return this.Translations.CareerEventInGame.OutOfMedals.Text; 
                }
                case "CareerEventInGame.SilverMedalist":
                {
                    return this.Translations.CareerEventInGame.SilverMedalist.Text; 
                }
                // YourPersonalBestIs comes back as the stored text alone. Putting an actual score
                // next to it is left to the caller, since Get takes no value besides the key.
                case "CareerEventInGame.YourPersonalBestIs":
                {
                    return this.Translations.CareerEventInGame.YourPersonalBestIs.Text; 
                }
                // Five keys read Translations.CareerLevelController; the key prefix matches the
                // group name exactly.
                case "CareerLevelController.NewWeapon":
                {
                    return this.Translations.CareerLevelController.NewWeapon.Text; 
                }
                case "CareerLevelController.TapAnyEventToEnter":
                {
                    return this.Translations.CareerLevelController.TapAnyEventToEnter.Text; 
                }
                case "CareerLevelController.YouDidIt":
                {
                    return this.Translations.CareerLevelController.YouDidIt.Text; 
                }
                case "CareerLevelController.YoureSoClose":
                {
                    return this.Translations.CareerLevelController.YoureSoClose.Text; 
                }
                case "CareerLevelController.YourNextEventUnlocks":
                {
                    return this.Translations.CareerLevelController.YourNextEventUnlocks.Text; 
                }
                // The key prefix is CommonTranslations, while the members live on
                // Translations.Common. AddXSeconds and AddXSecondsNoWhiteSpace are separate keys
                // reading separate members, and which one to ask for is the caller's choice.
                case "CommonTranslations.AddXSeconds":
                {
                    return this.Translations.Common.AddXSeconds.Text; 
                }
                case "CommonTranslations.AddXSecondsNoWhiteSpace":
                {
                    return this.Translations.Common.AddXSecondsNoWhiteSpace.Text; 
                }
                case "CommonTranslations.Cancel":
                {
                    return this.Translations.Common.Cancel.Text; 
                }
                case "CommonTranslations.Continue":
                {
                    return this.Translations.Common.Continue.Text; 
                }
                case "CommonTranslations.Default_Name":
                {
                    return this.Translations.Common.Default_Name.Text; 
                }
                case "CommonTranslations.Demo":
                {
                    return this.Translations.Common.Demo.Text; 
                }
                case "CommonTranslations.Feedback":
                {
                    return this.Translations.Common.Feedback.Text; 
                }
                // Placement labels from FirstPlace to SixthPlace are spread through this group in
                // no particular order, next to Finalist, SemiFinalist and QuarterFinalist. The
                // fourth-place key is "CommonTranslations.ForthPlace", spelled like its member,
                // and only that exact spelling resolves.
                case "CommonTranslations.FifthPlace":
                {
                    return this.Translations.Common.FifthPlace.Text; 
                }
                case "CommonTranslations.Finalist":
                {
                    return this.Translations.Common.Finalist.Text; 
                }
                case "CommonTranslations.FirstPlace":
                {
                    return this.Translations.Common.FirstPlace.Text; 
                }
                case "CommonTranslations.ForthPlace":
                {
                    return this.Translations.Common.ForthPlace.Text; 
                }
                case "CommonTranslations.Forum":
                {
                    return this.Translations.Common.Forum.Text; 
                }
                case "CommonTranslations.Loading":
                {
                    return this.Translations.Common.Loading.Text; 
                }
                case "CommonTranslations.No":
                {
                    return this.Translations.Common.No.Text; 
                }
                // Short answer labels No, Ok and Yes come only from this group. There are no keys
                // for them under other prefixes, so every caller shares the same text.
                case "CommonTranslations.Ok":
                {
                    return this.Translations.Common.Ok.Text; 
                }
                case "CommonTranslations.Play":
                {
                    return this.Translations.Common.Play.Text; 
                }
                case "CommonTranslations.PrivacyPolicy":
                {
                    return this.Translations.Common.PrivacyPolicy.Text; 
                }
                case "CommonTranslations.QuarterFinalist":
                {
                    return this.Translations.Common.QuarterFinalist.Text; 
                }
                case "CommonTranslations.Quit":
                {
                    return this.Translations.Common.Quit.Text; 
                }
                case "CommonTranslations.Ready":
                {
                    return this.Translations.Common.Ready.Text; 
                }
                case "CommonTranslations.ThirdPlace":
                {
                    return this.Translations.Common.ThirdPlace.Text; 
                }
                case "CommonTranslations.Timeout":
                {
                    return this.Translations.Common.Timeout.Text; 
                }
                case "CommonTranslations.Try":
                {
                    return this.Translations.Common.Try.Text; 
                }
                case "CommonTranslations.SecondPlace":
                {
                    return this.Translations.Common.SecondPlace.Text; 
                }
                case "CommonTranslations.Select":
                {
                    return this.Translations.Common.Select.Text; 
                }
                case "CommonTranslations.SemiFinalist":
                {
                    return this.Translations.Common.SemiFinalist.Text; 
                }
                case "CommonTranslations.SixthPlace":
                {
                    return this.Translations.Common.SixthPlace.Text; 
                }
                case "CommonTranslations.UpdateNow":
                {
                    return this.Translations.Common.UpdateNow.Text; 
                }
                case "CommonTranslations.Waiting":
                {
                    return this.Translations.Common.Waiting.Text; 
                }
                case "CommonTranslations.Yes":
                {
                    return this.Translations.Common.Yes.Text; 
                }
                // Flag keys are "FlagData." followed by the member name. Besides country names,
                // the group holds TableTennis, UnitedNationsOfMiletix and Pirate, read the same
                // way as the countries.
                case "FlagData.TableTennis":
                {
                    return this.Translations.FlagData.TableTennis.Text; 
                }
                case "FlagData.Argentina":
                {
                    return this.Translations.FlagData.Argentina.Text; 
                }
                case "FlagData.Australia":
                {
                    return this.Translations.FlagData.Australia.Text; 
                }
                case "FlagData.Austria":
                {
                    return this.Translations.FlagData.Austria.Text; 
                }
                case "FlagData.Azerbaijan":
                {
                    return this.Translations.FlagData.Azerbaijan.Text; 
                }
                case "FlagData.Belarus":
                {
                    return this.Translations.FlagData.Belarus.Text; 
                }
                case "FlagData.Belgium":
                {
                    return this.Translations.FlagData.Belgium.Text; 
                }
                case "FlagData.Brazil":
                {
                    return this.Translations.FlagData.Brazil.Text; 
                }
                case "FlagData.Bulgaria":
                {
                    return this.Translations.FlagData.Bulgaria.Text; 
                }
                case "FlagData.Canada":
                {
                    return this.Translations.FlagData.Canada.Text; 
                }
                // Romania is listed between Canada and Chile rather than in alphabetical order.
                // Because a string switch matches by value, its position has no effect, and new
                // flags can be added at any point in the run.
                case "FlagData.Romania":
                {
                    return this.Translations.FlagData.Romania.Text; 
                }
                case "FlagData.Chile":
                {
                    return this.Translations.FlagData.Chile.Text; 
                }
                case "FlagData.China":
                {
                    return this.Translations.FlagData.China.Text; 
                }
                case "FlagData.Colombia":
                {
                    return this.Translations.FlagData.Colombia.Text; 
                }
                case "FlagData.CostaRica":
                {
                    return this.Translations.FlagData.CostaRica.Text; 
                }
                case "FlagData.Croatia":
                {
                    return this.Translations.FlagData.Croatia.Text; 
                }
                case "FlagData.Cyprus":
                {
                    return this.Translations.FlagData.Cyprus.Text; 
                }
                case "FlagData.CzechRepublic":
                {
                    return this.Translations.FlagData.CzechRepublic.Text; 
                }
                case "FlagData.Denmark":
                {
                    return this.Translations.FlagData.Denmark.Text; 
                }
                case "FlagData.Ecuador":
                {
                    return this.Translations.FlagData.Ecuador.Text; 
                }
                case "FlagData.Egypt":
                {
                    return this.Translations.FlagData.Egypt.Text; 
                }
                case "FlagData.Estonia":
                {
                    return this.Translations.FlagData.Estonia.Text; 
                }
                case "FlagData.Finland":
                {
                    return this.Translations.FlagData.Finland.Text; 
                }
                case "FlagData.France":
                {
                    return this.Translations.FlagData.France.Text; 
                }
                case "FlagData.Germany":
                {
                    return this.Translations.FlagData.Germany.Text; 
                }
                case "FlagData.Greece":
                {
                    return this.Translations.FlagData.Greece.Text; 
                }
                case "FlagData.HongKong":
                {
                    return this.Translations.FlagData.HongKong.Text; 
                }
                case "FlagData.Hungary":
                {
                    return this.Translations.FlagData.Hungary.Text; 
                }
                case "FlagData.Iceland":
                {
                    return this.Translations.FlagData.Iceland.Text; 
                }
                case "FlagData.India":
                {
                    return this.Translations.FlagData.India.Text; 
                }
                case "FlagData.Indonesia":
                {
                    return this.Translations.FlagData.Indonesia.Text; 
                }
                case "FlagData.Ireland":
                {
                    return this.Translations.FlagData.Ireland.Text; 
                }
                case "FlagData.Israel":
                {
                    return this.Translations.FlagData.Israel.Text; 
                }
                case "FlagData.Italy":
                {
                    return this.Translations.FlagData.Italy.Text; 
                }
                case "FlagData.Japan":
                {
                    return this.Translations.FlagData.Japan.Text; 
                }
                case "FlagData.Kazakhstan":
                {
                    return this.Translations.FlagData.Kazakhstan.Text; 
                }
                // South Korea's key is "FlagData.SouthKorea". Multi-word names here are joined
                // without spaces or separators, so "FlagData.South Korea" returns "unknown".
                case "FlagData.SouthKorea":
                {
                    return this.Translations.FlagData.SouthKorea.Text; 
                }
                case "FlagData.Kuwait":
                {
                    return this.Translations.FlagData.Kuwait.Text; 
                }
                case "FlagData.Latvia":
                {
                    return this.Translations.FlagData.Latvia.Text; 
                }
                case "FlagData.Lebanon":
                {
                    return this.Translations.FlagData.Lebanon.Text; 
                }
                case "FlagData.Lithuania":
                {
                    return this.Translations.FlagData.Lithuania.Text; 
                }
                case "FlagData.Luxembourg":
                {
                    return this.Translations.FlagData.Luxembourg.Text; 
                }
                case "FlagData.Malaysia":
                {
                    return this.Translations.FlagData.Malaysia.Text; 
                }
                case "FlagData.Malta":
                {
                    return this.Translations.FlagData.Malta.Text; 
                }
                case "FlagData.Mexico":
                {
                    return this.Translations.FlagData.Mexico.Text; 
                }
                case "FlagData.Netherlands":
                {
                    return this.Translations.FlagData.Netherlands.Text; 
                }
                case "FlagData.NewZealand":
                {
                    return this.Translations.FlagData.NewZealand.Text; 
                }
                case "FlagData.Norway":
                {
                    return this.Translations.FlagData.Norway.Text; 
                }
                case "FlagData.Pakistan":
                {
                    return this.Translations.FlagData.Pakistan.Text; 
                }
                case "FlagData.Paraguay":
                {
                    return this.Translations.FlagData.Paraguay.Text; 
                }
                case "FlagData.Peru":
                {
                    return this.Translations.FlagData.Peru.Text; 
                }
                case "FlagData.Philippines":
                {
                    return this.Translations.FlagData.Philippines.Text; 
                }
                case "FlagData.Poland":
                {
                    return this.Translations.FlagData.Poland.Text; 
                }
                case "FlagData.Portugal":
                {
                    return this.Translations.FlagData.Portugal.Text; 
                }
                case "FlagData.Qatar":
                {
                    return this.Translations.FlagData.Qatar.Text; 
                }
                case "FlagData.Russia":
                {
                    return this.Translations.FlagData.Russia.Text; 
                }
                case "FlagData.SaudiArabia":
                {
                    return this.Translations.FlagData.SaudiArabia.Text; 
                }
                case "FlagData.Singapore":
                {
                    return this.Translations.FlagData.Singapore.Text; 
                }
                case "FlagData.Slovakia":
                {
                    return this.Translations.FlagData.Slovakia.Text; 
                }
                case "FlagData.Slovenia":
                {
                    return this.Translations.FlagData.Slovenia.Text; 
                }
                case "FlagData.SouthAfrica":
                {
                    return this.Translations.FlagData.SouthAfrica.Text; 
                }
                case "FlagData.Spain":
                {
                    return this.Translations.FlagData.Spain.Text; 
                }
                case "FlagData.Sweden":
                {
                    return this.Translations.FlagData.Sweden.Text; 
                }
                case "FlagData.Switzerland":
                {
                    return this.Translations.FlagData.Switzerland.Text; 
                }
                case "FlagData.Taiwan":
                {
                    return this.Translations.FlagData.Taiwan.Text; 
                }
                case "FlagData.Thailand":
                {
                    return this.Translations.FlagData.Thailand.Text; 
                }
                case "FlagData.Turkey":
                {
                    return this.Translations.FlagData.Turkey.Text; 
                }
                case "FlagData.Ukraine":
                {
                    return this.Translations.FlagData.Ukraine.Text; 
                }
                case "FlagData.UnitedArabEmirates":
                {
                    return this.Translations.FlagData.UnitedArabEmirates.Text; 
                }
                case "FlagData.UnitedKingdom":
                {
                    return this.Translations.FlagData.UnitedKingdom.Text; 
                }
                case "FlagData.UnitedStates":
                {
                    return this.Translations.FlagData.UnitedStates.Text; 
                }
                case "FlagData.Uruguay":
                {
                    return this.Translations.FlagData.Uruguay.Text; 
                }
                case "FlagData.Vietnam":
                {
                    return this.Translations.FlagData.Vietnam.Text; 
                }
                // England, Scotland and Wales have their own keys next to UnitedKingdom, so each
                // of these four returns its own text.
                case "FlagData.England":
                {
                    return this.Translations.FlagData.England.Text; 
                }
                case "FlagData.Scotland":
                {
                    return this.Translations.FlagData.Scotland.Text; 
                }
                case "FlagData.Wales":
                {
                    return this.Translations.FlagData.Wales.Text; 
                }
                case "FlagData.UnitedNationsOfMiletix":
                {
                    return this.Translations.FlagData.UnitedNationsOfMiletix.Text; 
                }
                case "FlagData.Pirate":
                {
                    return this.Translations.FlagData.Pirate.Text; 
                }
                // Ten keys read Translations.GameService. GameService.SignOut and
                // GameService.EvaluationVersion read different members from
                // GameServiceMenuView.SignOut and PointOfSale.EvaluationVersion below, even though
                // the last part of each key is the same.
                case "GameService.AreYouSignedInToGameCenter":
                {
                    return this.Translations.GameService.AreYouSignedInToGameCenter.Text; 
                }
                case "GameService.GameCenter":
                {
                    return this.Translations.GameService.GameCenter.Text; 
                }
                case "GameService.GameServicePlay":
                {
                    return this.Translations.GameService.GameServicePlay.Text; 
                }
                case "GameService.SignIn":
                {
                    return this.Translations.GameService.SignIn.Text; 
                }
                case "GameService.SignOut":
                {
                    return this.Translations.GameService.SignOut.Text; 
                }
                case "GameService.SorryButOnlineMultiplayerIsUnavailable":
                {
                    return this.Translations.GameService.SorryButOnlineMultiplayerIsUnavailable.Text; 
                }
                case "GameService.UpgradeRequired":
                {
                    return this.Translations.GameService.UpgradeRequired.Text; 
                }
                case "GameService.EvaluationVersion":
                {
                    return this.Translations.GameService.EvaluationVersion.Text; 
                }
                case "GameService.YouNeedToUpgradeYourGooglePlay":
                {
                    return this.Translations.GameService.YouNeedToUpgradeYourGooglePlay.Text; 
                }
                case "GameService.YoureNotSignedIn":
                {
                    return this.Translations.GameService.YoureNotSignedIn.Text; 
                }
                // Five keys read Translations.GameServiceMenuView. WelcomePlayer comes back
                // unformatted, so any player name shown with it is added by the caller.
                case "GameServiceMenuView.Achievements":
                {
                    return this.Translations.GameServiceMenuView.Achievements.Text; 
                }
                case "GameServiceMenuView.Goodbye":
                {
                    return this.Translations.GameServiceMenuView.Goodbye.Text; 
                }
                case "GameServiceMenuView.Leaderboards":
                {
                    return this.Translations.GameServiceMenuView.Leaderboards.Text; 
                }
                case "GameServiceMenuView.SignOut":
                {
                    return this.Translations.GameServiceMenuView.SignOut.Text; 
                }
                case "GameServiceMenuView.WelcomePlayer":
                {
                    return this.Translations.GameServiceMenuView.WelcomePlayer.Text; 
                }
                // Group-stage exits exist for 2Of4, 3Of4 and 4Of4 only. A key built as
                // "GroupBasedKnockoutEvent.GroupStageExit1Of4" returns "unknown".
                // ChampionshipPoint is the only other key in this group.
                case "GroupBasedKnockoutEvent.ChampionshipPoint":
                {
                    return this.Translations.GroupBasedKnockoutEvent.ChampionshipPoint.Text; 
                }
                case "GroupBasedKnockoutEvent.GroupStageExit2Of4":
                {
                    return this.Translations.GroupBasedKnockoutEvent.GroupStageExit2Of4.Text; 
                }
                case "GroupBasedKnockoutEvent.GroupStageExit3Of4":
                {
                    return this.Translations.GroupBasedKnockoutEvent.GroupStageExit3Of4.Text; 
                }
                case "GroupBasedKnockoutEvent.GroupStageExit4Of4":
                {
                    return this.Translations.GroupBasedKnockoutEvent.GroupStageExit4Of4.Text; 
                }
                // Notification keys have no dot: the whole key is "InGameNotification_" followed
                // by the member name, read from Translations.InGameNotifications. Numbered
                // variants start at 01 and run without gaps, for example BadServe01 to BadServe04.
                // A caller choosing a variant by counter must pad it to two digits and stay within
                // each set's highest number.
                case "InGameNotification_Ace01":
                {
                    return this.Translations.InGameNotifications.Ace01.Text; 
                }
                case "InGameNotification_BadServe01":
                {
                    return this.Translations.InGameNotifications.BadServe01.Text; 
                }
                case "InGameNotification_BadServe02":
                {
                    return this.Translations.InGameNotifications.BadServe02.Text; 
                }
                case "InGameNotification_BadServe03":
                {
                    return this.Translations.InGameNotifications.BadServe03.Text; 
                }
                case "InGameNotification_BadServe04":
                {
                    return this.Translations.InGameNotifications.BadServe04.Text; 
                }
                // The two CpuAttackedBasicServe variants, 01 and 02, form their own set. They do
                // not share numbering with the BadServe keys above.
                case "InGameNotification_CpuAttackedBasicServe01":
                {
                    return this.Translations.InGameNotifications.CpuAttackedBasicServe01.Text; 
                }
                case "InGameNotification_CpuAttackedBasicServe02":
                {
                    return this.Translations.InGameNotifications.CpuAttackedBasicServe02.Text; 
                }
                // Fantastic runs from 01 to 07, so for a random pick over this set the valid range
                // is 1 to 7 before padding.
                case "InGameNotification_Fantastic01":
                {
                    return this.Translations.InGameNotifications.Fantastic01.Text; 
                }
                case "InGameNotification_Fantastic02":
                {
                    return this.Translations.InGameNotifications.Fantastic02.Text; 
                }
                case "InGameNotification_Fantastic03":
                {
                    return this.Translations.InGameNotifications.Fantastic03.Text; 
                }
                case "InGameNotification_Fantastic04":
                {
                    return this.Translations.InGameNotifications.Fantastic04.Text; 
                }
                case "InGameNotification_Fantastic05":
                {
                    return this.Translations.InGameNotifications.Fantastic05.Text; 
                }
                case "InGameNotification_Fantastic06":
                {
                    return this.Translations.InGameNotifications.Fantastic06.Text; 
                }
                case "InGameNotification_Fantastic07":
                {
                    return this.Translations.InGameNotifications.Fantastic07.Text; 
                }
                // Good has the longest run here, 01 to 14. "InGameNotification_Good15" returns
                // "unknown", and so does the unpadded "InGameNotification_Good1".
                case "InGameNotification_Good01":
                {
                    return this.Translations.InGameNotifications.Good01.Text; 
                }
                case "InGameNotification_Good02":
                {
                    return this.Translations.InGameNotifications.Good02.Text; 
                }
                case "InGameNotification_Good03":
                {
                    return this.Translations.InGameNotifications.Good03.Text; 
                }
                case "InGameNotification_Good04":
                {
                    return this.Translations.InGameNotifications.Good04.Text; 
                }
                case "InGameNotification_Good05":
                {
                    return this.Translations.InGameNotifications.Good05.Text; 
                }
                case "InGameNotification_Good06":
                {
                    return this.Translations.InGameNotifications.Good06.Text; 
                }
                case "InGameNotification_Good07":
                {
                    return this.Translations.InGameNotifications.Good07.Text; 
                }
                case "InGameNotification_Good08":
                {
                    return this.Translations.InGameNotifications.Good08.Text; 
                }
                case "InGameNotification_Good09":
                {
                    return this.Translations.InGameNotifications.Good09.Text; 
                }
                case "InGameNotification_Good10":
                {
                    return this.Translations.InGameNotifications.Good10.Text; 
                }
                case "InGameNotification_Good11":
                {
                    return this.Translations.InGameNotifications.Good11.Text; 
                }
                case "InGameNotification_Good12":
                {
                    return this.Translations.InGameNotifications.Good12.Text; 
                }
                case "InGameNotification_Good13":
                {
                    return this.Translations.InGameNotifications.Good13.Text; 
                }
                case "InGameNotification_Good14":
                {
                    return this.Translations.InGameNotifications.Good14.Text; 
                }
                // Great runs only from 01 to 03, far fewer than Good, so a counter shared between
                // the two sets would overrun Great after three.
                case "InGameNotification_Great01":
                {
                    return this.Translations.InGameNotifications.Great01.Text; 
                }
                case "InGameNotification_Great02":
                {
                    return this.Translations.InGameNotifications.Great02.Text; 
                }
                case "InGameNotification_Great03":
                {
                    return this.Translations.InGameNotifications.Great03.Text; 
                }
                // Long01 stands alone, while LostLongRally has its own run from 01 to 05. The two
                // are different keys despite the shared word.
                case "InGameNotification_Long01":
                {
                    return this.Translations.InGameNotifications.Long01.Text; 
                }
                case "InGameNotification_LostLongRally01":
                {
                    return this.Translations.InGameNotifications.LostLongRally01.Text; 
                }
                case "InGameNotification_LostLongRally02":
                {
                    return this.Translations.InGameNotifications.LostLongRally02.Text; 
                }
                case "InGameNotification_LostLongRally03":
                {
                    return this.Translations.InGameNotifications.LostLongRally03.Text; 
                }
                case "InGameNotification_LostLongRally04":
                {
                    return this.Translations.InGameNotifications.LostLongRally04.Text; 
                }
                case "InGameNotification_LostLongRally05":
                {
                    return this.Translations.InGameNotifications.LostLongRally05.Text; 
                }
                // LostOnEdge and LostOnNet each run from 01 to 03, and LostPoint01 below has a
                // single variant.
                case "InGameNotification_LostOnEdge01":
                {
                    return this.Translations.InGameNotifications.LostOnEdge01.Text; 
                }
                case "InGameNotification_LostOnEdge02":
                {
                    return this.Translations.InGameNotifications.LostOnEdge02.Text; 
                }
                case "InGameNotification_LostOnEdge03":
                {
                    return this.Translations.InGameNotifications.LostOnEdge03.Text; 
                }
                case "InGameNotification_LostOnNet01":
                {
                    return this.Translations.InGameNotifications.LostOnNet01.Text; 
                }
                case "InGameNotification_LostOnNet02":
                {
                    return this.Translations.InGameNotifications.LostOnNet02.Text; 
                }
                case "InGameNotification_LostOnNet03":
                {
                    return this.Translations.InGameNotifications.LostOnNet03.Text; 
                }
                case "InGameNotification_LostPoint01":
                {
                    return this.Translations.InGameNotifications.LostPoint01.Text; 
                }
                // MissedServe has two variants, 01 and 02. Placement01 and SideSpin 01 to 02
                // follow it as independent sets.
                case "InGameNotification_MissedServe01":
                {
                    return this.Translations.InGameNotifications.MissedServe01.Text; 
                }
                case "InGameNotification_MissedServe02":
                {
                    return this.Translations.InGameNotifications.MissedServe02.Text; 
                }
                case "InGameNotification_Placement01":
                {
                    return this.Translations.InGameNotifications.Placement01.Text; 
                }
                case "InGameNotification_SideSpin01":
                {
                    return this.Translations.InGameNotifications.SideSpin01.Text; 
                }
                case "InGameNotification_SideSpin02":
                {
                    return this.Translations.InGameNotifications.SideSpin02.Text; 
                }
                // Smash notifications split by grade: SmashGood runs from 01 to 02 and SmashGreat
                // from 01 to 03.
                case "InGameNotification_SmashGood01":
                {
                    return this.Translations.InGameNotifications.SmashGood01.Text; 
                }
                case "InGameNotification_SmashGood02":
                {
                    return this.Translations.InGameNotifications.SmashGood02.Text; 
                }
                case "InGameNotification_SmashGreat01":
                {
                    return this.Translations.InGameNotifications.SmashGreat01.Text; 
                }
                case "InGameNotification_SmashGreat02":
                {
                    return this.Translations.InGameNotifications.SmashGreat02.Text; 
                }
                case "InGameNotification_SmashGreat03":
                {
                    return this.Translations.InGameNotifications.SmashGreat03.Text; 
                }
                // Stamina runs from 01 to 03 and Volley from 01 to 02. They close the
                // InGameNotification keys, and the next key in any notification set has to be
                // added here before it resolves.
                case "InGameNotification_Stamina01":
                {
                    return this.Translations.InGameNotifications.Stamina01.Text; 
                }
                case "InGameNotification_Stamina02":
                {
                    return this.Translations.InGameNotifications.Stamina02.Text; 
                }
                case "InGameNotification_Stamina03":
                {
                    return this.Translations.InGameNotifications.Stamina03.Text; 
                }
                case "InGameNotification_Volley01":
                {
                    return this.Translations.InGameNotifications.Volley01.Text; 
                }
                case "InGameNotification_Volley02":
                {
                    return this.Translations.InGameNotifications.Volley02.Text; 
                }
                // KnockoutEvent.FirstPlace reads the KnockoutEvent group, not Common, so its text
                // can differ from "CommonTranslations.FirstPlace". Round exits exist for the first
                // and second rounds only.
                case "KnockoutEvent.FirstPlace":
                {
                    return this.Translations.KnockoutEvent.FirstPlace.Text; 
                }
                case "KnockoutEvent.FirstRoundExit":
                {
                    return this.Translations.KnockoutEvent.FirstRoundExit.Text; 
                }
                case "KnockoutEvent.SecondRoundExit":
                {
                    return this.Translations.KnockoutEvent.SecondRoundExit.Text; 
                }
                case "KnockoutEvent.TournamentPoint":
                {
                    return this.Translations.KnockoutEvent.TournamentPoint.Text; 
                }
                // The three keys read separate members of
                // Translations.LeagueWonAfterLosingLastMatchAnimator, so combining them into one
                // message is done by the caller.
                case "LeagueWonAfterLosingLastMatchAnimator.But":
                {
                    return this.Translations.LeagueWonAfterLosingLastMatchAnimator.But.Text; 
                }
                case "LeagueWonAfterLosingLastMatchAnimator.YouLost":
                {
                    return this.Translations.LeagueWonAfterLosingLastMatchAnimator.YouLost.Text; 
                }
                case "LeagueWonAfterLosingLastMatchAnimator.YouWonTheLeague":
                {
                    return this.Translations.LeagueWonAfterLosingLastMatchAnimator.YouWonTheLeague.Text; 
                }
                // Three main-menu texts read Translations.MainMenuView; the key prefix matches the
                // group name.
                case "MainMenuView.LetsHitSomeBalls":
                {
                    return this.Translations.MainMenuView.LetsHitSomeBalls.Text; 
                }
                case "MainMenuView.AreYouAQuitter":
                {
                    return this.Translations.MainMenuView.AreYouAQuitter.Text; 
                }
                case "MainMenuView.AreYouSureYouWantToLeaveTTT":
                {
                    return this.Translations.MainMenuView.AreYouSureYouWantToLeaveTTT.Text; 
                }
                // BestOf, FirstTo and SingleSet are separate keys. Any number of games that goes
                // with them is supplied by the caller, since the texts are returned unchanged.
                case "MatchIntroduction.BestOf":
                {
                    return this.Translations.MatchIntroduction.BestOf.Text; 
                }
                case "MatchIntroduction.FirstTo":
                {
                    return this.Translations.MatchIntroduction.FirstTo.Text; 
                }
                case "MatchIntroduction.SingleSet":
                {
                    return this.Translations.MatchIntroduction.SingleSet.Text; 
                }
                // MatchView.MatchPoint and OverlayMessages.MatchPoint below read different
                // members, so the same final word gives different texts depending on the prefix.
                case "MatchView.PlayerWins":
                {
                    return this.Translations.MatchView.PlayerWins.Text; 
                }
                case "MatchView.MatchPoint":
                {
                    return this.Translations.MatchView.MatchPoint.Text; 
                }
                // The key prefix is MostReturns, but the group read is
                // Translations.MostReturnsTranslations.
                case "MostReturns.Bonus":
                {
                    return this.Translations.MostReturnsTranslations.Bonus.Text; 
                }
                case "MostReturns.Penalty":
                {
                    return this.Translations.MostReturnsTranslations.Penalty.Text; 
                }
                // OptionsAudioView.Title reads AudioSheet.Title, and OptionsControlsView.Title
                // further down reads ControlsSheet.Title. These key prefixes name a view, while
                // the text sits on a differently named group.
                case "OptionsAudioView.Title":
                {
                    return this.Translations.AudioSheet.Title.Text; 
                }
                // Three option texts read Translations.OptionsController.
                case "OptionsController.ChangeTheGameLanguage":
                {
                    return this.Translations.OptionsController.ChangeTheGameLanguage.Text; 
                }
                case "OptionsController.Restore":
                {
                    return this.Translations.OptionsController.Restore.Text; 
                }
                case "OptionsController.TailorTheGameToSuitYou":
                {
                    return this.Translations.OptionsController.TailorTheGameToSuitYou.Text; 
                }
                case "OptionsControlsView.Title":
                {
                    return this.Translations.ControlsSheet.Title.Text; 
                }
                // Six overlay texts read Translations.OverlayMessages, including YouWin and
                // YouLose as separate members.
                case "OverlayMessages.MatchPoint":
                {
                    return this.Translations.OverlayMessages.MatchPoint.Text; 
                }
                case "OverlayMessages.ChangeEnds":
                {
                    return this.Translations.OverlayMessages.ChangeEnds.Text; 
                }
                case "OverlayMessages.GamePoint":
                {
                    return this.Translations.OverlayMessages.GamePoint.Text; 
                }
                case "OverlayMessages.ReplayPoint":
                {
                    return this.Translations.OverlayMessages.ReplayPoint.Text; 
                }
                case "OverlayMessages.YouLose":
                {
                    return this.Translations.OverlayMessages.YouLose.Text; 
                }
                case "OverlayMessages.YouWin":
                {
                    return this.Translations.OverlayMessages.YouWin.Text; 
                }
                // PointOfSale.EvaluationVersion is separate from GameService.EvaluationVersion
                // above, so the two can hold different wording.
                case "PointOfSale.EvaluationVersion":
                {
                    return this.Translations.PointOfSale.EvaluationVersion.Text; 
                }
                case "PointOfSale.SorryButSkinsCannotBePurchased":
                {
                    return this.Translations.PointOfSale.SorryButSkinsCannotBePurchased.Text; 
                }
                // One of the two nested paths in this method: the text lives at
                // Translations.Widget.QuickTips.Title, while the key uses only "QuickTips.Title".
                case "QuickTips.Title":
                {
                    return this.Translations.Widget.QuickTips.Title.Text; 
                }
                // Seven labels read Translations.TimedEventsCommon. The key prefix matches the
                // group name exactly.
                case "TimedEventsCommon.Faults":
                {
                    return this.Translations.TimedEventsCommon.Faults.Text; 
                }
                case "TimedEventsCommon.HousesHit":
                {
                    return this.Translations.TimedEventsCommon.HousesHit.Text; 
                }
                case "TimedEventsCommon.PersonalBest":
                {
                    return this.Translations.TimedEventsCommon.PersonalBest.Text; 
                }
                case "TimedEventsCommon.Returns":
                {
                    return this.Translations.TimedEventsCommon.Returns.Text; 
                }
                case "TimedEventsCommon.Score":
                {
                    return this.Translations.TimedEventsCommon.Score.Text; 
                }
                case "TimedEventsCommon.Skittles":
                {
                    return this.Translations.TimedEventsCommon.Skittles.Text; 
                }
                case "TimedEventsCommon.ZonesHit":
                {
                    return this.Translations.TimedEventsCommon.ZonesHit.Text; 
                }
                // The other nested path: tournament type names live at
                // Translations.Tournament.TournamentType, and the key drops the Tournament level.
                // Three types exist: GroupBasedKnockout, Knockout and League.
                case "TournamentType.GroupBasedKnockout":
                {
                    return this.Translations.Tournament.TournamentType.GroupBasedKnockout.Text; 
                }
                case "TournamentType.Knockout":
                {
                    return this.Translations.Tournament.TournamentType.Knockout.Text; 
                }
                case "TournamentType.League":
                {
                    return this.Translations.Tournament.TournamentType.League.Text; 
                }
                // Both keys read Translations.TournamentWonAnimator. TheAsPrefix is returned as
                // its own text, and putting it in front of a name is done by the caller.
                case "TournamentWonAnimator.PlayerWins":
                {
                    return this.Translations.TournamentWonAnimator.PlayerWins.Text; 
                }
                case "TournamentWonAnimator.TheAsPrefix":
                {
                    return this.Translations.TournamentWonAnimator.TheAsPrefix.Text; 
                }
                case "TrophiesView.Awards":
                {
                    return this.Translations.TrophiesView.Awards.Text; 
                }
                // TrophiesWonOutOfTrophiesRemaining and TrophiesWonTrophiesRemaining are separate
                // keys reading separate members. This method puts no counts into either.
                case "TrophiesView.TrophiesWonOutOfTrophiesRemaining":
                {
                    return this.Translations.TrophiesView.TrophiesWonOutOfTrophiesRemaining.Text; 
                }
                case "TrophiesView.TrophiesWonTrophiesRemaining":
                {
                    return this.Translations.TrophiesView.TrophiesWonTrophiesRemaining.Text; 
                }
                // Trophy keys are the bare member name, with no dot and no field part, using three
                // digits from 000 to 033, 34 in all. Trophy 5 is "TrophyData_005".
                // "TrophyData_034" and "TrophyData_5" both return "unknown".
                case "TrophyData_000":
                {
                    return this.Translations.TrophyData.TrophyData_000.Text; 
                }
                case "TrophyData_001":
                {
                    return this.Translations.TrophyData.TrophyData_001.Text; 
                }
                case "TrophyData_002":
                {
                    return this.Translations.TrophyData.TrophyData_002.Text; 
                }
                case "TrophyData_003":
                {
                    return this.Translations.TrophyData.TrophyData_003.Text; 
                }
                case "TrophyData_004":
                {
                    return this.Translations.TrophyData.TrophyData_004.Text; 
                }
                case "TrophyData_005":
                {
                    return this.Translations.TrophyData.TrophyData_005.Text; 
                }
                case "TrophyData_006":
                {
                    return this.Translations.TrophyData.TrophyData_006.Text; 
                }
                case "TrophyData_007":
                {
                    return this.Translations.TrophyData.TrophyData_007.Text; 
                }
                case "TrophyData_008":
                {
                    return this.Translations.TrophyData.TrophyData_008.Text; 
                }
                case "TrophyData_009":
                {
                    return this.Translations.TrophyData.TrophyData_009.Text; 
                }
                case "TrophyData_010":
                {
                    return this.Translations.TrophyData.TrophyData_010.Text; 
                }
                case "TrophyData_011":
                {
                    return this.Translations.TrophyData.TrophyData_011.Text; 
                }
                case "TrophyData_012":
                {
                    return this.Translations.TrophyData.TrophyData_012.Text; 
                }
                case "TrophyData_013":
                {
                    return this.Translations.TrophyData.TrophyData_013.Text; 
                }
                case "TrophyData_014":
                {
                    return this.Translations.TrophyData.TrophyData_014.Text; 
                }
                case "TrophyData_015":
                {
                    return this.Translations.TrophyData.TrophyData_015.Text; 
                }
                case "TrophyData_016":
                {
                    return this.Translations.TrophyData.TrophyData_016.Text; 
                }
                // Trophy numbers continue without gaps up to 033. A loop from 0 to 33 formatted to
                // three digits resolves every step.
                case "TrophyData_017":
                {
                    return this.Translations.TrophyData.TrophyData_017.Text; 
                }
                case "TrophyData_018":
                {
                    return this.Translations.TrophyData.TrophyData_018.Text; 
                }
                case "TrophyData_019":
                {
                    return this.Translations.TrophyData.TrophyData_019.Text; 
                }
                case "TrophyData_020":
                {
                    return this.Translations.TrophyData.TrophyData_020.Text; 
                }
                case "TrophyData_021":
                {
                    return this.Translations.TrophyData.TrophyData_021.Text; 
                }
                case "TrophyData_022":
                {
                    return this.Translations.TrophyData.TrophyData_022.Text; 
                }
                case "TrophyData_023":
                {
                    return this.Translations.TrophyData.TrophyData_023.Text; 
                }
                case "TrophyData_024":
                {
                    return this.Translations.TrophyData.TrophyData_024.Text; 
                }
                case "TrophyData_025":
                {
                    return this.Translations.TrophyData.TrophyData_025.Text; 
                }
                case "TrophyData_026":
                {
                    return this.Translations.TrophyData.TrophyData_026.Text; 
                }
                case "TrophyData_027":
                {
                    return this.Translations.TrophyData.TrophyData_027.Text; 
                }
                case "TrophyData_028":
                {
                    return this.Translations.TrophyData.TrophyData_028.Text; 
                }
                case "TrophyData_029":
                {
                    return this.Translations.TrophyData.TrophyData_029.Text; 
                }
                case "TrophyData_030":
                {
                    return this.Translations.TrophyData.TrophyData_030.Text; 
                }
                case "TrophyData_031":
                {
                    return this.Translations.TrophyData.TrophyData_031.Text; 
                }
                case "TrophyData_032":
                {
                    return this.Translations.TrophyData.TrophyData_032.Text; 
                }
                case "TrophyData_033":
                {
                    return this.Translations.TrophyData.TrophyData_033.Text; 
                }
                // Tutorial keys are "Tutorial." followed by the member name exactly, all read from
                // Translations.Tutorial, including the screen instructions and the short feedback
                // phrases.
                case "Tutorial.AdvancedServeScreenInstruction":
                {
                    return this.Translations.Tutorial.AdvancedServeScreenInstruction.Text; 
                }
                case "Tutorial.ALittleMoreSpinPlease":
                {
                    return this.Translations.Tutorial.ALittleMoreSpinPlease.Text; 
                }
                case "Tutorial.DoubleTapBelowTheTable":
                {
                    return this.Translations.Tutorial.DoubleTapBelowTheTable.Text; 
                }
                case "Tutorial.Excellent":
                {
                    return this.Translations.Tutorial.Excellent.Text; 
                }
                case "Tutorial.GoodTossBadTiming":
                {
                    return this.Translations.Tutorial.GoodTossBadTiming.Text; 
                }
                case "Tutorial.HelloThere":
                {
                    return this.Translations.Tutorial.HelloThere.Text; 
                }
                case "Tutorial.Impressive":
                {
                    return this.Translations.Tutorial.Impressive.Text; 
                }
                case "Tutorial.LovelyStuff":
                {
                    return this.Translations.Tutorial.LovelyStuff.Text; 
                }
                case "Tutorial.MoreSpinNeeded":
                {
                    return this.Translations.Tutorial.MoreSpinNeeded.Text; 
                }
                case "Tutorial.NameEntryScreen":
                {
                    return this.Translations.Tutorial.NameEntryScreen.Text; 
                }
                case "Tutorial.Nearly":
                {
                    return this.Translations.Tutorial.Nearly.Text; 
                }
                case "Tutorial.NiceSpin":
                {
                    return this.Translations.Tutorial.NiceSpin.Text; 
                }
                case "Tutorial.OneMoreTry":
                {
                    return this.Translations.Tutorial.OneMoreTry.Text; 
                }
                case "Tutorial.ReturnsScreenInstruction":
                {
                    return this.Translations.Tutorial.ReturnsScreenInstruction.Text; 
                }
                case "Tutorial.ServeScreenInstruction":
                {
                    return this.Translations.Tutorial.ServeScreenInstruction.Text; 
                }
                case "Tutorial.ShowMeOneMore":
                {
                    return this.Translations.Tutorial.ShowMeOneMore.Text; 
                }
                case "Tutorial.Skip":
                {
                    return this.Translations.Tutorial.Skip.Text; 
                }
                case "Tutorial.SoClose":
                {
                    return this.Translations.Tutorial.SoClose.Text; 
                }
                case "Tutorial.SpinScreenInstruction":
                {
                    return this.Translations.Tutorial.SpinScreenInstruction.Text; 
                }
                case "Tutorial.ThatsTheOne":
                {
                    return this.Translations.Tutorial.ThatsTheOne.Text; 
                }
                case "Tutorial.TryAgain":
                {
                    return this.Translations.Tutorial.TryAgain.Text; 
                }
                // WellDonePlayer comes back as stored. Any player name that should appear with it
                // is added by the caller.
                case "Tutorial.WellDonePlayer":
                {
                    return this.Translations.Tutorial.WellDonePlayer.Text; 
                }
                case "Tutorial.WhatWasThat":
                {
                    return this.Translations.Tutorial.WhatWasThat.Text; 
                }
                // Two keys read Translations.UnlicensedMessageScreen: Title and Content.
                case "UnlicensedMessageScreen.Content":
                {
                    return this.Translations.UnlicensedMessageScreen.Content.Text; 
                }
                case "UnlicensedMessageScreen.Title":
                {
                    return this.Translations.UnlicensedMessageScreen.Title.Text; 
                }
                // WiffWaff keys read Translations.WiffWaffSays. The key's event and medal parts
                // are joined by an underscore in the member, and "Saying" is dropped:
                // "WiffWaff_HalfTable.SilverSaying" reads HalfTable_Silver. Each of the seven
                // events from AccuracyZones to Squares has exactly one Gold, one Silver and one
                // Bronze saying.
                case "WiffWaff_AccuracyZones.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.AccuracyZones_Gold.Text; 
                }
                case "WiffWaff_AccuracyZones.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.AccuracyZones_Silver.Text; 
                }
                case "WiffWaff_AccuracyZones.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.AccuracyZones_Bronze.Text; 
                }
                case "WiffWaff_HalfTable.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.HalfTable_Gold.Text; 
                }
                case "WiffWaff_HalfTable.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.HalfTable_Silver.Text; 
                }
                case "WiffWaff_HalfTable.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.HalfTable_Bronze.Text; 
                }
                case "WiffWaff_LittleHouse.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.LittleHouse_Gold.Text; 
                }
                case "WiffWaff_LittleHouse.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.LittleHouse_Silver.Text; 
                }
                case "WiffWaff_LittleHouse.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.LittleHouse_Bronze.Text; 
                }
                case "WiffWaff_MostReturns.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.MostReturns_Gold.Text; 
                }
                case "WiffWaff_MostReturns.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.MostReturns_Silver.Text; 
                }
                case "WiffWaff_MostReturns.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.MostReturns_Bronze.Text; 
                }
                case "WiffWaff_Skittles.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.Skittles_Gold.Text; 
                }
                case "WiffWaff_Skittles.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.Skittles_Silver.Text; 
                }
                case "WiffWaff_Skittles.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.Skittles_Bronze.Text; 
                }
                case "WiffWaff_SpecialEvent.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.SpecialEvent_Gold.Text; 
                }
                case "WiffWaff_SpecialEvent.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.SpecialEvent_Silver.Text; 
                }
                case "WiffWaff_SpecialEvent.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.SpecialEvent_Bronze.Text; 
                }
                case "WiffWaff_Squares.GoldSaying":
                {
                    return this.Translations.WiffWaffSays.Squares_Gold.Text; 
                }
                case "WiffWaff_Squares.SilverSaying":
                {
                    return this.Translations.WiffWaffSays.Squares_Silver.Text; 
                }
                case "WiffWaff_Squares.BronzeSaying":
                {
                    return this.Translations.WiffWaffSays.Squares_Bronze.Text; 
                }
                // League sayings have two variants per medal, _00 and _01, and the suffix sits
                // after the medal in both the key and the member: "WiffWaff_League.GoldSaying_01"
                // reads League_Gold_01. "WiffWaff_League.GoldSaying" with no suffix returns
                // "unknown".
                case "WiffWaff_League.GoldSaying_00":
                {
                    return this.Translations.WiffWaffSays.League_Gold_00.Text; 
                }
                case "WiffWaff_League.GoldSaying_01":
                {
                    return this.Translations.WiffWaffSays.League_Gold_01.Text; 
                }
                case "WiffWaff_League.SilverSaying_00":
                {
                    return this.Translations.WiffWaffSays.League_Silver_00.Text; 
                }
                case "WiffWaff_League.SilverSaying_01":
                {
                    return this.Translations.WiffWaffSays.League_Silver_01.Text; 
                }
                case "WiffWaff_League.BronzeSaying_00":
                {
                    return this.Translations.WiffWaffSays.League_Bronze_00.Text; 
                }
                case "WiffWaff_League.BronzeSaying_01":
                {
                    return this.Translations.WiffWaffSays.League_Bronze_01.Text; 
                }
                // Throwdown is split by Winner and Loser rather than by medal, with three variants
                // each, _00 to _02. "WiffWaff_Throwdown.GoldSaying_00" returns "unknown".
                case "WiffWaff_Throwdown.WinnerSaying_00":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Winner_00.Text; 
                }
                case "WiffWaff_Throwdown.WinnerSaying_01":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Winner_01.Text; 
                }
                case "WiffWaff_Throwdown.WinnerSaying_02":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Winner_02.Text; 
                }
                case "WiffWaff_Throwdown.LoserSaying_00":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Loser_00.Text; 
                }
                case "WiffWaff_Throwdown.LoserSaying_01":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Loser_01.Text; 
                }
                case "WiffWaff_Throwdown.LoserSaying_02":
                {
                    return this.Translations.WiffWaffSays.Throwdown_Loser_02.Text; 
                }
                // Tournament sayings follow the League shape, two variants for each of Gold,
                // Silver and Bronze. These are the last keys before the default branch.
                case "WiffWaff_Tournament.GoldSaying_00":
                {
                    return this.Translations.WiffWaffSays.Tournament_Gold_00.Text; 
                }
                case "WiffWaff_Tournament.GoldSaying_01":
                {
                    return this.Translations.WiffWaffSays.Tournament_Gold_01.Text; 
                }
                case "WiffWaff_Tournament.SilverSaying_00":
                {
                    return this.Translations.WiffWaffSays.Tournament_Silver_00.Text; 
                }
                case "WiffWaff_Tournament.SilverSaying_01":
                {
                    return this.Translations.WiffWaffSays.Tournament_Silver_01.Text; 
                }
                case "WiffWaff_Tournament.BronzeSaying_00":
                {
                    return this.Translations.WiffWaffSays.Tournament_Bronze_00.Text; 
                }
                case "WiffWaff_Tournament.BronzeSaying_01":
                {
                    return this.Translations.WiffWaffSays.Tournament_Bronze_01.Text; 
                }
                // Any id not listed above, null included, ends here. It gets the fixed text
                // "unknown" rather than an exception, so a mistyped or removed key shows that word
                // on screen. A caller cannot tell this result apart from a translation whose Text
                // happens to be "unknown".
                default:
                {
                    return "unknown";
                }
            }
        }
    }
}
