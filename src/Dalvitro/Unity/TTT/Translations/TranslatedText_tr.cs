/*
 * Returns one fixed Turkish string for each member of the IText contract, so code that holds an
 * IText reference gets Turkish wording without knowing which class supplies it. Every property is
 * a getter whose only statement returns a string literal, so there are no fields, no caching, no
 * shared state and no order in which members must be read. Placeholders such as {0}, {1} or {0:N0}
 * come back unfilled, and the caller must supply matching arguments if it formats the text.
 * Escapes such as \r\n, \' and \" inside the literals are part of the returned text.
 */
namespace Dalvitro.Unity.TTT.Translations {
    /// <summary>
    /// The class needs no setup, and any two instances return identical results. C# string literals
    /// are interned by the runtime, so reading the same property twice gives the same string
    /// instance and there is no per-call allocation. Every member of IText needs a matching public
    /// property here or the class stops compiling, so a key added to the contract cannot be
    /// silently left out of this language.
    /// </summary>
    public class TranslatedText_tr : IText {
        /// <summary>
        /// The leading underscore lets the member name begin with a digit, which a plain C#
        /// identifier cannot. This property returns the word form of first place, while
        /// Common_First returns only the digit "1". The other place words live under Common_ names
        /// such as Common_SecondPlace.
        /// </summary>
        public string _1st_Place {
            get {
                return "Birincilik";
            }
        }

        /// <summary>
        /// The underscore is needed because continue is a C# keyword and cannot be a bare member
        /// name. The text is identical to Common_Resume, but each property holds its own literal,
        /// so editing one leaves the other unchanged.
        /// </summary>
        public string _continue {
            get {
                return "devam et";
            }
        }

        /// <summary>
        /// Returns the same word as MainMenu_Arcade from a separate literal, so changing either one
        /// alone makes the two screens disagree.
        /// </summary>
        public string arcade {
            get {
                return "atari";
            }
        }

        /// <summary>
        /// The {0} sits between escaped single quotes. \' in a C# literal is just an apostrophe, so
        /// formatting with EventName_02's text gives 'Kukalar' in quotes inside the sentence.
        /// string.Format throws FormatException when no argument is passed for {0}, and it ignores
        /// any extra arguments.
        /// </summary>
        public string ArcadeLockedEventDetails_Body {
            get {
                return "Kariyer Modunda \'{0}\' için kilidi aç. Kendini meşgul et!";
            }
        }

        public string ArcadeLockedEventDetails_Locked {
            get {
                return "kilitli";
            }
        }

        /// <summary>
        /// Contains no braces, so passing it through string.Format returns it unchanged.
        /// CareerQuitLegacyDialog_Body opens with the same first clause and adds a warning about
        /// Reputation, and CareerEventRestartLegacyDialog_Body uses the same ending after a restart
        /// condition.
        /// </summary>
        public string ArcadeQuitLegacyDialog_Body {
            get {
                return "Şimdi çıkarsan, bu etkinlikteki ilerlemeni kaybedeceksin.";
            }
        }

        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames {
            get {
                return "Tebrikler, tüm mini oyunların kilidini açtın!";
            }
        }

        /// <summary>
        /// The capital R is plain text, not a placeholder, so no argument is consumed and the
        /// string can be shown without formatting. The same letter appears after the {0:n0}
        /// placeholders in CareerLevelController_YoureSoClose and _YourNextEventUnlocks.
        /// </summary>
        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames {
            get {
                return "Tüm mini oyunların kilidini açmak için Kariyerde R kazan.";
            }
        }

        /// <summary>
        /// The Arena_ group returns venue names with no placeholders. Arena_Random sits among them
        /// but returns the word for random rather than a place name.
        /// </summary>
        public string Arena_ArtsCentre {
            get {
                return "Sanat Merkezi";
            }
        }

        public string Arena_ChurchHall {
            get {
                return "Kilise Binası";
            }
        }

        public string Arena_DanceStudio {
            get {
                return "Dans Stüdyosu";
            }
        }

        public string Arena_Garage {
            get {
                return "Garaj";
            }
        }

        public string Arena_Nightclub {
            get {
                return "Gece Kulübü";
            }
        }

        public string Arena_Random {
            get {
                return "Rastgele";
            }
        }

        public string Arena_SportsComplex {
            get {
                return "Spor Kompleksi";
            }
        }

        public string Arena_TableTennisClub {
            get {
                return "Masa Tenisi Kulübü";
            }
        }

        public string Arena_VillageHall {
            get {
                return "İlçe Binası";
            }
        }

        /// <summary>
        /// Ends in a colon, like control_CN, skill_CN, speed_CN and stamina_CN. The text has no
        /// placeholder, so whatever is shown after the colon has to be joined on by the caller.
        /// </summary>
        public string armed_with {
            get {
                return "raketi:";
            }
        }

        /// <summary>
        /// Ambient, Ball and Music come back upper-case, while AudioSheet_Title is lower-case, so
        /// the casing is fixed in each literal. The upper-case forms already use the Turkish dotted
        /// capital İ, as in MÜZİK.
        /// </summary>
        public string AudioSheet_Ambient {
            get {
                return "ORTAM";
            }
        }

        public string AudioSheet_Ball {
            get {
                return "TOP";
            }
        }

        /// <summary>
        /// Case conversion of Turkish text depends on culture. "müzik".ToUpper with tr-TR gives
        /// "MÜZİK", but with the invariant culture it gives "MÜZIK" with a dotless capital I.
        /// Storing the upper-case literal avoids depending on that conversion.
        /// </summary>
        public string AudioSheet_Music {
            get {
                return "MÜZİK";
            }
        }

        /// <summary>
        /// A full sentence that starts with a capital letter and ends with a period. The short
        /// ticker texts in ControlsSheet_Ticker and BatSelector_Ticker follow the same pattern.
        /// </summary>
        public string AudioSheet_Ticker {
            get {
                return "Oyunun sesini istediğin gibi ayarla.";
            }
        }

        public string AudioSheet_Title {
            get {
                return "ses";
            }
        }

        /// <summary>
        /// BatData_Description_000 to _008 make nine descriptions. QuickTips_5 states the number 9
        /// as fixed text, so adding a tenth description here does not change that tip. The word for
        /// "better bat" at the end of this entry is the only pointer to another bat in the set.
        /// </summary>
        public string BatData_Description_000 {
            get {
                return "vay! bu eski fosili nereden bulup çıkardın? …daha iyi bir rakete ihtiyacın olacak!";
            }
        }

        public string BatData_Description_001 {
            get {
                return "Rapid 5, düşük spinli lastiklere sahip olmasına rağmen bir hayli kontrol sağlayan 3 katmanlı temel bir tahtadır.";
            }
        }

        public string BatData_Description_002 {
            get {
                return "Attack 60, saldırgan bir oyun sağlayan daha hızlı lastiklere sahip 3 katmanlı bir tahtadır.";
            }
        }

        public string BatData_Description_003 {
            get {
                return "5 katmanlı tahta ve daha gelişmiş lastiklerle oyununu bir adım yukarı taşı.";
            }
        }

        public string BatData_Description_004 {
            get {
                return "oldukça kaygandır - orta dereceli hız ve kontrole sahip, 5 katmanlı, yüksek spinli bir tahtadır.";
            }
        }

        /// <summary>
        /// The \" escapes put literal double-quote characters around the sound word inside the
        /// returned text. The string has no braces, so formatting cannot disturb those quotes.
        /// </summary>
        public string BatData_Description_005 {
            get {
                return "\"vın\" diye geçen topu seyret! 5 katmanlıdır, bir hücum oyuncusunun rüyası olsa da spin yönünden zayıftır";
            }
        }

        public string BatData_Description_006 {
            get {
                return "rakiplerini kurnazlıkla yenmeni sağlayacak süper spin kabiliyetli lastikleriyle, profesyonel, 7 katmanlı bir tahtadır.";
            }
        }

        public string BatData_Description_007 {
            get {
                return "tam güçte, 7 katmanlı bir raket ve kendini gösteriyor; bu şey hızlı... parçala!!!";
            }
        }

        public string BatData_Description_008 {
            get {
                return "serinin en iyisi. 7 katmanlı, maksimum hıza ve iyi bir kontrole sahip. Güzel!";
            }
        }

        /// <summary>
        /// Returns the lower-case words for "locked item", with no placeholder.
        /// </summary>
        public string BatSelector_ItemLocked {
            get {
                return "kilitli öğe";
            }
        }

        /// <summary>
        /// Returns a label that ends in a colon, like control_CN. Any value shown after it has to
        /// be appended by the caller.
        /// </summary>
        public string BatSelector_Spin {
            get {
                return "spin:";
            }
        }

        public string BatSelector_Ticker {
            get {
                return "Mevcut raketler arasından seçim yap.";
            }
        }

        /// <summary>
        /// Returns the words for "no pattern". It is a normal visible string, not an empty one, so
        /// a caller testing for an empty value will not treat it as missing.
        /// </summary>
        public string BatSkinData_NoSkin {
            get {
                return "Desen yok";
            }
        }

        public string BatSkinSelector_BuyNow {
            get {
                return "şimdi satın al";
            }
        }

        /// <summary>
        /// The first sentence is the same as BatSkinSelector_SkinLockedNoBuyOptionBody. This
        /// version adds a second line after \r\n that offers an immediate purchase. The capital P
        /// is plain text, not a placeholder.
        /// </summary>
        public string BatSkinSelector_SkinLockedBody {
            get {
                return "Çok oyunculu oyunlarda kazanma şansı için P kazan.\r\nVeya şimdi al!";
            }
        }

        /// <summary>
        /// Identical to the first line of BatSkinSelector_SkinLockedBody but without the \r\n and
        /// the purchase offer. It is a separate literal, so editing one sentence does not update
        /// the other.
        /// </summary>
        public string BatSkinSelector_SkinLockedNoBuyOptionBody {
            get {
                return "Çok oyunculu oyunlarda kazanma şansı için P kazan.";
            }
        }

        public string BatSkinSelector_SkinLockedTitle {
            get {
                return "Desen Kilitli";
            }
        }

        /// <summary>
        /// {0} is followed by a period and \r\n. Formatting with Default_Name's text gives "Şık
        /// seçim 1.Oyuncu." on the first line and the collection sentence on the second.
        /// </summary>
        public string BatSkinSelector_SkinPurchasedBody {
            get {
                return "Şık seçim {0}.\r\nBu desen artık koleksiyonunun bir parçası. Tadını çıkar!";
            }
        }

        /// <summary>
        /// {0} is followed directly by the letter P with no space. Formatting with 250 gives
        /// "250P". There is no format specifier, so the argument's own ToString is used and no
        /// group separators are added.
        /// </summary>
        public string BatSkinSelector_Ticker {
            get {
                return "Şanslı Çekilişte bir desen kazanmak için {0}P gerekiyor!";
            }
        }

        /// <summary>
        /// Has no placeholder. The prestige amount that BatSkinSelector_Ticker formats into its
        /// {0}P is missing here, so the same text can be shown without any number.
        /// </summary>
        public string BatSkinSelector_TickerInTab {
            get {
                return "Çok oyunculu oyunda daha fazla desen kazanmak için Prestij kazan!";
            }
        }

        /// <summary>
        /// The count comes first: formatting with 3 gives "3 oyunun en iyisi". The "{0} oyunun"
        /// word order must stay, because Turkish puts the number before the noun.
        /// </summary>
        public string best_of_PH {
            get {
                return "{0} oyunun en iyisi";
            }
        }

        /// <summary>
        /// The three Binder_ words come back lower-case. PlayerCards_ClubLevelBody,
        /// _NationalLevelBody and _InternationalLevelBody return capitalised forms from their own
        /// literals, so a change to one tier name must be made in both places.
        /// </summary>
        public string Binder_Club {
            get {
                return "kulüp";
            }
        }

        public string Binder_International {
            get {
                return "uluslararası";
            }
        }

        public string Binder_National {
            get {
                return "ulusal";
            }
        }

        /// <summary>
        /// A plain sentence with no placeholder, paired with
        /// BoostUnavailableDialogController_ItsAllGone as the short heading.
        /// </summary>
        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer {
            get {
                return "Kariyerde Başarılar kazanarak daha fazlasını elde et.";
            }
        }

        public string BoostUnavailableDialogController_ItsAllGone {
            get {
                return "Hepsi bitti!";
            }
        }

        /// <summary>
        /// Six of the seven CareerController tickers take the player's name as {0}, and only
        /// CareerController_WinGoldInEventsTicker takes none. Formatting this one with
        /// Default_Name's text gives "Bravo 1.Oyuncu! Kariyerin tamamlandı!".
        /// </summary>
        public string CareerController_CareerIsCompleteTicker {
            get {
                return "Bravo {0}! Kariyerin tamamlandı!";
            }
        }

        public string CareerController_ChampionshipsTicker {
            get {
                return "{0}, Dünya Şampiyonluğuna yürü!";
            }
        }

        public string CareerController_InternationalSuperstarTicker {
            get {
                return "{0}, sen uluslararası bir yıldızsın!";
            }
        }

        public string CareerController_NationalStarTicker {
            get {
                return "{0}, sen ulusal bir yıldızsın. Böyle devam et!";
            }
        }

        public string CareerController_OpenTheClubBinderTicker {
            get {
                return "{0}, başlamak için Kulüp klasörünü aç. İyi şanslar!";
            }
        }

        public string CareerController_ProgressYourClubCareerTicker {
            get {
                return "{0}, Kulüp kariyerini ilerlet. Kendini meşgul et!";
            }
        }

        /// <summary>
        /// The only CareerController ticker without {0}. If code formats every ticker with the
        /// player name, the name is ignored here and no exception is raised.
        /// </summary>
        public string CareerController_WinGoldInEventsTicker {
            get {
                return "Harika! Şimdi de tüm etkinliklerde Altın madalya kazan!";
            }
        }

        /// <summary>
        /// The medal and result labels in this group have no placeholders. Only
        /// CareerEventInGame_YourPersonalBestIs takes an argument.
        /// </summary>
        public string CareerEventInGame_BigWinner {
            get {
                return "Büyük Galip!";
            }
        }

        public string CareerEventInGame_BronzeMedalist {
            get {
                return "Bronz Madalya Sahibi";
            }
        }

        public string CareerEventInGame_Defeated {
            get {
                return "Mağlup";
            }
        }

        public string CareerEventInGame_FinishHim {
            get {
                return "işini bitir!";
            }
        }

        public string CareerEventInGame_GoldMedalist {
            get {
                return "Altın Madalya Sahibi";
            }
        }

        /// <summary>
        /// The word in escaped double quotes is the same as Common_Select's text. It is a separate
        /// literal, so changing the button text in Common_Select does not update this hint.
        /// </summary>
        public string CareerEventInGame_HitSelectToSetAPersonalBest {
            get {
                return "Kişisel Rekorunu kırmak için \"seç\" düğmesine bas!";
            }
        }

        public string CareerEventInGame_OutOfMedals {
            get {
                return "Madalyasız";
            }
        }

        public string CareerEventInGame_SilverMedalist {
            get {
                return "Gümüş Madalya Sahibi";
            }
        }

        /// <summary>
        /// {0:N0} formats a number with group separators and no decimals, using the current
        /// culture. For example, 12345 gives "12,345" under the invariant culture and "12.345"
        /// under tr-TR. An argument that does not implement IFormattable, such as a string, is
        /// written as-is and the N0 is ignored.
        /// </summary>
        public string CareerEventInGame_YourPersonalBestIs {
            get {
                return "Kişisel Rekorun {0:N0}.";
            }
        }

        public string CareerEventRestartLegacyDialog_Body {
            get {
                return "Eğer yeniden başlarsan, bu etkinlikteki ilerlemeni kaybedeceksin.";
            }
        }

        /// <summary>
        /// Returns a lower-case exclamation with no placeholder.
        /// </summary>
        public string CareerEventsSquares_MyBad {
            get {
                return "benim hatam!";
            }
        }

        /// <summary>
        /// The \r\n splits the two words onto separate lines, so the label takes two lines wherever
        /// the line break is honoured.
        /// </summary>
        public string CareerEventsSquares_WinnerBonus {
            get {
                return "galibiyet\r\nbonusu";
            }
        }

        /// <summary>
        /// A fixed sentence with no count, unlike the two members that follow, which embed a
        /// number.
        /// </summary>
        public string CareerLevelController_TapAnyEventToEnter {
            get {
                return "Girmek için herhangi bir etkinliğe dokun. İyi şanslar!";
            }
        }

        /// <summary>
        /// Returns the all-events-unlocked message. ReputationExplained_FooterAll gives a shorter
        /// version of the same news from a separate literal.
        /// </summary>
        public string CareerLevelController_YouDidIt {
            get {
                return "Başardın! Tüm etkinliklerin kilidini açtın. İyi iş çıkardın!";
            }
        }

        /// <summary>
        /// The lower-case n in {0:n0} is equivalent to N0, because .NET standard numeric format
        /// specifiers ignore case. Formatting 1500.7 rounds to no decimals and gives "1.501R" under
        /// tr-TR or "1,501R" under the invariant culture, with R as plain text.
        /// </summary>
        public string CareerLevelController_YoureSoClose {
            get {
                return "Çok yaklaştın! Sonraki etkinlik kilidine {0:n0}R.";
            }
        }

        /// <summary>
        /// Uses the same {0:n0} number and literal R as CareerLevelController_YoureSoClose and adds
        /// an encouragement instead of the "so close" opening. Any caller choosing between the two
        /// must pass the same kind of numeric argument to each.
        /// </summary>
        public string CareerLevelController_YourNextEventUnlocks {
            get {
                return "Sonraki etkinlik kilidine {0:n0}R. Böyle devam et!";
            }
        }

        /// <summary>
        /// Most CareerProgress_ labels end in a colon so a value can follow.
        /// CareerProgress_CareerProgress, _Faults and _Perfect have no colon. None takes a
        /// placeholder.
        /// </summary>
        public string CareerProgress_AchievementBonus {
            get {
                return "Başarı Bonusu:";
            }
        }

        public string CareerProgress_BackToBackBonus {
            get {
                return "Peş Peşe Bonusu:";
            }
        }

        public string CareerProgress_BallsHitBonus {
            get {
                return "Vurulan Top Bonusu:";
            }
        }

        public string CareerProgress_CareerProgress {
            get {
                return "kariyer ilerlemesi";
            }
        }

        public string CareerProgress_EventFinish {
            get {
                return "Etkinlik Sonucu:";
            }
        }

        /// <summary>
        /// Has no colon, unlike TimesUp_Faults, which returns the same word capitalised with a
        /// colon, and TimedEventsCommon_Faults, which is lower-case.
        /// </summary>
        public string CareerProgress_Faults {
            get {
                return "Hatalar";
            }
        }

        public string CareerProgress_LongestRallyBonus {
            get {
                return "En Uzun Ralli Bnsu:";
            }
        }

        public string CareerProgress_NoFaultBonus {
            get {
                return "Hatasızlık Bonusu:";
            }
        }

        public string CareerProgress_Perfect {
            get {
                return "Mükemmel!";
            }
        }

        /// <summary>
        /// The word Reputation is kept in its English form inside the Turkish literal, as it is in
        /// CareerProgress_TotalReputation, CareerQuitLegacyDialog_Body and the ReputationExplained_
        /// texts.
        /// </summary>
        public string CareerProgress_ReputationEarned {
            get {
                return "Edinilen Reputation:";
            }
        }

        public string CareerProgress_ReturnsBonus {
            get {
                return "Karşılama Bonusu:";
            }
        }

        public string CareerProgress_TotalReputation {
            get {
                return "Toplam Reputation:";
            }
        }

        /// <summary>
        /// Extends the first clause of ArcadeQuitLegacyDialog_Body with a second consequence.
        /// Neither text has a placeholder.
        /// </summary>
        public string CareerQuitLegacyDialog_Body {
            get {
                return "Şimdi çıkarsan, bu etkinlikteki ilerlemeni kaybedeceksin ve hiç Reputation kazanamayacaksın.";
            }
        }

        /// <summary>
        /// A fixed sentence that stresses that only the current match restarts, not the whole
        /// tournament. It has no placeholder.
        /// </summary>
        public string CareerTournamentRestartLegacyDialog_Body {
            get {
                return "Turnuvaya değil, bu maça yeniden başlayacaksın.";
            }
        }

        /// <summary>
        /// Common_ entries are short shared words. Most are lower-case, while the place names such
        /// as Common_SecondPlace start with a capital letter.
        /// </summary>
        public string Common_Back {
            get {
                return "geri";
            }
        }

        public string Common_Cancel {
            get {
                return "iptal";
            }
        }

        public string Common_Demo {
            get {
                return "demo";
            }
        }

        public string Common_Feedback {
            get {
                return "geri bildirim";
            }
        }

        /// <summary>
        /// Returns the digit as a string, not a number. Code that needs the value must parse it,
        /// for example int.Parse("5") gives 5. The word form is in Common_FifthPlace.
        /// </summary>
        public string Common_Fifth {
            get {
                return "5";
            }
        }

        public string Common_FifthPlace {
            get {
                return "Beşincilik";
            }
        }

        public string Common_Finalist {
            get {
                return "Finalist";
            }
        }

        /// <summary>
        /// Common_First to Common_Sixth return the digits "1" to "6" in that order. There is no
        /// Common_FirstPlace; the first-place word is _1st_Place.
        /// </summary>
        public string Common_First {
            get {
                return "1";
            }
        }

        /// <summary>
        /// The member name is used exactly as it is spelled in IText, and it returns the word for
        /// fourth place.
        /// </summary>
        public string Common_ForthPlace {
            get {
                return "Dördüncülük";
            }
        }

        public string Common_Forum {
            get {
                return "forum";
            }
        }

        public string Common_Fourth {
            get {
                return "4";
            }
        }

        public string Common_Loading {
            get {
                return "yükleniyor...";
            }
        }

        public string Common_Ok {
            get {
                return "tamam";
            }
        }

        public string Common_QuarterFinalist {
            get {
                return "Çeyrek finalist";
            }
        }

        /// <summary>
        /// Returns the same two words as _continue from its own literal.
        /// </summary>
        public string Common_Resume {
            get {
                return "devam et";
            }
        }

        public string Common_Second {
            get {
                return "2";
            }
        }

        public string Common_SecondPlace {
            get {
                return "İkincilik";
            }
        }

        /// <summary>
        /// The same text appears in escaped quotes inside
        /// CareerEventInGame_HitSelectToSetAPersonalBest. Both literals must be changed together if
        /// the button word changes.
        /// </summary>
        public string Common_Select {
            get {
                return "seç";
            }
        }

        public string Common_SemiFinalist {
            get {
                return "Yarı finalist";
            }
        }

        public string Common_Sixth {
            get {
                return "6";
            }
        }

        public string Common_SixthPlace {
            get {
                return "Altıncılık";
            }
        }

        public string Common_Third {
            get {
                return "3";
            }
        }

        public string Common_ThirdPlace {
            get {
                return "Üçüncülük";
            }
        }

        /// <summary>
        /// Returns the short verb "try". TimesUp_Retry and Tutorial_TryAgain use longer phrases
        /// from their own literals.
        /// </summary>
        public string Common_Try {
            get {
                return "dene";
            }
        }

        public string Common_UpdateNow {
            get {
                return "şimdi güncelle";
            }
        }

        public string Common_Waiting {
            get {
                return "bekleniyor";
            }
        }

        /// <summary>
        /// Returns a colon-ended label, like skill_CN, speed_CN, stamina_CN and armed_with. None
        /// takes a placeholder.
        /// </summary>
        public string control_CN {
            get {
                return "kontrol:";
            }
        }

        /// <summary>
        /// The ControlsSheet_ entries come in title and body pairs for grip, offset, opacity and
        /// touch, plus option words for grip and touch. The titles come back upper-case and the
        /// bodies are full sentences.
        /// </summary>
        public string ControlsSheet_GripBody {
            get {
                return "Raketi nasıl tutmak istersin?";
            }
        }

        public string ControlsSheet_GripPenhold {
            get {
                return "klasik";
            }
        }

        public string ControlsSheet_GripTitle {
            get {
                return "KAVRAMA";
            }
        }

        /// <summary>
        /// Returns an English word unchanged inside the Turkish table. ControlsSheet_GripPenhold
        /// returns a Turkish word for its option instead.
        /// </summary>
        public string ControlsSheet_GripWestern {
            get {
                return "western";
            }
        }

        public string ControlsSheet_OffsetBody {
            get {
                return "Raketin parmağın altında durduğu yer.";
            }
        }

        public string ControlsSheet_OffsetTitle {
            get {
                return "KONUM";
            }
        }

        public string ControlsSheet_OpacityBody {
            get {
                return "Raketinin görünürlüğü.";
            }
        }

        public string ControlsSheet_OpacityTitle {
            get {
                return "OPAKLIK";
            }
        }

        public string ControlsSheet_Ticker {
            get {
                return "Raket kontrollerini ayarla.";
            }
        }

        public string ControlsSheet_Title {
            get {
                return "kontroller";
            }
        }

        /// <summary>
        /// The touch options are ControlsSheet_TouchAbsolute and ControlsSheet_TouchRelative. Both
        /// come back as single lower-case words that fit under the DOKUNMA title.
        /// </summary>
        public string ControlsSheet_TouchAbsolute {
            get {
                return "mutlak";
            }
        }

        public string ControlsSheet_TouchBody {
            get {
                return "Raketin parmağını nasıl takip ettiği.";
            }
        }

        public string ControlsSheet_TouchRelative {
            get {
                return "yakın";
            }
        }

        public string ControlsSheet_TouchTitle {
            get {
                return "DOKUNMA";
            }
        }

        /// <summary>
        /// The Country_ properties are ordered by English member name, but their Turkish values
        /// sort differently. An ordinal sort by returned text puts Country_UnitedStates ("ABD")
        /// before Country_Germany ("Almanya").
        /// </summary>
        public string Country_Argentina {
            get {
                return "Arjantin";
            }
        }

        public string Country_Australia {
            get {
                return "Avustralya";
            }
        }

        public string Country_Austria {
            get {
                return "Avusturya";
            }
        }

        public string Country_Azerbaijan {
            get {
                return "Azerbaycan";
            }
        }

        public string Country_Belarus {
            get {
                return "Beyaz Rusya";
            }
        }

        public string Country_Belgium {
            get {
                return "Belçika";
            }
        }

        public string Country_Brazil {
            get {
                return "Brezilya";
            }
        }

        public string Country_Bulgaria {
            get {
                return "Bulgaristan";
            }
        }

        public string Country_Canada {
            get {
                return "Kanada";
            }
        }

        /// <summary>
        /// Starts with Ş (U+015E), so an ordinal sort puts this name after every name that starts
        /// with a plain Latin letter. A tr-TR culture sort places it right after the S names.
        /// </summary>
        public string Country_Chile {
            get {
                return "Şili";
            }
        }

        /// <summary>
        /// Starts with Ç (U+00C7). An ordinal comparison puts "Çin" after "Yunanistan", while a
        /// tr-TR comparison puts it between the C and D names.
        /// </summary>
        public string Country_China {
            get {
                return "Çin";
            }
        }

        public string Country_Colombia {
            get {
                return "Kolombiya";
            }
        }

        public string Country_CostaRica {
            get {
                return "Kosta Rika";
            }
        }

        public string Country_Croatia {
            get {
                return "Hırvatistan";
            }
        }

        public string Country_Cyprus {
            get {
                return "Kıbrıs";
            }
        }

        public string Country_CzechRepublic {
            get {
                return "Çek Cumhuriyeti";
            }
        }

        public string Country_Denmark {
            get {
                return "Danimarka";
            }
        }

        public string Country_Ecuador {
            get {
                return "Ekvator";
            }
        }

        public string Country_Egypt {
            get {
                return "Mısır";
            }
        }

        /// <summary>
        /// Country_England, Country_Scotland, Country_Wales and Country_UnitedKingdom are separate
        /// entries with separate names, so none of them is derived from another.
        /// </summary>
        public string Country_England {
            get {
                return "İngiltere";
            }
        }

        public string Country_Estonia {
            get {
                return "Estonya";
            }
        }

        public string Country_Finland {
            get {
                return "Finlandiya";
            }
        }

        public string Country_France {
            get {
                return "Fransa";
            }
        }

        public string Country_Germany {
            get {
                return "Almanya";
            }
        }

        public string Country_Greece {
            get {
                return "Yunanistan";
            }
        }

        public string Country_HongKong {
            get {
                return "Hong Kong";
            }
        }

        public string Country_Hungary {
            get {
                return "Macaristan";
            }
        }

        public string Country_Iceland {
            get {
                return "İzlanda";
            }
        }

        public string Country_India {
            get {
                return "Hindistan";
            }
        }

        public string Country_Indonesia {
            get {
                return "Endonezya";
            }
        }

        public string Country_Ireland {
            get {
                return "İrlanda";
            }
        }

        public string Country_Israel {
            get {
                return "İsrail";
            }
        }

        public string Country_Italy {
            get {
                return "İtalya";
            }
        }

        public string Country_Japan {
            get {
                return "Japonya";
            }
        }

        public string Country_Kazakhstan {
            get {
                return "Kazakistan";
            }
        }

        public string Country_Kuwait {
            get {
                return "Kuveyt";
            }
        }

        public string Country_Latvia {
            get {
                return "Letonya";
            }
        }

        public string Country_Lebanon {
            get {
                return "Lübnan";
            }
        }

        public string Country_Lithuania {
            get {
                return "Litvanya";
            }
        }

        public string Country_Luxembourg {
            get {
                return "Lüksemburg";
            }
        }

        public string Country_Malaysia {
            get {
                return "Malezya";
            }
        }

        public string Country_Malta {
            get {
                return "Malta";
            }
        }

        public string Country_Mexico {
            get {
                return "Meksika";
            }
        }

        public string Country_Netherlands {
            get {
                return "Hollanda";
            }
        }

        public string Country_NewZealand {
            get {
                return "Yeni Zelanda";
            }
        }

        public string Country_Norway {
            get {
                return "Norveç";
            }
        }

        public string Country_Pakistan {
            get {
                return "Pakistan";
            }
        }

        public string Country_Paraguay {
            get {
                return "Paraguay";
            }
        }

        public string Country_Peru {
            get {
                return "Peru";
            }
        }

        public string Country_Philippines {
            get {
                return "Filipinler";
            }
        }

        /// <summary>
        /// Not every Country_ entry is a real country; Pirate, TableTennis and UnitedNationsOfMiletix
        /// are returned through the same interface as the real names.
        /// </summary>
        public string Country_Pirate {
            get {
                return "Korsan";
            }
        }

        public string Country_Poland {
            get {
                return "Polonya";
            }
        }

        public string Country_Portugal {
            get {
                return "Portekiz";
            }
        }

        public string Country_Qatar {
            get {
                return "Katar";
            }
        }

        public string Country_Romania {
            get {
                return "Romanya";
            }
        }

        public string Country_Russia {
            get {
                return "Rusya";
            }
        }

        public string Country_SaudiArabia {
            get {
                return "Suudi Arabistan";
            }
        }

        public string Country_Scotland {
            get {
                return "İskoçya";
            }
        }

        public string Country_Singapore {
            get {
                return "Singapur";
            }
        }

        public string Country_Slovakia {
            get {
                return "Slovakya";
            }
        }

        public string Country_Slovenia {
            get {
                return "Slovenya";
            }
        }

        public string Country_SouthAfrica {
            get {
                return "Güney Afrika";
            }
        }

        public string Country_SouthKorea {
            get {
                return "Güney Kore";
            }
        }

        public string Country_Spain {
            get {
                return "İspanya";
            }
        }

        public string Country_Sweden {
            get {
                return "İsveç";
            }
        }

        public string Country_Switzerland {
            get {
                return "İsviçre";
            }
        }

        /// <summary>
        /// Returns the name of the sport, the same text EventName_ and TrophyData_ strings use for
        /// the game. It has no placeholder.
        /// </summary>
        public string Country_TableTennis {
            get {
                return "Masa Tenisi";
            }
        }

        public string Country_Taiwan {
            get {
                return "Tayvan";
            }
        }

        public string Country_Thailand {
            get {
                return "Taylan";
            }
        }

        public string Country_Turkey {
            get {
                return "Türkiye";
            }
        }

        public string Country_Ukraine {
            get {
                return "Ukrayna";
            }
        }

        public string Country_UnitedArabEmirates {
            get {
                return "Birleşik Arap Emirlikleri";
            }
        }

        public string Country_UnitedKingdom {
            get {
                return "Birleşik Krallık";
            }
        }

        /// <summary>
        /// Returns a fictional union's name built around the name as it stands. Like
        /// Country_Pirate, it comes back as plain text with no marker.
        /// </summary>
        public string Country_UnitedNationsOfMiletix {
            get {
                return "Miletix Birleşik Devletleri";
            }
        }

        /// <summary>
        /// Returns the three-letter abbreviation rather than the full name, so it is much shorter
        /// than the other long names such as Country_UnitedArabEmirates.
        /// </summary>
        public string Country_UnitedStates {
            get {
                return "ABD";
            }
        }

        public string Country_Uruguay {
            get {
                return "Uruguay";
            }
        }

        public string Country_Vietnam {
            get {
                return "Vietnam";
            }
        }

        public string Country_Wales {
            get {
                return "Galler";
            }
        }

        /// <summary>
        /// Returns a fixed fallback name with no space after the period. Because it is constant,
        /// every caller that asks for it gets the same text until the player enters something else
        /// through other code.
        /// </summary>
        public string Default_Name {
            get {
                return "1.Oyuncu";
            }
        }

        /// <summary>
        /// DisconnectConfirm_Title asks the question in short form and DisconnectConfirm_Body
        /// repeats it as a full sentence. Neither takes a placeholder.
        /// </summary>
        public string DisconnectConfirm_Body {
            get {
                return "Bağlantıyı kesmek ve Ana ekrana dönmek istediğinden emin misin?";
            }
        }

        public string DisconnectConfirm_Title {
            get {
                return "Bağlantı kesilsin mi?";
            }
        }

        /// <summary>
        /// The P1 splash is a short exclamation with no name. The P2 version takes the opponent's
        /// name as {0}, so only the second one needs formatting.
        /// </summary>
        public string DisqualificationSplash_P1Disqualification {
            get {
                return "Dışarı!";
            }
        }

        public string DisqualificationSplash_P2Disqualification {
            get {
                return "{0} diskalifiye edildi!";
            }
        }

        /// <summary>
        /// Needs four arguments, and the Turkish word order uses them as {3}, {1}, {2}, then {0}.
        /// Formatting with ("a","b","c","d") gives "d kullanan b (c) cihazımda … a sürümü". Passing
        /// fewer than four arguments makes string.Format throw FormatException. The "\r\n \r\n"
        /// leaves a line holding a single space.
        /// </summary>
        public string Email_Body {
            get {
                return "Merhaba,\r\n \r\nAnroid İşletim Sistemi {3} kullanan {1} ({2}) cihazımda Table Tennis Touch {0} sürümü var ve işte bunun hakkındaki düşüncelerim...\"";
            }
        }

        /// <summary>
        /// Only twelve EventDescription_ members exist: 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22
        /// and 25. EventName_ runs without gaps from 00 to 26, so numbers such as 01 or 03 have a
        /// name here but no description.
        /// </summary>
        public string EventDescription_00 {
            get {
                return "Wiff Waff topları attıkça, olabildiğince çok sayıda bölgeyi vuracaksın. Kolay!";
            }
        }

        /// <summary>
        /// The 90 seconds is fixed text, not a placeholder. EventDescription_02, _04 and _07 each
        /// repeat it, so the number must be changed in all three if the wording is to match a
        /// different duration.
        /// </summary>
        public string EventDescription_02 {
            get {
                return "90 saniye içinde olabildiğince çok sayıda kukayı devireceksin.";
            }
        }

        public string EventDescription_04 {
            get {
                return "Ralli! 90 saniye içinde olabildiğince çok sayıda karşılık ver.";
            }
        }

        public string EventDescription_07 {
            get {
                return "90 saniye içinde, olabildiğince çok sayıda topu eve sok.";
            }
        }

        public string EventDescription_09 {
            get {
                return "Vasat bir rakibin karşısında ralli. Yeterince zaman var mı?";
            }
        }

        public string EventDescription_11 {
            get {
                return "Ufak masalarda ralli! O altın madalyayı elinde tutabilecek misin?";
            }
        }

        public string EventDescription_13 {
            get {
                return "Katlanmış bir masada hedefleri vurarak ustalıkla top kontrolü.";
            }
        }

        /// <summary>
        /// \'11\' produces an apostrophe-joined Turkish suffix after the number 11. The whole value
        /// is literal, with no placeholder.
        /// </summary>
        public string EventDescription_16 {
            get {
                return "Wiff Waff, daha zor bir kuka oyununda 11\'i buldu.";
            }
        }

        public string EventDescription_18 {
            get {
                return "Hedefler daha küçük ve toplar daha hızlı olacak.";
            }
        }

        public string EventDescription_20 {
            get {
                return "Vasat spinleri olan bir rakibin karşısında ufak masalarda ralli.";
            }
        }

        public string EventDescription_22 {
            get {
                return "Yarım Masa daha da zorlaştı, halkalar etrafa asılı olmayacak!";
            }
        }

        /// <summary>
        /// Has no time figure, unlike EventDescription_07, which names its 90 seconds.
        /// </summary>
        public string EventDescription_25 {
            get {
                return "Gereken zamanı geri kazanmak için evlerin içine sok.";
            }
        }

        /// <summary>
        /// Most EventDetails_ entries are capitalised labels ending in a colon.
        /// EventDetails_MiniGame, _Throwdown, _Tournament and _Training are lower-case words with
        /// no colon.
        /// </summary>
        public string EventDetails_ArenaTitle {
            get {
                return "Arena:";
            }
        }

        public string EventDetails_Challenge {
            get {
                return "Zorlu Görev:";
            }
        }

        public string EventDetails_Challenger {
            get {
                return "Meydan Okuyan:";
            }
        }

        public string EventDetails_EventType {
            get {
                return "Etkinlik Tipi:";
            }
        }

        public string EventDetails_GameStyle {
            get {
                return "Oyun Tarzı:";
            }
        }

        public string EventDetails_MiniGame {
            get {
                return "mini oyun";
            }
        }

        public string EventDetails_SessionCoach {
            get {
                return "Oturum Koçu:";
            }
        }

        public string EventDetails_SessionDetails {
            get {
                return "Oturum Detayları:";
            }
        }

        public string EventDetails_SpecialGuest {
            get {
                return "Özel Misafir:";
            }
        }

        /// <summary>
        /// TrophyData_TrophyData_010 and _018 refer to the same event type with a capitalised and a
        /// lower-case spelling from their own literals.
        /// </summary>
        public string EventDetails_Throwdown {
            get {
                return "hodri meydan";
            }
        }

        public string EventDetails_TopPrize {
            get {
                return "Büyük Ödül:";
            }
        }

        public string EventDetails_Tournament {
            get {
                return "turnuva";
            }
        }

        public string EventDetails_Training {
            get {
                return "idman";
            }
        }

        /// <summary>
        /// EventName_00 to EventName_26 give 27 names. Several names come back with a " II" suffix
        /// at a later number: 02 and 16, 00 and 18, 11 and 20, 13 and 22, 07 and 25, 04 and 09.
        /// </summary>
        public string EventName_00 {
            get {
                return "İsabet Bölgeleri";
            }
        }

        public string EventName_01 {
            get {
                return "Rubber Vision Açık";
            }
        }

        public string EventName_02 {
            get {
                return "Kukalar";
            }
        }

        public string EventName_03 {
            get {
                return "Chaudhary Zorluğu";
            }
        }

        public string EventName_04 {
            get {
                return "En Fazla Karşılama";
            }
        }

        public string EventName_05 {
            get {
                return "Vasquez Üstünlüğü";
            }
        }

        public string EventName_06 {
            get {
                return "Completely Batty Ligi";
            }
        }

        public string EventName_07 {
            get {
                return "Küçük Ev";
            }
        }

        public string EventName_08 {
            get {
                return "Kulüp Şampiyonaları";
            }
        }

        public string EventName_09 {
            get {
                return "En Fazla Karşılama II";
            }
        }

        public string EventName_10 {
            get {
                return "Spin Doctors Uydu Etkinliği";
            }
        }

        public string EventName_11 {
            get {
                return "Kareler";
            }
        }

        public string EventName_12 {
            get {
                return "Halvorsen\'in Gizli Yeri";
            }
        }

        public string EventName_13 {
            get {
                return "Yarım Masa";
            }
        }

        public string EventName_14 {
            get {
                return "Bengtsson\'un Yaygarası";
            }
        }

        public string EventName_15 {
            get {
                return "Short Back And Sides Ligi";
            }
        }

        public string EventName_16 {
            get {
                return "Kukalar II";
            }
        }

        public string EventName_17 {
            get {
                return "Ulusal Değerlendirme";
            }
        }

        public string EventName_18 {
            get {
                return "İsabet Bölgeleri II";
            }
        }

        public string EventName_19 {
            get {
                return "Slick Dangerous Davetli Turnuvası";
            }
        }

        public string EventName_20 {
            get {
                return "Kareler II";
            }
        }

        public string EventName_21 {
            get {
                return "Ferreira Yükselişi";
            }
        }

        public string EventName_22 {
            get {
                return "Yarım Masa II";
            }
        }

        public string EventName_23 {
            get {
                return "Schulz ile Baş Başa";
            }
        }

        public string EventName_24 {
            get {
                return "High Hits Hyper Ligi";
            }
        }

        public string EventName_25 {
            get {
                return "Küçük Ev II";
            }
        }

        public string EventName_26 {
            get {
                return "Dünya Şampiyonaları";
            }
        }

        /// <summary>
        /// The six *1Title members return the first-round names with an explicit " I".
        /// EventName_00, _02, _04, _07, _11 and _13 return the same base names without it, so there
        /// are two spellings of each first-round title.
        /// </summary>
        public string EventName_AccuracyZones1Title {
            get {
                return "İsabet Bölgeleri I";
            }
        }

        public string EventName_HalfTable1Title {
            get {
                return "Yarım Masa I";
            }
        }

        public string EventName_LittleHouses1Title {
            get {
                return "Küçük Ev I";
            }
        }

        public string EventName_MostReturns1Title {
            get {
                return "En Fazla Karşılama I";
            }
        }

        public string EventName_Skittles1Title {
            get {
                return "Kukalar I";
            }
        }

        public string EventName_Squares1Title {
            get {
                return "Kareler I";
            }
        }

        /// <summary>
        /// Takes two arguments with a \r\n between them. Formatting with (11, "3'ün en iyisi")
        /// gives "11'e ilk varan," on the first line and the set description on the second. The 'e
        /// suffix is fixed and fits both target scores used by the First_to_ strings, 5 and 11.
        /// </summary>
        public string EventSheet_InAFirstToMatch {
            get {
                return "{0}\'e ilk varan,\r\n{1}";
            }
        }

        public string EventSheet_Next {
            get {
                return "ileri";
            }
        }

        /// <summary>
        /// Takes two names. Formatting with ("A", "B") gives "A ve B. İyi şanslar!", with the
        /// period after the second name being part of the literal.
        /// </summary>
        public string EventSheet_P1VsP2GoodLuck {
            get {
                return "{0} ve {1}. İyi şanslar!";
            }
        }

        public string EventSheet_Title {
            get {
                return "etkinlik";
            }
        }

        /// <summary>
        /// The guest text puts the host's name as {0} in the middle of the sentence. The host text
        /// below starts with {0} and a comma. Both need one argument.
        /// </summary>
        public string EventTypeSelect_FooterGuest {
            get {
                return "Oyun tipini seçmesi için {0} bekleniyor";
            }
        }

        public string EventTypeSelect_FooterHost {
            get {
                return "{0}, ev sahibi sensin! Şimdi oyun tipini seç...";
            }
        }

        /// <summary>
        /// Returns a lower-case exclamation. The _EM suffix is part of the name only, and no
        /// formatting is involved.
        /// </summary>
        public string fault_EM {
            get {
                return "hata!";
            }
        }

        public string final {
            get {
                return "final";
            }
        }

        /// <summary>
        /// The five First_to_ strings write their scores as fixed text with escaped apostrophes: 11
        /// with best of 3, best of 5 or a single set, and 5 with best of 3 or a single set. There
        /// is no 5-point best-of-5 entry.
        /// </summary>
        public string First_to_11_Best_of_3 {
            get {
                return "11\'e ilk varan, 3\'ün en iyisi";
            }
        }

        public string First_to_11_Best_of_5 {
            get {
                return "11\'e ilk varan, 5\'in en iyisi";
            }
        }

        public string First_to_11_Single_Set {
            get {
                return "11\'e ilk varan, Tek Set";
            }
        }

        public string First_to_5_Best_of_3 {
            get {
                return "5\'e ilk varan, 3\'ün en iyisi";
            }
        }

        public string First_to_5_Single_Set {
            get {
                return "5\'e ilk varan, Tek Set";
            }
        }

        /// <summary>
        /// ForfeitConfirm_Title asks the question and ForfeitConfirm_Body gives the consequence.
        /// Neither takes a placeholder.
        /// </summary>
        public string ForfeitConfirm_Body {
            get {
                return "Şimdi çıkış yaparsan, İyi Spor Prestiji bonusunu almayacaksın.";
            }
        }

        public string ForfeitConfirm_Title {
            get {
                return "Maçtan çekilecek misin?";
            }
        }

        /// <summary>
        /// Takes the forfeiting player's name. Formatting with Default_Name's text gives "1.Oyuncu
        /// maçtan çekiliyor!".
        /// </summary>
        public string ForfeitSplash_Text {
            get {
                return "{0} maçtan çekiliyor!";
            }
        }

        public string Game_Service_Play {
            get {
                return "Play Oyunlar";
            }
        }

        /// <summary>
        /// The GameResults_BestOf strings include their own parentheses, so a caller should not add
        /// another pair. BestOfOne, BestOfThree and BestOfFive are separate literals.
        /// </summary>
        public string GameResults_BestOfFive {
            get {
                return "(Beşin en iyisi)";
            }
        }

        public string GameResults_BestOfOne {
            get {
                return "(Birin en iyisi)";
            }
        }

        public string GameResults_BestOfThree {
            get {
                return "(Üçün en iyisi)";
            }
        }

        /// <summary>
        /// Formatting with 2 gives "Oyun 2!". The number is written with its default ToString,
        /// because no format specifier follows the index.
        /// </summary>
        public string GameResults_Title {
            get {
                return "Oyun {0}!";
            }
        }

        /// <summary>
        /// The GameService_ strings name a particular service directly in the literal. The Lobby_
        /// and ModeSelect_ strings use the {{GameService}} token instead, so these texts stay the
        /// same whichever service the token would name.
        /// </summary>
        public string GameService_AreYouSignedInToGameCenter {
            get {
                return "Game Center\'a giriş yaptın mı?";
            }
        }

        public string GameService_SignIn {
            get {
                return "Giriş Yap";
            }
        }

        public string GameService_UpgradeRequired {
            get {
                return "Yükseltme Gerekiyor";
            }
        }

        /// <summary>
        /// The \r\n pairs and a line holding two spaces split the text into four lines, with the
        /// question last. It has no placeholder.
        /// </summary>
        public string GameService_YouNeedToUpgradeYourGooglePlay {
            get {
                return "Google Play Services uygulamasını\r\nyükseltmen gerekiyor.\r\n  \r\nŞimdi yükseltilsin mi?";
            }
        }

        public string GameService_YoureNotSignedIn {
            get {
                return "Game Center\'a giriş yapmadın. Giriş yaptıktan sonra geri gel!";
            }
        }

        public string GameServiceMenuView_Achievements {
            get {
                return "başarılar";
            }
        }

        public string GameServiceMenuView_Goodbye {
            get {
                return "hoşça kal!";
            }
        }

        public string GameServiceMenuView_Leaderboards {
            get {
                return "liderlik tabloları";
            }
        }

        /// <summary>
        /// Takes the signed-in name. Formatting with Default_Name's text gives "Hoş geldin,
        /// 1.Oyuncu".
        /// </summary>
        public string GameServiceMenuView_WelcomePlayer {
            get {
                return "Hoş geldin, {0}";
            }
        }

        public string get_ready_EM {
            get {
                return "hazırlan!";
            }
        }

        public string GlassTable_ExtraTime {
            get {
                return "uzatma";
            }
        }

        /// <summary>
        /// Returns the same text as TournamentType_GroupBasedKnockout from a separate literal.
        /// </summary>
        public string Group_Based_Knockout {
            get {
                return "Grup Esaslı Nakavt";
            }
        }

        public string group_stage {
            get {
                return "grup kademesi";
            }
        }

        /// <summary>
        /// The three GroupBasedKnockoutEvent_GroupStageExit entries write their positions out of
        /// four as fixed text: 2nd, 3rd and 4th. Each Turkish ordinal suffix is written out after
        /// an escaped apostrophe, and there is no 1-of-4 entry.
        /// </summary>
        public string GroupBasedKnockoutEvent_ChampionshipPoint {
            get {
                return "şampiyonluk puanı";
            }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit2Of4 {
            get {
                return "Grup aşaması çıkışı (4\'ün 2\'incisi)";
            }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit3Of4 {
            get {
                return "Grup aşaması çıkışı (4\'ün 3\'üncüsü)";
            }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit4Of4 {
            get {
                return "Grup aşaması çıkışı (4\'ün 4\'üncüsü)";
            }
        }

        public string High_Score {
            get {
                return "Yüksek Skor";
            }
        }

        /// <summary>
        /// Every HowToPlay_*Description2 value is wrapped in escaped double quotes, so the returned
        /// text starts and ends with a quote character. Each of the six event types has a 1 and a 2
        /// version, and no other description members exist here.
        /// </summary>
        public string HowToPlay_AccuracyZones1Description2 {
            get {
                return "\"Tüm bölgeleri vurmak için atışlarını çeşitlendir.\"";
            }
        }

        public string HowToPlay_AccuracyZones2Description2 {
            get {
                return "\"Başarının anahtarı istikrardır!\"";
            }
        }

        public string HowToPlay_HalfTable1Description2 {
            get {
                return "\"Yüksek skor elde etmek için çarpanlara odaklan.\"";
            }
        }

        public string HowToPlay_HalfTable2Description2 {
            get {
                return "\"Evet, zor! En değerli hedefler yerine, çarpanların peşine düş.\"";
            }
        }

        /// <summary>
        /// The only HowToPlay_ entry that is not quoted. It returns the lower-case heading with a
        /// question mark.
        /// </summary>
        public string HowToPlay_HowToPlay {
            get {
                return "nasıl oynanır?";
            }
        }

        public string HowToPlay_LittleHouses1Description2 {
            get {
                return "\"Topu falsoyla atmalısın, İleri Düzey Servisi hatırla!\"";
            }
        }

        public string HowToPlay_LittleHouses2Description2 {
            get {
                return "\"Zaman çok önemli, bu nedenle hızlı olmalısın!\"";
            }
        }

        public string HowToPlay_MostReturns1Description2 {
            get {
                return "\"Dayanıklılık ve konsantrasyon bu işin anahtarları.\"";
            }
        }

        public string HowToPlay_MostReturns2Description2 {
            get {
                return "\"Topun onu geçmesini sağlayarak süre bonusları kazan. \"Ama çok fazla değil!\"";
            }
        }

        public string HowToPlay_Skittles1Description2 {
            get {
                return "\"Toptan kukaya doğru düz çizgiler çek.\"";
            }
        }

        public string HowToPlay_Skittles2Description2 {
            get {
                return "\"Uzun ve hızlı vuruşlar topa daha fazla güç verir.\"";
            }
        }

        public string HowToPlay_Squares1Description2 {
            get {
                return "\"Rahatla, nefes al ve konsantre ol.\"";
            }
        }

        public string HowToPlay_Squares2Description2 {
            get {
                return "\"Bu imkansız görünüyor. Ama değil. Şu çarpanı biriktir!\"";
            }
        }

        /// <summary>
        /// Among all InGameNotifications_ strings, only _BadServe01 and _Good05 take a placeholder.
        /// The others can be shown without formatting, and numbered families such as Good01–Good14
        /// or Fantastic01–Fantastic07 offer alternatives for the same situation.
        /// </summary>
        public string InGameNotifications_Ace01 {
            get {
                return "karşılanmayan atış!";
            }
        }

        /// <summary>
        /// Takes a name as {0} in front of a comma. Formatting with Default_Name's text gives
        /// "1.Oyuncu, odaklan!". BadServe03 returns the same instruction without a name.
        /// </summary>
        public string InGameNotifications_BadServe01 {
            get {
                return "{0}, odaklan!";
            }
        }

        public string InGameNotifications_BadServe02 {
            get {
                return "sıradan bir servis";
            }
        }

        public string InGameNotifications_BadServe03 {
            get {
                return "odaklan";
            }
        }

        public string InGameNotifications_BadServe04 {
            get {
                return "bu senin her zamanki servisin değil";
            }
        }

        public string InGameNotifications_CpuAttackedBasicServe01 {
            get {
                return "daha büyük bir servise ihtiyacın olacak!";
            }
        }

        public string InGameNotifications_CpuAttackedBasicServe02 {
            get {
                return "ileri düzey servisini hatırla!";
            }
        }

        /// <summary>
        /// Fantastic01 to Fantastic07 are seven single-phrase exclamations with no placeholders.
        /// Each ends in an exclamation mark inside the literal.
        /// </summary>
        public string InGameNotifications_Fantastic01 {
            get {
                return "harika!";
            }
        }

        public string InGameNotifications_Fantastic02 {
            get {
                return "fevkalade!";
            }
        }

        public string InGameNotifications_Fantastic03 {
            get {
                return "birinci sınıf!";
            }
        }

        public string InGameNotifications_Fantastic04 {
            get {
                return "kusursuz!";
            }
        }

        public string InGameNotifications_Fantastic05 {
            get {
                return "dört dörtlük!";
            }
        }

        public string InGameNotifications_Fantastic06 {
            get {
                return "olağanüstü!";
            }
        }

        public string InGameNotifications_Fantastic07 {
            get {
                return "üst düzey!";
            }
        }

        public string InGameNotifications_Good01 {
            get {
                return "işte bu!";
            }
        }

        public string InGameNotifications_Good02 {
            get {
                return "raketçi!";
            }
        }

        public string InGameNotifications_Good03 {
            get {
                return "kovboy!";
            }
        }

        public string InGameNotifications_Good04 {
            get {
                return "süper!";
            }
        }

        /// <summary>
        /// The only Good notification with a placeholder. Formatting with a name gives "klasik
        /// 1.Oyuncu!", and code that formats every Good string with a name leaves the other
        /// thirteen unchanged.
        /// </summary>
        public string InGameNotifications_Good05 {
            get {
                return "klasik {0}!";
            }
        }

        public string InGameNotifications_Good06 {
            get {
                return "tüm toplar senin!";
            }
        }

        public string InGameNotifications_Good07 {
            get {
                return "etkileyici!";
            }
        }

        public string InGameNotifications_Good08 {
            get {
                return "sevimli!";
            }
        }

        public string InGameNotifications_Good09 {
            get {
                return "enfes!";
            }
        }

        public string InGameNotifications_Good10 {
            get {
                return "usta bir vuruş!";
            }
        }

        public string InGameNotifications_Good11 {
            get {
                return "iyi iş!";
            }
        }

        public string InGameNotifications_Good12 {
            get {
                return "vurucu!";
            }
        }

        public string InGameNotifications_Good13 {
            get {
                return "büyüleyici oyun!";
            }
        }

        public string InGameNotifications_Good14 {
            get {
                return "harikulade!";
            }
        }

        /// <summary>
        /// Great02 has no closing exclamation mark, while Great01 and Great03 do. The punctuation
        /// is part of each literal.
        /// </summary>
        public string InGameNotifications_Great01 {
            get {
                return "şık hareket!";
            }
        }

        public string InGameNotifications_Great02 {
            get {
                return "akışkan pinpon";
            }
        }

        public string InGameNotifications_Great03 {
            get {
                return "insanların arasında bir tanrı!";
            }
        }

        public string InGameNotifications_Long01 {
            get {
                return "uzun!";
            }
        }

        /// <summary>
        /// LostLongRally01 to LostLongRally05 are five alternatives, all without placeholders.
        /// </summary>
        public string InGameNotifications_LostLongRally01 {
            get {
                return "bunca şeyden sonra!";
            }
        }

        public string InGameNotifications_LostLongRally02 {
            get {
                return "çaban takdire değer!";
            }
        }

        public string InGameNotifications_LostLongRally03 {
            get {
                return "çüç ondan yana";
            }
        }

        public string InGameNotifications_LostLongRally04 {
            get {
                return "talihsizlik!";
            }
        }

        public string InGameNotifications_LostLongRally05 {
            get {
                return "şanssızlık!";
            }
        }

        /// <summary>
        /// The LostOnEdge and LostOnNet families each have three short alternatives with no
        /// placeholders.
        /// </summary>
        public string InGameNotifications_LostOnEdge01 {
            get {
                return "eşikten dönen şans!";
            }
        }

        public string InGameNotifications_LostOnEdge02 {
            get {
                return "neredeyse!";
            }
        }

        public string InGameNotifications_LostOnEdge03 {
            get {
                return "tam eşiğinde!";
            }
        }

        public string InGameNotifications_LostOnNet01 {
            get {
                return "filenin kusuruna bakma!";
            }
        }

        public string InGameNotifications_LostOnNet02 {
            get {
                return "file topu!";
            }
        }

        public string InGameNotifications_LostOnNet03 {
            get {
                return "file!";
            }
        }

        public string InGameNotifications_LostPoint01 {
            get {
                return "kötü şans!";
            }
        }

        public string InGameNotifications_MissedServe01 {
            get {
                return "tüh!";
            }
        }

        public string InGameNotifications_MissedServe02 {
            get {
                return "olamaz!";
            }
        }

        public string InGameNotifications_Placement01 {
            get {
                return "harika vuruş!";
            }
        }

        public string InGameNotifications_SideSpin01 {
            get {
                return "güzel yan spin!";
            }
        }

        public string InGameNotifications_SideSpin02 {
            get {
                return "hoş bilek hareketi!";
            }
        }

        public string InGameNotifications_SmashGood01 {
            get {
                return "muhteşem darbe!";
            }
        }

        public string InGameNotifications_SmashGood02 {
            get {
                return "darbe!";
            }
        }

        public string InGameNotifications_SmashGreat01 {
            get {
                return "vay canına!";
            }
        }

        public string InGameNotifications_SmashGreat02 {
            get {
                return "gerçek güç!";
            }
        }

        public string InGameNotifications_SmashGreat03 {
            get {
                return "özel bir yetenek!";
            }
        }

        public string InGameNotifications_Stamina01 {
            get {
                return "muhteşem ralli!";
            }
        }

        public string InGameNotifications_Stamina02 {
            get {
                return "inanılmaz dayanıklılık!";
            }
        }

        public string InGameNotifications_Stamina03 {
            get {
                return "maraton ralli!";
            }
        }

        /// <summary>
        /// Both Volley texts say the ball must bounce first. QuickTips_6 gives the same rule as a
        /// full tip from its own literal.
        /// </summary>
        public string InGameNotifications_Volley01 {
            get {
                return "bırak top zıplasın!";
            }
        }

        public string InGameNotifications_Volley02 {
            get {
                return "önce top zıplamalı!";
            }
        }

        /// <summary>
        /// Returns an English phrase unchanged. PlayerCards_AllGoldLevelBody returns the same text
        /// from a separate literal.
        /// </summary>
        public string King_Pong {
            get {
                return "King Pong";
            }
        }

        public string Knockout {
            get {
                return "Nakavt";
            }
        }

        /// <summary>
        /// The round-exit texts write their round numbers as digits followed by a period inside the
        /// literal, so no argument is needed.
        /// </summary>
        public string KnockoutEvent_FirstRoundExit {
            get {
                return "1. turda dışarıda";
            }
        }

        public string KnockoutEvent_SecondRoundExit {
            get {
                return "2. turda dışarıda";
            }
        }

        public string KnockoutEvent_TournamentPoint {
            get {
                return "turnuva sayısı";
            }
        }

        /// <summary>
        /// KnockoutHorizontal_Quarters and KnockoutVertical_Quarters differ only by the closing
        /// period. Both take the tournament name as {0}. Formatting with EventName_08's text puts
        /// it before "için".
        /// </summary>
        public string KnockoutHorizontal_Quarters {
            get {
                return "{0} için çeyrek finaller.";
            }
        }

        public string KnockoutHorizontal_Round2 {
            get {
                return "{0} için 2. tur.";
            }
        }

        public string KnockoutHorizontal_Start {
            get {
                return "{0} turnuvasına hoş geldin. İyi şanslar!";
            }
        }

        public string KnockoutVertical_Quarters {
            get {
                return "{0} için çeyrek finaller";
            }
        }

        /// <summary>
        /// Takes the event name as the subject of the sentence. Formatting with EventName_26's text
        /// gives "Dünya Şampiyonaları grup aşamasıyla başlar. İyi şanslar!".
        /// </summary>
        public string KnockoutVertical_Start {
            get {
                return "{0} grup aşamasıyla başlar. İyi şanslar!";
            }
        }

        public string League {
            get {
                return "Lig";
            }
        }

        /// <summary>
        /// GamesPlayed, GoalsConceded, GoalsScored, Losses and Wins each return a single lower-case
        /// letter. LeagueTable_Pts returns a full word.
        /// </summary>
        public string LeagueTable_GamesPlayed {
            get {
                return "o";
            }
        }

        public string LeagueTable_GoalsConceded {
            get {
                return "y";
            }
        }

        public string LeagueTable_GoalsScored {
            get {
                return "k";
            }
        }

        /// <summary>
        /// The literal ends with a trailing space after the period, so text joined directly after
        /// it is already separated by one space.
        /// </summary>
        public string LeagueTable_GroupStageSummaryTicker {
            get {
                return "Grup aşamasını {0}. sırada tamamladın. ";
            }
        }

        /// <summary>
        /// The sentence uses {1} before {0}. Argument 0 is the count and argument 1 is the event
        /// name, so formatting with (2, "Kulüp Şampiyonaları") gives "Kulüp Şampiyonaları için Grup
        /// aşamasında 3 maçın 2 adedini oyna." The 3 is fixed text.
        /// </summary>
        public string LeagueTable_GroupStageTicker {
            get {
                return "{1} için Grup aşamasında 3 maçın {0} adedini oyna.";
            }
        }

        public string LeagueTable_KnockoutsTicker {
            get {
                return "Nakavta!";
            }
        }

        public string LeagueTable_LeagueStandings {
            get {
                return "lig konumları";
            }
        }

        public string LeagueTable_Losses {
            get {
                return "m";
            }
        }

        public string LeagueTable_MatchesCompleted {
            get {
                return "tamamlanan maçlar";
            }
        }

        /// <summary>
        /// Needs three arguments in order. Formatting with ("A", 2, 6) gives "A, 2. olarak bitirdi
        /// (sıralamada 6 arasında)". Fewer than three makes string.Format throw.
        /// </summary>
        public string LeagueTable_MatchesFinished {
            get {
                return "{0}, {1}. olarak bitirdi (sıralamada {2} arasında)";
            }
        }

        public string LeagueTable_Pts {
            get {
                return "sayı";
            }
        }

        public string LeagueTable_StandingsSummaryCongratulationsTicker {
            get {
                return "Tebrikler";
            }
        }

        /// <summary>
        /// Formatting with ("Kulüp", 1) gives "Kulüp ligini, 1. sırada bitirdin.". The fixed suffix
        /// "ligini" is added after whatever name is passed.
        /// </summary>
        public string LeagueTable_StandingsSummaryTicker {
            get {
                return "{0} ligini, {1}. sırada bitirdin.";
            }
        }

        /// <summary>
        /// As in LeagueTable_GroupStageTicker, {1} comes first. Argument 0 is the number of games
        /// and argument 1 is the league name. The total of 5 is fixed text.
        /// </summary>
        public string LeagueTable_StandingsTicker {
            get {
                return "{1} liginde 5 oyundan {0} tanesini oyna.";
            }
        }

        public string LeagueTable_StandingsTickerLastMatch {
            get {
                return "{0} liginde son maç. İyi şanslar!";
            }
        }

        /// <summary>
        /// The two \r\n pairs make three lines: first name, the Turkish word for "versus", second
        /// name. Formatting with ("A","B") gives three separate lines.
        /// </summary>
        public string LeagueTable_VS {
            get {
                return "{0}\r\nkarşısında\r\n{1}";
            }
        }

        public string LeagueTable_Wins {
            get {
                return "g";
            }
        }

        /// <summary>
        /// The three LeagueWonAfterLosingLastMatchAnimator_ words are separate fragments: "but",
        /// "you lost", "you won the league". None takes a placeholder.
        /// </summary>
        public string LeagueWonAfterLosingLastMatchAnimator_But {
            get {
                return "ama";
            }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouLost {
            get {
                return "kaybettin";
            }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague {
            get {
                return "ligi kazandın!";
            }
        }

        /// <summary>
        /// The vertical bar is returned as part of the text. This class does not split on it, so
        /// whatever handles the two halves is outside this property.
        /// </summary>
        public string Lessons_AdvancedServe {
            get {
                return "ileri düzey|servis";
            }
        }

        public string Lessons_Serve {
            get {
                return "servis";
            }
        }

        public string Lessons_Spin {
            get {
                return "spin";
            }
        }

        public string Lessons_Title {
            get {
                return "dersler";
            }
        }

        public string Level_Unlocked {
            get {
                return "Seviye Serbest";
            }
        }

        /// <summary>
        /// Starts with "..." to continue LittleHouseLegacyDialog_Title, which ends in " ...". The
        /// "\r\n  \r\n" puts a line holding two spaces between the paragraphs.
        /// </summary>
        public string LittleHouseLegacyDialog_Body {
            get {
                return "... bir bilgisayar için bile!\r\n  \r\nBu vuruşu yapabilmek için İleri Düzey Servisini kullanman gerekiyor. İdmanlarını hatırla (ve bir profesyonel gibi servis kullanmak için ÇİFT DOKUN).";
            }
        }

        public string LittleHouseLegacyDialog_Title {
            get {
                return "Bu imkansız ...";
            }
        }

        /// <summary>
        /// Takes a name as {0} at the end of the question. Formatting with Default_Name's text
        /// gives "Oynamak ister misin 1.Oyuncu?".
        /// </summary>
        public string Lobby_AcceptRequestBody {
            get {
                return "Oynamak ister misin {0}?";
            }
        }

        public string Lobby_AcceptRequestTitle {
            get {
                return "Davet kabul edilsin mi?";
            }
        }

        /// <summary>
        /// Lobby_ dialogs come as Title and Body pairs, for example Lobby_ConnectingP2Title and
        /// Lobby_ConnectingP2Body. Each half is returned separately, so the pair is joined by
        /// whatever shows the dialog.
        /// </summary>
        public string Lobby_ConnectingP2Body {
            get {
                return "Şimdi seni bağlıyoruz.";
            }
        }

        public string Lobby_ConnectingP2Title {
            get {
                return "Bağlanılıyor...";
            }
        }

        public string Lobby_ConnectionFailBody {
            get {
                return "Şu anda seni bağlayamadık. Bağlantıları kontrol et ve tekrar dene!";
            }
        }

        public string Lobby_ConnectionFailTitle {
            get {
                return "Bağlantı hatası!";
            }
        }

        public string Lobby_Discovering {
            get {
                return "Yerel ağında bir rakip aranıyor.";
            }
        }

        public string Lobby_FailedHandshakingBody {
            get {
                return "Rakibin mantıklı konuşmuyor. Üzgünüm.";
            }
        }

        public string Lobby_FailedHandshakingTitle {
            get {
                return "El sıkışma başarısız";
            }
        }

        /// <summary>
        /// The doubled braces are the string.Format escape for a literal brace. string.Format on
        /// this text gives "... {GameService} ile ..." and consumes no argument, and without
        /// formatting the doubled braces stay in the text.
        /// </summary>
        public string Lobby_GameCenterFailBody {
            get {
                return "{{GameService}} ile ilgili bir şeyler yanlış gitti. Biraz sonra tekrar dene.";
            }
        }

        /// <summary>
        /// Uses the same {{GameService}} token as Lobby_GameCenterFailBody. With string.Format and
        /// no arguments it becomes "{GameService} hata veriyor!", so any substitution of the
        /// service name has to happen on that token.
        /// </summary>
        public string Lobby_GameCenterFailTitle {
            get {
                return "{{GameService}} hata veriyor!";
            }
        }

        public string Lobby_Inbox {
            get {
                return "Gelen Kutusu";
            }
        }

        public string Lobby_InviteExpiredBody {
            get {
                return "Davet artık geçerli değil. Üzgünüm.";
            }
        }

        public string Lobby_InviteExpiredTitle {
            get {
                return "Davetin süresi geçmiş";
            }
        }

        public string Lobby_NetworkErrorBody {
            get {
                return "İnternet bağlantını kontrol et ve ardından tekrar dene.";
            }
        }

        public string Lobby_NetworkErrorTitle {
            get {
                return "Ağ hatası!";
            }
        }

        public string Lobby_NoInternetBody {
            get {
                return "onternet\'e bağlı olduğunu ve uçak modunda olmadığını kontrol et.";
            }
        }

        public string Lobby_NoWifiBody {
            get {
                return "Yerel WiFi ağına bağlı olduğunu ve uçak modunda olmadığını kontrol et.";
            }
        }

        /// <summary>
        /// Takes the friend's name before "gibi", followed by \r\n, so the second line starts a new
        /// sentence. The game's title is fixed in the literal, with an escaped apostrophe before
        /// the suffix.
        /// </summary>
        public string Lobby_P1NeedsToUpgradeBody {
            get {
                return "Sen de, {0} gibi\r\nTable Tennis Touch\'un en son versiyonunu indirmelisin!";
            }
        }

        public string Lobby_P1NeedsToUpgradeButton {
            get {
                return "ücretsiz güncelle";
            }
        }

        public string Lobby_P1NeedsToUpgradeTitle {
            get {
                return "Güncelleme gerekiyor";
            }
        }

        /// <summary>
        /// Takes one name, followed by "için" and \r\n. Formatting with "A" gives "A için, …" on
        /// the first line and the rest on the second.
        /// </summary>
        public string Lobby_P2NeedsToUpgradeBody {
            get {
                return "{0} için, Table Tennis Touch versiyonunu\r\ngüncellemen gerekiyor.";
            }
        }

        public string Lobby_P2NeedsToUpgradeTitle {
            get {
                return "Arkadaşın çok yaşlı";
            }
        }

        public string Lobby_PlayAFriend {
            get {
                return "Bir arkadaşla oyna";
            }
        }

        public string Lobby_Presenting {
            get {
                return "Bağlandın Hadi oynayalım";
            }
        }

        public string Lobby_QuickGame {
            get {
                return "Hızlı Oyun";
            }
        }

        public string Lobby_RequestDeclinedBody {
            get {
                return "Garip.";
            }
        }

        public string Lobby_RequestDeclinedTitle {
            get {
                return "Arkadaşın reddetti";
            }
        }

        /// <summary>
        /// Takes the invitee's name. Formatting with "A" gives "A tarafından davetin kabul edilmesi
        /// bekleniyor", with no closing punctuation.
        /// </summary>
        public string Lobby_RequestSentBody {
            get {
                return "{0} tarafından davetin kabul edilmesi bekleniyor";
            }
        }

        public string Lobby_RequestSentTitle {
            get {
                return "Davet gönderildi";
            }
        }

        public string Lobby_SearchingTicker {
            get {
                return "Lobi şu andan sessiz ancak yayın yapmaya devam edeceğiz...";
            }
        }

        public string Lobby_SearchTheLobby {
            get {
                return "Lobiyi araştır";
            }
        }

        public string Lobby_SelectOption {
            get {
                return "Seçenek seç:";
            }
        }

        public string Lobby_SendInvite {
            get {
                return "Davet Gönder";
            }
        }

        /// <summary>
        /// The three Lobby_Status strings are short words, two of them ending in an ellipsis. None
        /// takes a placeholder.
        /// </summary>
        public string Lobby_StatusAcceptingInvitation {
            get {
                return "Kabul Ediliyor";
            }
        }

        public string Lobby_StatusRoomConnected {
            get {
                return "Bağlanıyor...";
            }
        }

        public string Lobby_StatusSendingInvitation {
            get {
                return "Bekleniyor...";
            }
        }

        /// <summary>
        /// Takes the silent player's name. Lobby_TimedOutHandshakingBody has no placeholder and
        /// gives a generic sentence instead.
        /// </summary>
        public string Lobby_TimedOutBody {
            get {
                return "{0} yanıt vermiyor.";
            }
        }

        public string Lobby_TimedOutHandshakingBody {
            get {
                return "Rakibin zamanında yanıt vermedi. Üzgünüm.";
            }
        }

        public string Lobby_TimedOutHandshakingTitle {
            get {
                return "Bağlantı zaman aşımı";
            }
        }

        public string Lobby_TimedOutTitle {
            get {
                return "Yanıt yok";
            }
        }

        public string Lobby_TypeTicker {
            get {
                return "Bu lobi bekleme sürelerini önle - oynamak için bir arkadaş davet et!";
            }
        }

        /// <summary>
        /// The first paragraph is the same as LostConnection_Body_LocalOnly, followed by an extra
        /// sentence about the opponent's connection. Both use "\r\n  \r\n" as the paragraph break.
        /// </summary>
        public string LostConnection_Body {
            get {
                return "Sen ve rakibinin arasındaki bağlantı, hızlı oyunlar için çok zayıf.\r\n  \r\nRakibinin İnternet bağlantısı kötü olabilir veya çok uzakta olabilir. Lütfen tekrar dene.";
            }
        }

        public string LostConnection_Body_LocalOnly {
            get {
                return "Sen ve rakibinin arasındaki bağlantı, hızlı oyunlar için çok zayıf.\r\n  \r\nLütfen tekrar dene.";
            }
        }

        public string LostConnection_Title {
            get {
                return "Zayıf bağlantı.";
            }
        }

        /// <summary>
        /// Uses the {{GameService}} token. After string.Format it starts with the literal text
        /// {GameService}, with single braces.
        /// </summary>
        public string LostConnectionGameCenter_Body {
            get {
                return "{{GameService}} bağlantını sonlandırdı. Ne acı.";
            }
        }

        /// <summary>
        /// Several MainMenu_ texts match other members from separate literals: Arcade with arcade,
        /// Audio with AudioSheet_Title, Controls with ControlsSheet_Title, Language with
        /// OptionsLanguage_Title.
        /// </summary>
        public string MainMenu_Arcade {
            get {
                return "atari";
            }
        }

        public string MainMenu_Audio {
            get {
                return "ses";
            }
        }

        public string MainMenu_Career {
            get {
                return "kariyer";
            }
        }

        public string MainMenu_Controls {
            get {
                return "kontroller";
            }
        }

        public string MainMenu_Language {
            get {
                return "dil";
            }
        }

        public string MainMenu_Multiplayer {
            get {
                return "çok oyunculu";
            }
        }

        public string MainMenu_Options {
            get {
                return "seçenekler";
            }
        }

        public string MainMenu_QuickGame {
            get {
                return "hızlı oyun";
            }
        }

        public string MainMenu_Tutorial {
            get {
                return "öğretici";
            }
        }

        /// <summary>
        /// The \r\n splits the question over two lines. The escaped apostrophe joins a Turkish
        /// suffix to the game's title.
        /// </summary>
        public string MainMenuView_AreYouSureYouWantToLeaveTTT {
            get {
                return "Table Tennis Touch\'tan çıkmak\r\nistediğinden emin misin?";
            }
        }

        /// <summary>
        /// Takes the player's name. Formatting with Default_Name's text gives "Merhaba 1.Oyuncu,
        /// hadi biraz top vuralım!".
        /// </summary>
        public string MainMenuView_LetsHitSomeBalls {
            get {
                return "Merhaba {0}, hadi biraz top vuralım!";
            }
        }

        public string match_point {
            get {
                return "maç sayısı";
            }
        }

        public string match_results {
            get {
                return "maç sonuçları";
            }
        }

        /// <summary>
        /// Same pattern as EventSheet_InAFirstToMatch but without the \r\n. Formatting with (5,
        /// "tek set") gives "5'e ilk varan, tek set".
        /// </summary>
        public string MatchIntroduction_FirstTo {
            get {
                return "{0}\'e ilk varan, {1}";
            }
        }

        public string MatchMakingCard_Select {
            get {
                return "Davet için seç:";
            }
        }

        public string MatchResults_GameResults {
            get {
                return "oyun sonuçları";
            }
        }

        public string MatchResults_MatchStatistics {
            get {
                return "Maç İstatistikleri";
            }
        }

        /// <summary>
        /// Holds three labels separated by \r\n, one per line. MatchResults_PointsForWinning also
        /// has three lines, so the two label blocks line up row by row. The values have to come
        /// from separate text.
        /// </summary>
        public string MatchResults_PointsAgainst {
            get {
                return "Yenilen Sayı:\r\nBasit Hatalar:\r\nServis Hataları:";
            }
        }

        public string MatchResults_PointsForWinning {
            get {
                return "Alınan Sayı:\r\nSayı Alan Vuruş:\r\nKaçan atış:";
            }
        }

        /// <summary>
        /// MatchStatus_ Let, SuddenDeath and TieBreak each come as a Title and Subtitle pair. Only
        /// the TieBreak title keeps an English word.
        /// </summary>
        public string MatchStatus_Go {
            get {
                return "başla";
            }
        }

        public string MatchStatus_LetSubtitle {
            get {
                return "servis tekrarı";
            }
        }

        public string MatchStatus_LetTitle {
            get {
                return "bırak";
            }
        }

        public string MatchStatus_SuddenDeathSubtitle {
            get {
                return "bir sonraki sayı maçı alır!";
            }
        }

        public string MatchStatus_SuddenDeathTitle {
            get {
                return "ani ölüm";
            }
        }

        public string MatchStatus_TieBreakSubtitle {
            get {
                return "Kazanmak için peş peşe iki sayı gerekiyor!";
            }
        }

        public string MatchStatus_TieBreakTitle {
            get {
                return "tie-break";
            }
        }

        /// <summary>
        /// MatchStatus_YouReceiveTitle and _YourServeTitle are single participle words. Neither
        /// takes a placeholder.
        /// </summary>
        public string MatchStatus_YouReceiveTitle {
            get {
                return "karşıladığın";
            }
        }

        public string MatchStatus_YourServeTitle {
            get {
                return "kullandığın";
            }
        }

        public string Max_Multiplier {
            get {
                return "Maks. Çarpan";
            }
        }

        /// <summary>
        /// The MiniGameSelect_ tickers split host and guest. The guest version takes the host's
        /// name as {0}, and the host version needs no argument.
        /// </summary>
        public string MiniGameSelect_GlassTableTitle {
            get {
                return "Camdan Masa";
            }
        }

        public string MiniGameSelect_SessionDetails {
            get {
                return "Hedefler ve yüksek skor için bir yarış. Çarpanlar için vuruşlarını sırala!";
            }
        }

        public string MiniGameSelect_TickerGuest {
            get {
                return "{0} adlı oyuncunun oyna düğmesine basması bekleniyor";
            }
        }

        public string MiniGameSelect_TickerHost {
            get {
                return "Başlamak için oyna düğmesine bas.";
            }
        }

        public string minis {
            get {
                return "miniler";
            }
        }

        /// <summary>
        /// Uses the {{GameService}} token inside the sentence. After string.Format the text
        /// contains {GameService} with single braces.
        /// </summary>
        public string ModeSelect_Footer {
            get {
                return "Yerel WiFi veya {{GameService}} ile çevrimiçi oynamayı seç.";
            }
        }

        public string ModeSelect_Local {
            get {
                return "yerel";
            }
        }

        public string ModeSelect_Online {
            get {
                return "çevrimiçi";
            }
        }

        /// <summary>
        /// Formatting with 5 gives "5 sn bonus", and MostReturns_Penalty with 5 gives "5 sn ceza".
        /// The text carries the meaning, so the number does not need a sign. A negative argument
        /// would be printed as written, such as "-5".
        /// </summary>
        public string MostReturns_Bonus {
            get {
                return "{0} sn bonus";
            }
        }

        public string MostReturns_Penalty {
            get {
                return "{0} sn ceza";
            }
        }

        /// <summary>
        /// MultiplayerMatchResults_Aborted and _LuckyDip split into two lines with \r\n. The other
        /// MultiplayerMatchResults_ labels are single lines.
        /// </summary>
        public string MultiplayerMatchResults_Aborted {
            get {
                return "maç\r\nterk edildi";
            }
        }

        public string MultiplayerMatchResults_Disqualification {
            get {
                return "diskalifiye";
            }
        }

        public string MultiplayerMatchResults_Forfeit {
            get {
                return "çekilme";
            }
        }

        public string MultiplayerMatchResults_GoodSport {
            get {
                return "İyi Spor";
            }
        }

        public string MultiplayerMatchResults_LevelBonus {
            get {
                return "Seviye Bonusu";
            }
        }

        public string MultiplayerMatchResults_LuckyDip {
            get {
                return "şanslı\r\nçekiliş";
            }
        }

        public string MultiplayerMatchResults_New {
            get {
                return "yeni!";
            }
        }

        public string MultiplayerMatchResults_Rematch {
            get {
                return "yeni maç";
            }
        }

        public string MultiplayerMatchResults_Total {
            get {
                return "toplam";
            }
        }

        public string MultiplayerMatchResults_Winner {
            get {
                return "Galip";
            }
        }

        public string MultiplayerMatchResults_WonByDefault {
            get {
                return "hükmen galip oldu";
            }
        }

        /// <summary>
        /// Returns the same words as OverlayMessages_YouLose but with a capital first letter, from
        /// a separate literal.
        /// </summary>
        public string MultiplayerMatchResultsSplash_Lose {
            get {
                return "Kaybettin!";
            }
        }

        /// <summary>
        /// The New_ labels have no placeholders. New_Weapon and New_Skin name the two unlock types
        /// shown with the bat texts.
        /// </summary>
        public string New_Event_Unlocked {
            get {
                return "Yeni Etkinlik Serbest";
            }
        }

        public string New_Skin {
            get {
                return "Yeni Desen";
            }
        }

        public string New_Weapon {
            get {
                return "Yeni Silah";
            }
        }

        public string no {
            get {
                return "hayır";
            }
        }

        public string No_network_found {
            get {
                return "Hiçbir ağ bulunamadı";
            }
        }

        public string OpponentQuit_Body {
            get {
                return "Arkadaşın ayrıldı. Kötü bir şey mi demiştin?";
            }
        }

        /// <summary>
        /// Takes the name of the player who left. Formatting with "A" gives "A çıktı!".
        /// OpponentQuit_Body has no placeholder.
        /// </summary>
        public string OpponentQuit_Title {
            get {
                return "{0} çıktı!";
            }
        }

        public string OptionsController_ChangeTheGameLanguage {
            get {
                return "Oyun dilini değiştir.";
            }
        }

        public string OptionsController_Restore {
            get {
                return "geri yükle";
            }
        }

        public string OptionsController_TailorTheGameToSuitYou {
            get {
                return "Oyuna kendine göre uyarla veya kimin yaptığını öğren!";
            }
        }

        public string OptionsCredits_Strap {
            get {
                return "bir uğra ve selam ver!";
            }
        }

        public string OptionsCredits_Title {
            get {
                return "jenerik";
            }
        }

        /// <summary>
        /// Takes the version text as {0}. Formatting with a version string gives "Versiyon "
        /// followed by it unchanged.
        /// </summary>
        public string OptionsCredits_Version {
            get {
                return "Versiyon {0}";
            }
        }

        public string OptionsLanguage_Apply {
            get {
                return "uygula";
            }
        }

        /// <summary>
        /// OptionsLanguage_LanguageDialogueTitle and _LanguageDialogueBody form a confirm pair. The
        /// body names the game in the literal and has no placeholder.
        /// </summary>
        public string OptionsLanguage_LanguageDialogueBody {
            get {
                return "Table Tennis Touch seçilen dilde yeniden başlatılacak.";
            }
        }

        public string OptionsLanguage_LanguageDialogueTitle {
            get {
                return "Dil değiştirilsin mi?";
            }
        }

        public string OptionsLanguage_Title {
            get {
                return "dil";
            }
        }

        public string OverlayMessages_ChangeEnds {
            get {
                return "yer değiştir";
            }
        }

        public string OverlayMessages_GamePoint {
            get {
                return "oyun sayısı";
            }
        }

        public string OverlayMessages_ReplayPoint {
            get {
                return "tekrar oynama sayısı";
            }
        }

        /// <summary>
        /// Takes the server's name, followed by a fixed \'in suffix. Formatting with "A" gives
        /// "A'in servisi bekleniyor".
        /// </summary>
        public string OverlayMessages_WaitingForPlayerToServe {
            get {
                return "{0}\'in servisi bekleniyor";
            }
        }

        public string OverlayMessages_YouLose {
            get {
                return "kaybettin!";
            }
        }

        public string OverlayMessages_YouNeedToServe {
            get {
                return "Servis kullanman gerekiyor!";
            }
        }

        public string OverlayMessages_YouWin {
            get {
                return "kazandın!";
            }
        }

        /// <summary>
        /// Takes the winner's name. Formatting with "A" gives "A kazandı!". The _PH and _EM parts
        /// of the name do not change the text.
        /// </summary>
        public string PH_wins_EM {
            get {
                return "{0} kazandı!";
            }
        }

        public string play {
            get {
                return "oyna";
            }
        }

        /// <summary>
        /// The PlayerCards_ level words are capitalised and have no placeholders.
        /// PlayerCards_WorldChampLevelBody uses an abbreviation ending in a period.
        /// </summary>
        public string PlayerCards_AllGoldLevelBody {
            get {
                return "King Pong";
            }
        }

        public string PlayerCards_ClubLevelBody {
            get {
                return "Kulüp";
            }
        }

        public string PlayerCards_InternationalLevelBody {
            get {
                return "Uluslararası";
            }
        }

        public string PlayerCards_LevelTitle {
            get {
                return "Seviye:";
            }
        }

        public string PlayerCards_NationalLevelBody {
            get {
                return "Ulusal";
            }
        }

        public string PlayerCards_RatingTitle {
            get {
                return "Derece:";
            }
        }

        public string PlayerCards_WorldChampLevelBody {
            get {
                return "Dünya Şamp.";
            }
        }

        /// <summary>
        /// Unlike the Lobby_ texts, the PointOfSale_ titles and PointOfSale_TransactionFailedBody
        /// name the store through a positional {0}, not the {{GameService}} token, so they need an
        /// argument.
        /// </summary>
        public string PointOfSale_BlockWhilstConnectingToStoreBody {
            get {
                return "(Çalışan bir Internet bağlantın olduğundan emin ol)";
            }
        }

        public string PointOfSale_BlockWhilstConnectingToStoreTitle {
            get {
                return "{0} ile iletişim kuruluyor...";
            }
        }

        /// <summary>
        /// Names a particular store and account type directly in the literal, with no placeholder,
        /// unlike the {0}-based PointOfSale_ titles.
        /// </summary>
        public string PointOfSale_NoTransactionsToRestoreBody {
            get {
                return "iTunes, bu Apple ID ile bir satın alım yapılmadığını belirtiyor.";
            }
        }

        public string PointOfSale_NoTransactionsToRestoreTitle {
            get {
                return "Geri yüklenecek bir şey yok";
            }
        }

        public string PointOfSale_StoreUnavailableBody {
            get {
                return "Seni mağazaya bağlayamıyoruz İnternet bağlantını kontrol et ve ardından tekrar dene.";
            }
        }

        public string PointOfSale_StoreUnavailableTitle {
            get {
                return "{0} kullanılamıyor";
            }
        }

        public string PointOfSale_TransactionFailedBody {
            get {
                return "{0} siparişini işleme koyamıyor. Lütfen kısa bir süre sonra tekrar dene.";
            }
        }

        /// <summary>
        /// Takes the store name. The escaped double quotes put the word from the no property in
        /// quote marks, so the result is the name followed by a quoted refusal.
        /// </summary>
        public string PointOfSale_TransactionFailedTitle {
            get {
                return "{0} \"hayır\" diyor";
            }
        }

        public string PointOfSale_TransactionsRestoredBody {
            get {
                return "Geçmiş satın almaların, eskisi gibi yeniden yüklendiler.";
            }
        }

        public string PointOfSale_TransactionsRestoredTitle {
            get {
                return "Satın almalar yüklendi!";
            }
        }

        /// <summary>
        /// The PrestigeExplained_ text treats the letter P as fixed text.
        /// PrestigeExplained_FooterText ends in a colon with no placeholder, so any amount has to
        /// be appended after it.
        /// </summary>
        public string PrestigeExplained_Body {
            get {
                return "Çok oyunculu oyunda Prestij kazan. Yeterince P kazanırsan, Şanslı Çekilişte bir raket deseni edinebilirsin!";
            }
        }

        public string PrestigeExplained_FooterText {
            get {
                return "Bir sonraki Şanslı Çekilişe:";
            }
        }

        public string PrestigeExplained_Title {
            get {
                return "Çok Oyunculu Prestiji";
            }
        }

        /// <summary>
        /// quarter_final, semi_final, round_1 and round_2 return lower-case stage names with no
        /// placeholders.
        /// </summary>
        public string quarter_final {
            get {
                return "çeyrek final";
            }
        }

        public string quick_tips {
            get {
                return "hızlı ipuçları";
            }
        }

        /// <summary>
        /// Argument 2 comes first in the sentence. Formatting with ("A", "B", 3) gives "3 oyunun En
        /// İyisinde A ve B karşı karşıya". At least three arguments are needed, or string.Format
        /// throws.
        /// </summary>
        public string QuickGame_Ticker {
            get {
                return "{2} oyunun En İyisinde {0} ve {1} karşı karşıya";
            }
        }

        public string QuickGameQuitterLegacyDialog_Body {
            get {
                return "Çıkmak istediğinden emin misin?";
            }
        }

        public string QuickGameRestartLegacyDialog_Body {
            get {
                return "Yeniden başlatmak istediğinden emin misin?";
            }
        }

        /// <summary>
        /// QuickTips_0 to QuickTips_7 are eight standalone tips, all without placeholders.
        /// </summary>
        public string QuickTips_0 {
            get {
                return "Parmağını ne kadar hızlı vurursan, toplara da o kadar hızlı vurursun. Parçalamak için gerçekten çok hızlı vur!";
            }
        }

        public string QuickTips_1 {
            get {
                return "İleri düzey servis için, topu atmak üzere, aşağıdaki masanın taban çizgisine çift dokun.";
            }
        }

        public string QuickTips_2 {
            get {
                return "Maç esnasında Boost ekleyebilirsin; bu, toplara daha hızlı vurmana ve daha iyi spin yapmana yardımcı olur.";
            }
        }

        public string QuickTips_3 {
            get {
                return "Bir vuruşa spin eklemek için, topa vur ve ardından parmağını topu döndürmek istediğin yöne doğru hızlıca sürükle.";
            }
        }

        public string QuickTips_4 {
            get {
                return "Rakibini kandırmak için vuruşlarının uzunluğunu, hızını ve spinlerini çeşitlendirmeye çalış!";
            }
        }

        /// <summary>
        /// The 9 is fixed text and matches the nine BatData_Description_ entries numbered 000 to
        /// 008. Adding bats does not change this tip.
        /// </summary>
        public string QuickTips_5 {
            get {
                return "Kullanabileceğin 9 raket vardır. Daha iyi raketlerin kilidini açmak için Kariyer Modunda Reputation puanları kazan.";
            }
        }

        public string QuickTips_6 {
            get {
                return "Vurmadan öne topun zıplamasına izin vermeyi unutma. Masa tenisinde voleye izin verilmez.";
            }
        }

        /// <summary>
        /// Mentions R as plain text, in the same way as the CareerLevelController_ counters.
        /// </summary>
        public string QuickTips_7 {
            get {
                return "Etkinlikte altın madalya kazanamadığında, tekrar girebilir ve bütün R puanlarını toplayabilirsin.";
            }
        }

        /// <summary>
        /// quit and sign_out return the same two words from separate literals.
        /// </summary>
        public string quit {
            get {
                return "çıkış yap";
            }
        }

        public string Quit_QM {
            get {
                return "Çıkış yapılsın mı?";
            }
        }

        /// <summary>
        /// Takes one argument, and {0} stands in the second line's sentence. "\r\n\r\n" leaves a
        /// truly empty line, unlike the two-space blank lines in other dialogs. The game's title is
        /// fixed in the literal.
        /// </summary>
        public string RateUs_Body {
            get {
                return "Umarız Table Tennis Touch\'ın tadını çıkarıyorsundur!\r\nEğer öyleyse, {0} üzerinden oyunumuzu değerlendirerek bize gerçekten yardımcı olabilirsin.\r\n\r\nAncak bizden daha iyi şeyler bekliyorsan, lütfen bir e-posta gönder. Senden haber almayı çok isteriz!";
            }
        }

        public string RateUs_Email {
            get {
                return "e-posta";
            }
        }

        public string RateUs_Never {
            get {
                return "asla";
            }
        }

        public string RateUs_RateUs {
            get {
                return "bizi değerlendir";
            }
        }

        /// <summary>
        /// RateUs_TitleLongMessage and RateUs_TitleShortMessage each take a name as {0} and differ
        /// only in the greeting word.
        /// </summary>
        public string RateUs_TitleLongMessage {
            get {
                return "Merhaba {0}!";
            }
        }

        public string RateUs_TitleShortMessage {
            get {
                return "Selam {0}!";
            }
        }

        /// <summary>
        /// Returns the same word that TimeOut_Ticker quotes between escaped single quotes. The two
        /// literals are separate.
        /// </summary>
        public string Ready {
            get {
                return "hazır";
            }
        }

        /// <summary>
        /// Explains R and keeps the word Reputation in English. ReputationExplained_FooterText ends
        /// in a colon so an amount can follow.
        /// </summary>
        public string ReputationExplained_Body {
            get {
                return "Reputation Kariyerdeki ilerlemeni kaydeder. R kazanmak; etkinliklerin, raketlerin ve rakiplerin kilidini açmak üzere kendini geliştirmenin tek yoludur.";
            }
        }

        public string ReputationExplained_FooterAll {
            get {
                return "Tüm etkinliklerin kilidini açtın!";
            }
        }

        public string ReputationExplained_FooterText {
            get {
                return "Sonraki Kariyer etkinliği kilidine:";
            }
        }

        public string ReputationExplained_Title {
            get {
                return "Kariyer R Puanı";
            }
        }

        public string restart {
            get {
                return "yeniden başlat";
            }
        }

        public string Restart_QM {
            get {
                return "Yeniden başlatılsın mı?";
            }
        }

        public string returns {
            get {
                return "karşılama";
            }
        }

        public string round_1 {
            get {
                return "tur 1";
            }
        }

        public string round_2 {
            get {
                return "tur 2";
            }
        }

        /// <summary>
        /// Returns "Aranıyor" with no ellipsis, even though the member name carries an _EL suffix.
        /// The text is used as it stands.
        /// </summary>
        public string Searching_EL {
            get {
                return "Aranıyor";
            }
        }

        public string semi_final {
            get {
                return "yarı final";
            }
        }

        public string sign_out {
            get {
                return "çıkış yap";
            }
        }

        public string single_set {
            get {
                return "tek set";
            }
        }

        /// <summary>
        /// skill_CN, speed_CN and stamina_CN follow the same colon-label pattern as control_CN.
        /// </summary>
        public string skill_CN {
            get {
                return "beceri:";
            }
        }

        public string skins {
            get {
                return "desenler";
            }
        }

        /// <summary>
        /// SlowDown_InternationalBinder and SlowDown_NationalBinder differ only in the tier word.
        /// Neither states an amount, so no argument is needed.
        /// </summary>
        public string SlowDown_InternationalBinder {
            get {
                return "Uluslararası kartını alabilmek için daha fazla Reputation puanına ihtiyacın var. Böyle devam et!";
            }
        }

        public string SlowDown_NationalBinder {
            get {
                return "Ulusal kartını alabilmek için daha fazla Reputation puanına ihtiyacın var. Böyle devam et!";
            }
        }

        public string SlowDown_Title {
            get {
                return "Yavaşla!";
            }
        }

        public string speed_CN {
            get {
                return "hız:";
            }
        }

        public string stamina_CN {
            get {
                return "dayanım:";
            }
        }

        /// <summary>
        /// Takes the tournament name as {0}. Formatting with EventName_26's text gives "Dünya
        /// Şampiyonaları Finali. İyi şanslar!". The_Semi_Finals_of_the_PH_FS uses the same pattern
        /// without the good-luck clause.
        /// </summary>
        public string The_Final_of_the_PH_FS_Good_luck_EM {
            get {
                return "{0} Finali. İyi şanslar!";
            }
        }

        public string The_Semi_Finals_of_the_PH_FS {
            get {
                return "{0} Yarı Finalleri.";
            }
        }

        /// <summary>
        /// Time_Out, TimeOut_Title and times_up_EM return three different texts, so choosing the
        /// member also chooses the wording.
        /// </summary>
        public string Time_Out {
            get {
                return "Sure Doldu";
            }
        }

        /// <summary>
        /// The TimedEventsCommon_ labels are lower-case words without colons. TimesUp_ labels
        /// mostly end in colons.
        /// </summary>
        public string TimedEventsCommon_Faults {
            get {
                return "hatalar";
            }
        }

        public string TimedEventsCommon_HousesHit {
            get {
                return "ev isabeti";
            }
        }

        public string TimedEventsCommon_PersonalBest {
            get {
                return "kişisel rekor!";
            }
        }

        public string TimedEventsCommon_Score {
            get {
                return "skor";
            }
        }

        public string TimedEventsCommon_Skittles {
            get {
                return "kukalar";
            }
        }

        public string TimedEventsCommon_ZonesHit {
            get {
                return "bölge isabeti";
            }
        }

        /// <summary>
        /// 'hazır' between escaped single quotes matches the Ready property's text, so the
        /// instruction and the button word must be edited together.
        /// </summary>
        public string TimeOut_Ticker {
            get {
                return "Zaman aşımı çağrısı! Devam etmek için \'hazır\' düğmesine bas.";
            }
        }

        public string TimeOut_Title {
            get {
                return "zaman aşm.";
            }
        }

        public string times_up_EM {
            get {
                return "süre doldu!";
            }
        }

        /// <summary>
        /// Most TimesUp_ labels end in a colon. TimesUp_BallsHit and TimesUp_NewRecord do not, and
        /// TimesUp_NewRecord comes back fully upper-case.
        /// </summary>
        public string TimesUp_BackToBack {
            get {
                return "Peş peşe:";
            }
        }

        public string TimesUp_BallsHit {
            get {
                return "Vurulan Toplar";
            }
        }

        /// <summary>
        /// The medal texts TimesUp_BronzeMedal, _SilverMedal and _GoldMedal each put the medal name
        /// on the first line and the praise after \r\n.
        /// </summary>
        public string TimesUp_BronzeMedal {
            get {
                return "Bronz Madalya!\r\nMüthiş bir efor gösterdin, tebrikler!";
            }
        }

        public string TimesUp_Faults {
            get {
                return "Hatalar:";
            }
        }

        public string TimesUp_Game {
            get {
                return "Bu oyun:";
            }
        }

        public string TimesUp_GoldMedal {
            get {
                return "Altın madalya!\r\nGerçekten müthiş, birinci sınıf!";
            }
        }

        public string TimesUp_LongestRally {
            get {
                return "En Uzun Ralli:";
            }
        }

        public string TimesUp_NewPersonalBest {
            get {
                return "Yeni Kişisel Rekor:";
            }
        }

        public string TimesUp_NewRecord {
            get {
                return "YENİ REKOR";
            }
        }

        public string TimesUp_NoMedal {
            get {
                return "Bu defa madalya yok. Denemeye devam et!";
            }
        }

        public string TimesUp_PersonalBest {
            get {
                return "Kişisel Rekor:";
            }
        }

        public string TimesUp_PersonalBestNoMedal {
            get {
                return "Bu defa madalya yok ama yeni bir KR kırdın!";
            }
        }

        public string TimesUp_PreviousRecord {
            get {
                return "Önceki Rekor:";
            }
        }

        public string TimesUp_Retry {
            get {
                return "yeniden dene";
            }
        }

        public string TimesUp_SecondsSaved {
            get {
                return "Kaydedilen Saniyeler:";
            }
        }

        public string TimesUp_SilverMedal {
            get {
                return "Gümüş madalya!\r\nHarika, böyle devam et!";
            }
        }

        public string TournamentType_GroupBasedKnockout {
            get {
                return "Grup Esaslı Nakavt";
            }
        }

        /// <summary>
        /// The whole text is "{0}", so formatting returns just the argument: "Nakavt" gives
        /// "Nakavt". This language adds no prefix around the name.
        /// </summary>
        public string TournamentWonAnimator_TheAsPrefix {
            get {
                return "{0}";
            }
        }

        public string TrophiesView_Awards {
            get {
                return "ödüller";
            }
        }

        /// <summary>
        /// Two colon-ended labels on separate lines. The counts themselves must come from separate
        /// text.
        /// </summary>
        public string TrophiesView_TrophiesWonTrophiesRemaining {
            get {
                return "Kazanılan Kupalar:\r\nKalan Kupalar:";
            }
        }

        /// <summary>
        /// Formatting with 3 gives "3 başarı kazandın!". TrophiesWon_WonSingleAchievement has no
        /// placeholder and spells out the single case itself.
        /// </summary>
        public string TrophiesWon_WonMultipleAchievements {
            get {
                return "{0} başarı kazandın!";
            }
        }

        public string TrophiesWon_WonSingleAchievement {
            get {
                return "Bir başarı kazandın!";
            }
        }

        /// <summary>
        /// TrophyData_TrophyData_000 to _036 give 37 goal texts, none with a placeholder, so every
        /// figure in them is fixed text.
        /// </summary>
        public string TrophyData_TrophyData_000 {
            get {
                return "İlk turnuvanı tamamla";
            }
        }

        public string TrophyData_TrophyData_001 {
            get {
                return "İlk etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_002 {
            get {
                return "5 turnuva tamamla";
            }
        }

        public string TrophyData_TrophyData_003 {
            get {
                return "Tüm setleri kazan";
            }
        }

        public string TrophyData_TrophyData_004 {
            get {
                return "Bir tie-break\'i kazan";
            }
        }

        public string TrophyData_TrophyData_005 {
            get {
                return "Bir oyunu 11-0 kazan";
            }
        }

        public string TrophyData_TrophyData_006 {
            get {
                return "Bir oyunu 0-11 kaybet";
            }
        }

        public string TrophyData_TrophyData_007 {
            get {
                return "Bir turnuvayı birincilikle bitir";
            }
        }

        public string TrophyData_TrophyData_008 {
            get {
                return "Süreli bir idman etkinliğinde altın madalya kazan";
            }
        }

        public string TrophyData_TrophyData_009 {
            get {
                return "Peş peşe iki etkinlik kazan";
            }
        }

        public string TrophyData_TrophyData_010 {
            get {
                return "Bir Hodri Meydan etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_011 {
            get {
                return "Bir Küçük Ev etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_012 {
            get {
                return "Bir Kuka etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_013 {
            get {
                return "0-10 yenilirken kazan";
            }
        }

        public string TrophyData_TrophyData_014 {
            get {
                return "Bir Kareler etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_015 {
            get {
                return "Bir Yarım Masa etkinliğini kazan";
            }
        }

        public string TrophyData_TrophyData_016 {
            get {
                return "Ulusal klasörü aç";
            }
        }

        public string TrophyData_TrophyData_017 {
            get {
                return "Yarım Masada 50 adet çoğaltıcı kazan";
            }
        }

        public string TrophyData_TrophyData_018 {
            get {
                return "Tüm hodri meydanları kazan";
            }
        }

        public string TrophyData_TrophyData_019 {
            get {
                return "Setteki tüm raketlerle oyna ve kazan";
            }
        }

        public string TrophyData_TrophyData_020 {
            get {
                return "500 ralli oyna";
            }
        }

        public string TrophyData_TrophyData_021 {
            get {
                return "100 oyun oyna";
            }
        }

        public string TrophyData_TrophyData_022 {
            get {
                return "Uluslararası klasörünü aç";
            }
        }

        /// <summary>
        /// 100.000 is one hundred thousand written with the Turkish period as the group separator.
        /// The numbering does not follow size: _029 holds 50.000, _023 holds 100.000 and _026 holds
        /// 250.000.
        /// </summary>
        public string TrophyData_TrophyData_023 {
            get {
                return "100.000 Reputation puanı topla";
            }
        }

        public string TrophyData_TrophyData_024 {
            get {
                return "Tüm kariyer etkinliklerini kazan";
            }
        }

        public string TrophyData_TrophyData_025 {
            get {
                return "Dünya Şampiyonalarını kazan";
            }
        }

        public string TrophyData_TrophyData_026 {
            get {
                return "250.000 Reputation puanı topla";
            }
        }

        public string TrophyData_TrophyData_027 {
            get {
                return "Aynı etkinliğe arka arkaya 3 defa katıl";
            }
        }

        public string TrophyData_TrophyData_028 {
            get {
                return "13 oyun oyna";
            }
        }

        public string TrophyData_TrophyData_029 {
            get {
                return "50.000 Reputation puanı topla";
            }
        }

        public string TrophyData_TrophyData_030 {
            get {
                return "75 ralli oyna";
            }
        }

        public string TrophyData_TrophyData_031 {
            get {
                return "BOOST kullanmadan bir maç kazan";
            }
        }

        public string TrophyData_TrophyData_032 {
            get {
                return "BOOST kullanmadan bir turnuva kazan";
            }
        }

        public string TrophyData_TrophyData_033 {
            get {
                return "BOOST kullanmadan Dünya Şampiyonalarını kazan";
            }
        }

        /// <summary>
        /// TrophyData_TrophyData_034 to _036 hold BOOST counts of 20, 35 and 70, written into each
        /// literal, with BOOST in capitals.
        /// </summary>
        public string TrophyData_TrophyData_034 {
            get {
                return "20 BOOST uygulaması biriktir";
            }
        }

        public string TrophyData_TrophyData_035 {
            get {
                return "35 BOOST uygulaması biriktir";
            }
        }

        public string TrophyData_TrophyData_036 {
            get {
                return "70 BOOST uygulaması biriktir";
            }
        }

        /// <summary>
        /// The Tutorial_*ScreenInstruction texts and Tutorial_NameEntryScreen are wrapped in
        /// escaped double quotes. The short feedback phrases are not.
        /// </summary>
        public string Tutorial_AdvancedServeScreenInstruction {
            get {
                return "\"Bu servis iyi bir yan spin ile hızlanabilir. Atmak için aşağıdaki masaya çift dokun ve düştüğü anda yukarı doğru kaydır.\"";
            }
        }

        public string Tutorial_ALittleMoreSpinPlease {
            get {
                return "biraz daha fazla spin lütfen!";
            }
        }

        public string Tutorial_DoubleTapBelowTheTable {
            get {
                return "aşağıdaki masaya çift dokun";
            }
        }

        public string Tutorial_GoodTossBadTiming {
            get {
                return "iyi atış - kötü zamanlama";
            }
        }

        public string Tutorial_HelloThere {
            get {
                return "Merhaba!";
            }
        }

        public string Tutorial_MoreSpinNeeded {
            get {
                return "biraz daha fazla spin gerekiyor!";
            }
        }

        public string Tutorial_NameEntryScreen {
            get {
                return "\"Ben Wiff Waff - senin idman robotun. Giriş yaptığında başlayabiliriz!\"";
            }
        }

        public string Tutorial_Nearly {
            get {
                return "neredeyse!";
            }
        }

        public string Tutorial_NiceSpin {
            get {
                return "güzel spin!";
            }
        }

        public string Tutorial_OneMoreTry {
            get {
                return "bir deneme daha!";
            }
        }

        public string Tutorial_ReturnsScreenInstruction {
            get {
                return "\"Parmağını ekranın altına yakın bir yere yerleştir ve topun gitmesini istediğin yöne doğru kaydır.\"";
            }
        }

        public string Tutorial_ServeScreenInstruction {
            get {
                return "\"Güvenli servis kullanmak için, raketi masanın altında konumlandır ve topa doğru yukarı vur.\"";
            }
        }

        public string Tutorial_ShowMeOneMore {
            get {
                return "bir daha göster!";
            }
        }

        public string Tutorial_SoClose {
            get {
                return "çok yaklaştın!";
            }
        }

        public string Tutorial_SpinScreenInstruction {
            get {
                return "\"Topa vurduktan sonra, parmağını bir yana hızlıca kaydırarak yan spin ekle.\"";
            }
        }

        public string Tutorial_ThatsTheOne {
            get {
                return "işte bu!";
            }
        }

        public string Tutorial_TryAgain {
            get {
                return "tekrar dene!";
            }
        }

        /// <summary>
        /// The only Tutorial_ text with a placeholder. Formatting with Default_Name's text gives
        /// "aferin 1.Oyuncu!".
        /// </summary>
        public string Tutorial_WellDonePlayer {
            get {
                return "aferin {0}!";
            }
        }

        public string Tutorial_WhatWasThat {
            get {
                return "pek olmadı";
            }
        }

        /// <summary>
        /// Several lines end with a space before \r\n, and "\r\n  \r\n" inserts lines holding two
        /// spaces. The literal has no placeholders.
        /// </summary>
        public string UnlicensedMessageScreen_Content {
            get {
                return "Google Play Store, bu oyunu satın almadığını belirtiyor.\r\n  \r\nLütfen telefonunda, bu oyunu satın almak için kullandığın \r\nGoogle hesabına giriş yaptığını kontrol et.\r\n  \r\nEğer bu mesajın yanlış olduğunu düşünüyorsan, lütfen\r\nGoogle Play Store ile iletişime geç.";
            }
        }

        public string UnlicensedMessageScreen_Title {
            get {
                return "Üzgünüm...";
            }
        }

        public string VersusConfig_BestOf {
            get {
                return "En iyiler";
            }
        }

        /// <summary>
        /// VersusConfig_TickerGuest and _TickerHost both take a name as {0}. The host text also
        /// quotes the play property's word between escaped apostrophes.
        /// </summary>
        public string VersusConfig_TickerGuest {
            get {
                return "{0} maçı yapılandırıyor";
            }
        }

        public string VersusConfig_TickerHost {
            get {
                return "{0}, maçı yapılandır ve ardından başlamak için \'oyna\' düğmesine bas.";
            }
        }

        /// <summary>
        /// Returns the same text as vs from a separate literal.
        /// </summary>
        public string VersusConfig_Title {
            get {
                return "teke tek";
            }
        }

        public string vs {
            get {
                return "teke tek";
            }
        }

        /// <summary>
        /// Returns a colon-ended label, like the other _CN members.
        /// </summary>
        public string Wiff_Waff_says_CN {
            get {
                return "Wiff Waff der ki:";
            }
        }

        /// <summary>
        /// WiffWaffSays_ comes in Bronze, Silver and Gold texts per event type. League and
        /// Tournament have _00 and _01 variants, and Throwdown has Loser and Winner sets numbered
        /// 00 to 02. None takes a placeholder.
        /// </summary>
        public string WiffWaffSays_AccuracyZones_Bronze {
            get {
                return "Bu bölgeler küçülürken onlara dikkat et; isabet ettirmeye odaklan ve sakin ol.";
            }
        }

        public string WiffWaffSays_AccuracyZones_Gold {
            get {
                return "Bölgeler ortadan kaybolmaya devam ediyor, bu etkinlikte tam anlamıyla döktürdün!";
            }
        }

        public string WiffWaffSays_AccuracyZones_Silver {
            get {
                return "Altın madalya kazanmak için vurulacak çok fazla bölge var. Bugün çok yaklaştın.";
            }
        }

        public string WiffWaffSays_HalfTable_Bronze {
            get {
                return "Katlanmış bir masada oynamak kolay bir iş değil. Neredeyse başardın, çalışmaya devam et!";
            }
        }

        public string WiffWaffSays_HalfTable_Gold {
            get {
                return "Hedefleri darmadağın ettin. Mükemmel bir sonuç, aferin!";
            }
        }

        public string WiffWaffSays_HalfTable_Silver {
            get {
                return "Bu sağlam bir bitirişti. Aldın madalyalık olmasa da canını sıkma!";
            }
        }

        public string WiffWaffSays_League_Bronze_00 {
            get {
                return "Vuruşların üzerinde çalışmaya devam et, bol hız ve spin çeşitliliğiyle zirveye çıkacaksın.";
            }
        }

        public string WiffWaffSays_League_Bronze_01 {
            get {
                return "Bugün galip sen değildin, ama harika bir mücadele çıkardın. Tekrar dene!";
            }
        }

        public string WiffWaffSays_League_Gold_00 {
            get {
                return "Bu çocukların hiç şansı yok. Birinci sınıf!";
            }
        }

        public string WiffWaffSays_League_Gold_01 {
            get {
                return "Bu lige tamamen hükmettin ve bunu gösterecek bir altın madalyan var!";
            }
        }

        public string WiffWaffSays_League_Silver_00 {
            get {
                return "Altın madalyayı neredeyse kazandın... yine de ikincilik de harika.";
            }
        }

        public string WiffWaffSays_League_Silver_01 {
            get {
                return "Bu kadar yaklaştığına inanamıyorum, altın madalyaya bir sıra kaldı!";
            }
        }

        public string WiffWaffSays_LittleHouse_Bronze {
            get {
                return "Şu raketi çalıştır ve şuna bir şans daha ver. Kazanmak için spinleri arttır!";
            }
        }

        public string WiffWaffSays_LittleHouse_Gold {
            get {
                return "Bu şekilde servis kullanmak yetenek ister; belli ki sende bolca var. Altın madalya!";
            }
        }

        public string WiffWaffSays_LittleHouse_Silver {
            get {
                return "Görünen o ki, ne yaptığını biliyorsun. Birkaç hedef daha vurursan, altın madalyayı hak edeceksin!";
            }
        }

        public string WiffWaffSays_MostReturns_Bronze {
            get {
                return "Ne derler bilirsin; eğer birincisinde başaramazsan, biraz daha masa tenisi topuna vur.";
            }
        }

        public string WiffWaffSays_MostReturns_Gold {
            get {
                return "Vay, topu nasıl oyunda tutacağını çok iyi biliyorsun. Tam not - altın madalya!";
            }
        }

        public string WiffWaffSays_MostReturns_Silver {
            get {
                return "Bu oldukça cesur bir çabaydı. Biraz daha çalışırsan, altın madalyayı kazanacaksın.";
            }
        }

        public string WiffWaffSays_Skittles_Bronze {
            get {
                return "Bu işi öğreniyorsun; yalnızca topu atarken biraz daha isabetli olman gerekiyor.";
            }
        }

        public string WiffWaffSays_Skittles_Gold {
            get {
                return "Harika iş çıkardın, o etkinlikte adeta bir fırtına gibi estin, kukaların hiç şansı yoktu!";
            }
        }

        public string WiffWaffSays_Skittles_Silver {
            get {
                return "Kukaların karşısında oldukça etkileyici bir çaba. Bir gümüş madalya!";
            }
        }

        public string WiffWaffSays_SpecialEvent_Bronze {
            get {
                return "Bugünkü etkinlik harikaydı, ama büyük ödülleri kaçırdın. Başka sefere!";
            }
        }

        public string WiffWaffSays_SpecialEvent_Gold {
            get {
                return "Bugün ligdeki en iyi oyuncuydun. İnanılmaz bir son tur performansı gösterdin!";
            }
        }

        public string WiffWaffSays_SpecialEvent_Silver {
            get {
                return "Etkileyici, üst seviye bir turnuvadan gümüş madalyayla çıktın. Bravo!";
            }
        }

        public string WiffWaffSays_Squares_Bronze {
            get {
                return "Azalan hedef alanının seni engellemesine izin verme, istikrar sana en iyi madalyaları kazandıracak.";
            }
        }

        public string WiffWaffSays_Squares_Gold {
            get {
                return "Sen hiç hata yapmaz mısın? Bunu izlemek inanılmazdı!";
            }
        }

        public string WiffWaffSays_Squares_Silver {
            get {
                return "Bugün altın madalya için önüne çıkan pek engel yoktu... Bir daha dene!";
            }
        }

        /// <summary>
        /// Throwdown texts are keyed by Loser or Winner, not by medal, so a Throwdown result cannot
        /// be looked up through the Bronze, Silver or Gold names.
        /// </summary>
        public string WiffWaffSays_Throwdown_Loser_00 {
            get {
                return "Bu defa şansın yaver gitmedi ama onu yenecek yeteneğe sahipsin";
            }
        }

        public string WiffWaffSays_Throwdown_Loser_01 {
            get {
                return "Bugün senin günün değildi. Kendine gel ve oraya geri git";
            }
        }

        public string WiffWaffSays_Throwdown_Loser_02 {
            get {
                return "Bahsi kaybetmiş olabilirsin ama gururunu kaybetmedin!";
            }
        }

        public string WiffWaffSays_Throwdown_Winner_00 {
            get {
                return "Vay şu sonuca ve maça bak! İnanılmaz!";
            }
        }

        public string WiffWaffSays_Throwdown_Winner_01 {
            get {
                return "Güzel hareketler görüyorum... Seninle o kadar gurur duyuyorum ki!";
            }
        }

        public string WiffWaffSays_Throwdown_Winner_02 {
            get {
                return "Bugün o da çok iyi mücadele etti ama oyuna tamamen sen hükmettin!";
            }
        }

        public string WiffWaffSays_Tournament_Bronze_00 {
            get {
                return "Bugün senin günün değildi. Eminim bir daha mücadele etmek için geri geleceksin.";
            }
        }

        public string WiffWaffSays_Tournament_Bronze_01 {
            get {
                return "Rakiplerin sert olsa da, yeterince çalışmayla hepsini yenebilirsin...";
            }
        }

        public string WiffWaffSays_Tournament_Gold_00 {
            get {
                return "Girdin. Oynadın. Ve hepsini mahvettin! Bravo!";
            }
        }

        public string WiffWaffSays_Tournament_Gold_01 {
            get {
                return "Vay, gerçekten de sahanın geri kalanına kimin patron olduğunu gösterdin! İnanılmaz bir sonuç!";
            }
        }

        public string WiffWaffSays_Tournament_Silver_00 {
            get {
                return "Bu zor bir finaldi ve yine de harika bir sonuç aldın; ikinci oldun!";
            }
        }

        public string WiffWaffSays_Tournament_Silver_01 {
            get {
                return "Altın madalyayı alamamış olman şanssızlık ama gümüş madalya da gayet hoş!";
            }
        }

        public string World_Champion {
            get {
                return "DUNYA SAMPIYONU";
            }
        }

        /// <summary>
        /// yes and no return the two answer words. The no text also appears in quotes inside
        /// PointOfSale_TransactionFailedTitle.
        /// </summary>
        public string yes {
            get {
                return "evet";
            }
        }
    }
}
