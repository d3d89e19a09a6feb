/*
 * Supplies the Korean interface text for the game through the IText interface. Each property is a
 * read-only getter that returns one fixed string literal. There are no fields, no lookups and no
 * shared state, so members can be read in any order, any number of times, with the same result.
 * Some texts hold composite format items such as {0}, {1} or {0:N0} for a caller to fill in.
 * Others hold \r\n line breaks, escaped quotation marks or doubled braces, which only take effect
 * once the caller formats or lays out the text.
 */
namespace Dalvitro.Unity.TTT.Translations
{
	/// <summary>
	/// The class declares no fields, so every instance returns identical text and holds nothing
	/// beyond the object itself. Because it implements IText, each member that interface declares
	/// must appear here as a public string property. Renaming or removing one here without changing
	/// IText stops the build.
	/// </summary>
	public class TranslatedText_ko : IText
	{
		/// <summary>
		/// Nothing needs setting up, because each getter returns a literal rather than reading
		/// stored data.
		/// </summary>
		public TranslatedText_ko ()
		{
		}

		/// <summary>
		/// An identifier cannot start with a digit, so this member carries a leading underscore;
		/// its text is the Korean first-place rank, 1위.
		/// </summary>
		public string _1st_Place {
			get {
				return "1위";
			}
		}
		/// <summary>
		/// The underscore lets the member use continue, which is a reserved C# keyword, as its
		/// name.
		/// </summary>
		public string _continue {
			get {
				return "계속하기";
			}
		}
		/// <summary>
		/// Returns the same text as MainMenu_Arcade. Distinct members can share a string, so a
		/// displayed text cannot be mapped back to a single member.
		/// </summary>
		public string arcade {
			get {
				return "아케이드";
			}
		}
		/// <summary>
		/// {0} is a format item inside the quotation marks. The getter returns the braces as typed.
		/// With string.Format and no argument, the call throws FormatException; with an argument
		/// such as an event name, that name replaces {0}.
		/// </summary>
		public string ArcadeLockedEventDetails_Body {
			get {
				return "커리어 모드에서 '{0}' 이벤트를 개방하세요!";
			}
		}
		public string ArcadeLockedEventDetails_Locked {
			get {
				return "잠김";
			}
		}
		public string ArcadeQuitLegacyDialog_Body {
			get {
				return "지금 종료하면 이 이벤트의 진행 내용을 잃게 됩니다.";
			}
		}
		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames {
			get {
				return "축하합니다, 모든 미니 게임을 개방했습니다!";
			}
		}
		/// <summary>
		/// (R) here is plain text, not a format item: only braces mark the places where arguments
		/// go.
		/// </summary>
		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames {
			get {
				return "커리어에서 평판(R)을 얻어 모든 미니 게임을 개방하세요.";
			}
		}
		/// <summary>
		/// Arena_* members return venue names for use as display labels. Arena_Random returns the
		/// word for random rather than a place, so a list built from this group may include it as a
		/// choice.
		/// </summary>
		public string Arena_ArtsCentre {
			get {
				return "아트 센터";
			}
		}
		public string Arena_ChurchHall {
			get {
				return "예배당";
			}
		}
		public string Arena_DanceStudio {
			get {
				return "댄스 스튜디오";
			}
		}
		public string Arena_Garage {
			get {
				return "차고";
			}
		}
		public string Arena_Nightclub {
			get {
				return "나이트클럽";
			}
		}
		public string Arena_Random {
			get {
				return "무작위";
			}
		}
		public string Arena_SportsComplex {
			get {
				return "스포츠 단지";
			}
		}
		public string Arena_TableTennisClub {
			get {
				return "탁구 클럽";
			}
		}
		public string Arena_VillageHall {
			get {
				return "마을 회관";
			}
		}
		/// <summary>
		/// Like other labels in this class that end with a colon, this one has no trailing space.
		/// Any gap before the value that follows must come from the layout that shows it.
		/// </summary>
		public string armed_with {
			get {
				return "장비 라켓:";
			}
		}
		/// <summary>
		/// AudioSheet_* members give the audio sheet its title, ticker and three channel labels.
		/// Only the ticker is a full sentence; the others are single words.
		/// </summary>
		public string AudioSheet_Ambient {
			get {
				return "주변음";
			}
		}
		public string AudioSheet_Ball {
			get {
				return "볼";
			}
		}
		public string AudioSheet_Music {
			get {
				return "음악";
			}
		}
		public string AudioSheet_Ticker {
			get {
				return "원하는 대로 사운드를 조정하세요.";
			}
		}
		public string AudioSheet_Title {
			get {
				return "오디오";
			}
		}
		/// <summary>
		/// Racket descriptions use three-digit, zero-padded suffixes from 000 to 008, nine members
		/// in all. An index outside that range, or one not padded to three digits, matches no
		/// member here.
		/// </summary>
		public string BatData_Description_000 {
			get {
				return "우와! 어디서 이런 폐품을 구했죠?! 좀 좋은 라켓을 쓰는 게 나을 텐데요!";
			}
		}
		public string BatData_Description_001 {
			// Model names written in Latin letters inside these descriptions are kept as they are,
			// in the middle of the Korean text.
			get {
				return "Rapid 5는 저스핀 고무를 부착한 3겹 구조의, 기본적이지만 다루기 쉬운 라켓입니다.";
			}
		}
		public string BatData_Description_002 {
			get {
				return "Attack 60은 3겹 구조에 고속성 고무를 부착하여 공격적인 플레이에 유리합니다.";
			}
		}
		public string BatData_Description_003 {
			get {
				return "5겹 구조에 좀 더 고급형 고무가 부착된 라켓입니다.";
			}
		}
		public string BatData_Description_004 {
			get {
				return "날렵한 5겹 구조의 고스핀 라켓으로, 중간 정도의 다루기 난이도와 속도를 보여줍니다.";
			}
		}
		public string BatData_Description_005 {
			get {
				return "빠샤! 이 라켓은 5겹 구조이며 탁월한 공격성을 자랑하지만, 스핀 성능이 떨어집니다.";
			}
		}
		public string BatData_Description_006 {
			get {
				return "전문가의 손길이 느껴지는 7겹형 라켓으로, 탁월한 스핀 능력으로 상태를 농락할 수 있습니다.";
			}
		}
		public string BatData_Description_007 {
			get {
				return "강력한 7겹 구조의 날렵하고 우수한 라켓입니다!";
			}
		}
		public string BatData_Description_008 {
			get {
				return "7겹 구조에 최고급 속도, 높은 스핀 성능과 제어력까지, 좋은 점만 골라 담은 명품 라켓입니다!";
			}
		}
		/// <summary>
		/// Returns the same text as BatSkinSelector_SkinLockedTitle. Two callers can show identical
		/// wording through different members.
		/// </summary>
		public string BatSelector_ItemLocked {
			get {
				return "잠겨 있음";
			}
		}
		public string BatSelector_Spin {
			get {
				return "스핀:";
			}
		}
		public string BatSelector_Ticker {
			get {
				return "사용 가능한 라켓을 선택하세요.";
			}
		}
		/// <summary>
		/// The label shown when no racket skin is chosen; it takes no argument.
		/// </summary>
		public string BatSkinData_NoSkin {
			get {
				return "스킨 없음";
			}
		}
		public string BatSkinSelector_BuyNow {
			get {
				return "지금 구매";
			}
		}
		/// <summary>
		/// Each \r\n here is followed by a space, so the second displayed line starts with that
		/// space unless the code showing the text trims it.
		/// </summary>
		public string BatSkinSelector_SkinLockedBody {
			get {
				return "멀티 플레이에서 명성(P)을 쌓아 획득하세요.\r\n 또는 즉시 구매할 수도 있습니다!";
			}
		}
		/// <summary>
		/// The same first sentence as BatSkinSelector_SkinLockedBody, without the second line that
		/// offers a purchase.
		/// </summary>
		public string BatSkinSelector_SkinLockedNoBuyOptionBody {
			get {
				return "멀티 플레이에서 명성(P)을 쌓아 획득하세요.";
			}
		}
		public string BatSkinSelector_SkinLockedTitle {
			get {
				return "잠겨 있음";
			}
		}
		/// <summary>
		/// {0} is followed by the honorific 님, so the text reads properly only when the argument is
		/// a person's name. A \r\n followed by a space starts the second line.
		/// </summary>
		public string BatSkinSelector_SkinPurchasedBody {
			get {
				return "안목이 있으시군요, {0} 님.\r\n 이 스킨이 콜렉션에 추가됐습니다. 잘 쓰세요!";
			}
		}
		/// <summary>
		/// {0} sits directly before the letter P with no space between them. Formatting with 120
		/// gives 120P만 더 … at the start of the sentence.
		/// </summary>
		public string BatSkinSelector_Ticker {
			get {
				return "{0}P만 더 얻으면 행운 뽑기에서 스킨 획득에 도전할 수 있습니다!";
			}
		}
		public string BatSkinSelector_TickerInTab {
			get {
				return "멀티 플레이에서 명성을 쌓아 더 많은 스킨을 차지하세요!";
			}
		}
		/// <summary>
		/// {0} takes the total game count, and the text reads as a majority of that many games.
		/// Formatting with 5 gives 5판 과반승.
		/// </summary>
		public string best_of_PH {
			get {
				return "{0}판 과반승";
			}
		}
		/// <summary>
		/// The three Binder_* texts match the corresponding PlayerCards_*LevelBody texts (클럽,
		/// 인터내셔널, 내셔널). Changing one without the other makes the two sets read differently.
		/// </summary>
		public string Binder_Club {
			get {
				return "클럽";
			}
		}
		public string Binder_International {
			get {
				return "인터내셔널";
			}
		}
		public string Binder_National {
			get {
				return "내셔널";
			}
		}
		/// <summary>
		/// BoostUnavailableDialogController_* members hold the two lines of one dialog: a short
		/// heading and a hint about how to get more. Neither takes an argument.
		/// </summary>
		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer {
			get {
				return "커리어 업적을 달성해 더 얻을 수 있습니다.";
			}
		}
		public string BoostUnavailableDialogController_ItsAllGone {
			get {
				return "다 썼네요!";
			}
		}
		/// <summary>
		/// Most CareerController_* tickers take {0} followed by 님, so the caller passes the
		/// player's name.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker {
			get {
				return "잘하셨습니다, {0} 님! 커리어를 완료했습니다!";
			}
		}
		public string CareerController_ChampionshipsTicker {
			get {
				return "{0} 님, 세계 챔피언십에 도전하세요!";
			}
		}
		public string CareerController_InternationalSuperstarTicker {
			get {
				return "{0} 님, 당신은 인터내셔널 대회 슈퍼 스타입니다!";
			}
		}
		public string CareerController_NationalStarTicker {
			get {
				return "{0} 님, 당신은 내셔널 대회 스타입니다. 계속 전진하세요!";
			}
		}
		public string CareerController_OpenTheClubBinderTicker {
			get {
				return "{0} 님, 클럽 바인더를 열어 시작하세요. 행운을 빕니다!";
			}
		}
		public string CareerController_ProgressYourClubCareerTicker {
			get {
				return "{0} 님, 클럽 커리어를 진행하세요. 화이팅!";
			}
		}
		/// <summary>
		/// Unlike its sibling tickers, this text has no format item. With string.Format, any extra
		/// argument such as the player's name is ignored, so a caller that formats every ticker the
		/// same way still works.
		/// </summary>
		public string CareerController_WinGoldInEventsTicker {
			get {
				return "놀라워요! 이제 모든 이벤트 금메달에 도전해 보실까요?";
			}
		}
		/// <summary>
		/// CareerEventInGame_* members are short in-game labels. Only YourPersonalBestIs takes an
		/// argument.
		/// </summary>
		public string CareerEventInGame_BigWinner {
			get {
				return "압승!";
			}
		}
		public string CareerEventInGame_BronzeMedalist {
			get {
				return "동메달리스트";
			}
		}
		public string CareerEventInGame_Defeated {
			get {
				return "패배";
			}
		}
		public string CareerEventInGame_FinishHim {
			get {
				return "마무리하세요!";
			}
		}
		public string CareerEventInGame_GoldMedalist {
			get {
				return "금메달리스트";
			}
		}
		public string CareerEventInGame_HitSelectToSetAPersonalBest {
			get {
				return "선택을 눌러 개인 최고 기록을 설정하세요!";
			}
		}
		public string CareerEventInGame_OutOfMedals {
			get {
				return "메달 획득 실패";
			}
		}
		public string CareerEventInGame_SilverMedalist {
			get {
				return "은메달리스트";
			}
		}
		/// <summary>
		/// N0 formats a number with group separators and no decimals under the current culture.
		/// 12345 becomes 12,345 where commas group digits. A string argument is not IFormattable,
		/// so it is inserted as it is and the N0 is ignored.
		/// </summary>
		public string CareerEventInGame_YourPersonalBestIs {
			get {
				return "개인 최고 기록은 {0:N0}점입니다.";
			}
		}
		public string CareerEventRestartLegacyDialog_Body {
			get {
				return "다시 시작하면 이 이벤트의 진행 내용을 잃게 됩니다.";
			}
		}
		public string CareerEventsSquares_MyBad {
			get {
				return "죄송!";
			}
		}
		/// <summary>
		/// The \r\n followed by a space splits this into a two-line label, and the second line
		/// begins with a space.
		/// </summary>
		public string CareerEventsSquares_WinnerBonus {
			get {
				return "승리\r\n 보너스";
			}
		}
		public string CareerLevelController_TapAnyEventToEnter {
			get {
				return "아무 이벤트나 눌러 참가하세요. 행운을 빕니다!";
			}
		}
		/// <summary>
		/// CareerLevelController_YouDidIt is the only one of these four texts that takes no
		/// argument. TapAnyEventToEnter, YoureSoClose and YourNextEventUnlocks are the others in
		/// the group.
		/// </summary>
		public string CareerLevelController_YouDidIt {
			get {
				return "모든 이벤트를 개방했습니다! 멋진 솜씨네요!";
			}
		}
		/// <summary>
		/// Lowercase n0 is the same numeric specifier as N0; format specifiers are not
		/// case-sensitive here. Formatting with 2500 gives 2,500R under a comma-grouping culture.
		/// </summary>
		public string CareerLevelController_YoureSoClose {
			get {
				return "조금만 더 분발하세요! {0:n0}R을 더 획득하면 다음 이벤트가 개방됩니다.";
			}
		}
		/// <summary>
		/// The same {0:n0} rule applies as in YoureSoClose. The argument is followed directly by R
		/// with no space.
		/// </summary>
		public string CareerLevelController_YourNextEventUnlocks {
			get {
				return "{0:n0}R을 더 획득하면 다음 이벤트가 개방됩니다. 힘내세요!";
			}
		}
		/// <summary>
		/// CareerProgress_* labels that end with a colon precede a value. Faults, CareerProgress
		/// and Perfect carry no colon and stand alone.
		/// </summary>
		public string CareerProgress_AchievementBonus {
			get {
				return "업적 보너스:";
			}
		}
		public string CareerProgress_BackToBackBonus {
			get {
				return "백투백 보너스:";
			}
		}
		public string CareerProgress_BallsHitBonus {
			get {
				return "볼 히트 보너스:";
			}
		}
		public string CareerProgress_CareerProgress {
			get {
				return "커리어 진행도";
			}
		}
		public string CareerProgress_EventFinish {
			get {
				return "이벤트 최종 성적:";
			}
		}
		public string CareerProgress_Faults {
			get {
				return "폴트";
			}
		}
		public string CareerProgress_LongestRallyBonus {
			get {
				return "최장 랠리 보너스:";
			}
		}
		public string CareerProgress_NoFaultBonus {
			get {
				return "노 폴트 보너스:";
			}
		}
		public string CareerProgress_Perfect {
			get {
				return "퍼펙트!";
			}
		}
		public string CareerProgress_ReputationEarned {
			get {
				return "평판 획득:";
			}
		}
		public string CareerProgress_ReturnsBonus {
			get {
				return "리턴 보너스:";
			}
		}
		public string CareerProgress_TotalReputation {
			get {
				return "평판 합계:";
			}
		}
		/// <summary>
		/// A longer form of ArcadeQuitLegacyDialog_Body that adds that no reputation will be
		/// earned. Keep the two in step if the first sentence changes.
		/// </summary>
		public string CareerQuitLegacyDialog_Body {
			get {
				return "지금 종료하면 이 이벤트의 진행 내용을 잃게 되며, 평판을 얻을 수 없습니다.";
			}
		}
		/// <summary>
		/// Tells the player that only the current match restarts, not the whole tournament. It
		/// takes no argument.
		/// </summary>
		public string CareerTournamentRestartLegacyDialog_Body {
			get {
				return "토너먼트 전체가 아닌, 이 매치만 다시 시작합니다.";
			}
		}
		/// <summary>
		/// Common_* members are the shared short words (buttons, states and ranks) used across
		/// screens.
		/// </summary>
		public string Common_Back {
			get {
				return "뒤로";
			}
		}
		public string Common_Cancel {
			get {
				return "취소";
			}
		}
		public string Common_Demo {
			get {
				return "데모";
			}
		}
		public string Common_Feedback {
			get {
				return "피드백";
			}
		}
		/// <summary>
		/// The short ordinals Common_First to Common_Sixth return English suffix forms such as 5th.
		/// The *Place members return Korean rank text ending in 위, such as 5위, so use the member
		/// whose form the layout expects.
		/// </summary>
		public string Common_Fifth {
			get {
				return "5th";
			}
		}
		public string Common_FifthPlace {
			get {
				return "5위";
			}
		}
		public string Common_Finalist {
			get {
				return "결승 진출자";
			}
		}
		public string Common_First {
			get {
				return "1st";
			}
		}
		/// <summary>
		/// Returns the fourth-place text 4위. The short form 4th is under Common_Fourth, a separate
		/// member.
		/// </summary>
		public string Common_ForthPlace {
			get {
				return "4위";
			}
		}
		public string Common_Forum {
			get {
				return "포럼";
			}
		}
		public string Common_Fourth {
			get {
				return "4th";
			}
		}
		public string Common_Loading {
			get {
				return "불러오는 중...";
			}
		}
		public string Common_Ok {
			get {
				return "확인";
			}
		}
		/// <summary>
		/// QuarterFinalist and SemiFinalist are written as 8강 and 4강, which count the players left
		/// in the round: eight and four.
		/// </summary>
		public string Common_QuarterFinalist {
			get {
				return "8강 진출자";
			}
		}
		public string Common_Resume {
			get {
				return "재개하기";
			}
		}
		public string Common_Second {
			get {
				return "2nd";
			}
		}
		public string Common_SecondPlace {
			get {
				return "2위";
			}
		}
		public string Common_Select {
			get {
				return "선택";
			}
		}
		public string Common_SemiFinalist {
			get {
				return "4강 진출자";
			}
		}
		public string Common_Sixth {
			get {
				return "6th";
			}
		}
		public string Common_SixthPlace {
			get {
				return "6위";
			}
		}
		public string Common_Third {
			get {
				return "3rd";
			}
		}
		public string Common_ThirdPlace {
			get {
				return "3위";
			}
		}
		public string Common_Try {
			get {
				return "해보기";
			}
		}
		public string Common_UpdateNow {
			get {
				return "지금 업데이트";
			}
		}
		public string Common_Waiting {
			get {
				return "대기 중";
			}
		}
		/// <summary>
		/// Each member ending in _CN in this class returns a label ending in a colon: control_CN,
		/// skill_CN, speed_CN, stamina_CN and Wiff_Waff_says_CN.
		/// </summary>
		public string control_CN {
			get {
				return "컨트롤:";
			}
		}
		/// <summary>
		/// ControlsSheet_* members come as title and body pairs for grip, offset, opacity and
		/// touch. Grip has two option labels (Penhold, Western) and touch has two (Absolute,
		/// Relative).
		/// </summary>
		public string ControlsSheet_GripBody {
			get {
				return "라켓을 쥐는 스타일입니다.";
			}
		}
		public string ControlsSheet_GripPenhold {
			get {
				return "펜홀드";
			}
		}
		public string ControlsSheet_GripTitle {
			get {
				return "그립";
			}
		}
		public string ControlsSheet_GripWestern {
			get {
				return "웨스턴";
			}
		}
		public string ControlsSheet_OffsetBody {
			get {
				return "손가락 아래의 라켓 위치를 조정합니다.";
			}
		}
		public string ControlsSheet_OffsetTitle {
			get {
				return "오프셋";
			}
		}
		public string ControlsSheet_OpacityBody {
			get {
				return "라켓 투명도를 조정합니다.";
			}
		}
		public string ControlsSheet_OpacityTitle {
			get {
				return "투명도";
			}
		}
		public string ControlsSheet_Ticker {
			get {
				return "라켓 컨트롤을 조정합니다.";
			}
		}
		public string ControlsSheet_Title {
			get {
				return "컨트롤";
			}
		}
		public string ControlsSheet_TouchAbsolute {
			get {
				return "절대형";
			}
		}
		public string ControlsSheet_TouchBody {
			get {
				return "라켓이 손가락을 따라가는 방식입니다.";
			}
		}
		public string ControlsSheet_TouchRelative {
			get {
				return "상대형";
			}
		}
		public string ControlsSheet_TouchTitle {
			get {
				return "터치";
			}
		}
		/// <summary>
		/// Country_* members return display names in Korean. Country_Pirate, Country_TableTennis
		/// and Country_UnitedNationsOfMiletix return texts that are not real country names, so a
		/// list built from this group should not assume every entry is a country.
		/// </summary>
		public string Country_Argentina {
			get {
				return "아르헨티나";
			}
		}
		public string Country_Australia {
			get {
				return "호주";
			}
		}
		public string Country_Austria {
			get {
				return "오스트리아";
			}
		}
		public string Country_Azerbaijan {
			get {
				return "아제르바이잔";
			}
		}
		public string Country_Belarus {
			get {
				return "벨라루스";
			}
		}
		public string Country_Belgium {
			get {
				return "벨기에";
			}
		}
		public string Country_Brazil {
			get {
				return "브라질";
			}
		}
		public string Country_Bulgaria {
			get {
				return "불가리아";
			}
		}
		public string Country_Canada {
			get {
				return "캐나다";
			}
		}
		public string Country_Chile {
			get {
				return "칠레";
			}
		}
		public string Country_China {
			get {
				return "중국";
			}
		}
		public string Country_Colombia {
			get {
				return "콜롬비아";
			}
		}
		public string Country_CostaRica {
			get {
				return "코스타리카";
			}
		}
		public string Country_Croatia {
			get {
				return "크로아티아";
			}
		}
		public string Country_Cyprus {
			get {
				return "키프로스";
			}
		}
		public string Country_CzechRepublic {
			get {
				return "체코 공화국";
			}
		}
		public string Country_Denmark {
			get {
				return "덴마크";
			}
		}
		public string Country_Ecuador {
			get {
				return "에콰도르";
			}
		}
		public string Country_Egypt {
			get {
				return "이집트";
			}
		}
		/// <summary>
		/// England, Scotland and Wales have their own members next to Country_UnitedKingdom, so one
		/// player can map to either form depending on which member is read.
		/// </summary>
		public string Country_England {
			get {
				return "잉글랜드";
			}
		}
		public string Country_Estonia {
			get {
				return "에스토니아";
			}
		}
		public string Country_Finland {
			get {
				return "핀란드";
			}
		}
		public string Country_France {
			get {
				return "프랑스";
			}
		}
		public string Country_Germany {
			get {
				return "독일";
			}
		}
		public string Country_Greece {
			get {
				return "그리스";
			}
		}
		public string Country_HongKong {
			get {
				return "홍콩";
			}
		}
		public string Country_Hungary {
			get {
				return "헝가리";
			}
		}
		public string Country_Iceland {
			get {
				return "아이슬란드";
			}
		}
		public string Country_India {
			get {
				return "인도";
			}
		}
		public string Country_Indonesia {
			get {
				return "인도네시아";
			}
		}
		public string Country_Ireland {
			get {
				return "아일랜드";
			}
		}
		public string Country_Israel {
			get {
				return "이스라엘";
			}
		}
		public string Country_Italy {
			get {
				return "이탈리아";
			}
		}
		public string Country_Japan {
			get {
				return "일본";
			}
		}
		public string Country_Kazakhstan {
			get {
				return "카자흐스탄";
			}
		}
		public string Country_Kuwait {
			get {
				return "쿠웨이트";
			}
		}
		public string Country_Latvia {
			get {
				return "라트비아";
			}
		}
		public string Country_Lebanon {
			get {
				return "레바논";
			}
		}
		public string Country_Lithuania {
			get {
				return "리투아니아";
			}
		}
		public string Country_Luxembourg {
			get {
				return "룩셈부르크";
			}
		}
		public string Country_Malaysia {
			get {
				return "말레이시아";
			}
		}
		public string Country_Malta {
			get {
				return "몰타";
			}
		}
		public string Country_Mexico {
			get {
				return "멕시코";
			}
		}
		public string Country_Netherlands {
			get {
				return "네덜란드";
			}
		}
		public string Country_NewZealand {
			get {
				return "뉴질랜드";
			}
		}
		public string Country_Norway {
			get {
				return "노르웨이";
			}
		}
		public string Country_Pakistan {
			get {
				return "파키스탄";
			}
		}
		public string Country_Paraguay {
			get {
				return "파라과이";
			}
		}
		public string Country_Peru {
			get {
				return "페루";
			}
		}
		public string Country_Philippines {
			get {
				return "필리핀";
			}
		}
		public string Country_Pirate {
			get {
				return "해적";
			}
		}
		public string Country_Poland {
			get {
				return "폴란드";
			}
		}
		public string Country_Portugal {
			get {
				return "포르투갈";
			}
		}
		public string Country_Qatar {
			get {
				return "카타르";
			}
		}
		public string Country_Romania {
			get {
				return "루마니아";
			}
		}
		public string Country_Russia {
			get {
				return "러시아";
			}
		}
		public string Country_SaudiArabia {
			get {
				return "사우디아라비아";
			}
		}
		public string Country_Scotland {
			get {
				return "스코틀랜드";
			}
		}
		public string Country_Singapore {
			get {
				return "싱가포르";
			}
		}
		public string Country_Slovakia {
			get {
				return "슬로바키아";
			}
		}
		public string Country_Slovenia {
			get {
				return "슬로베니아";
			}
		}
		public string Country_SouthAfrica {
			get {
				return "남아프리카";
			}
		}
		public string Country_SouthKorea {
			get {
				return "대한민국";
			}
		}
		public string Country_Spain {
			get {
				return "스페인";
			}
		}
		public string Country_Sweden {
			get {
				return "스웨덴";
			}
		}
		public string Country_Switzerland {
			get {
				return "스위스";
			}
		}
		public string Country_TableTennis {
			get {
				return "탁구";
			}
		}
		public string Country_Taiwan {
			get {
				return "대만";
			}
		}
		public string Country_Thailand {
			get {
				return "태국";
			}
		}
		public string Country_Turkey {
			get {
				return "터키";
			}
		}
		public string Country_Ukraine {
			get {
				return "우크라이나";
			}
		}
		public string Country_UnitedArabEmirates {
			get {
				return "아랍에미레이트";
			}
		}
		public string Country_UnitedKingdom {
			get {
				return "영국";
			}
		}
		/// <summary>
		/// The returned text does not spell out the words in the member name. It can be reached
		/// only through this member, not derived from the name.
		/// </summary>
		public string Country_UnitedNationsOfMiletix {
			get {
				return "쿠토스 합중국";
			}
		}
		public string Country_UnitedStates {
			get {
				return "미국";
			}
		}
		public string Country_Uruguay {
			get {
				return "우루과이";
			}
		}
		public string Country_Vietnam {
			get {
				return "베트남";
			}
		}
		public string Country_Wales {
			get {
				return "웨일즈";
			}
		}
		/// <summary>
		/// The fixed default name contains a space and a digit. Any length or character rule
		/// applied to player names must accept it.
		/// </summary>
		public string Default_Name {
			get {
				return "플레이어 1";
			}
		}
		/// <summary>
		/// DisconnectConfirm_* members hold the body and title of one confirmation prompt; neither
		/// takes an argument.
		/// </summary>
		public string DisconnectConfirm_Body {
			get {
				return "연결을 끊고 홈 화면으로 돌아가시겠습니까?";
			}
		}
		public string DisconnectConfirm_Title {
			get {
				return "연결 끊기 확인";
			}
		}
		/// <summary>
		/// The P1 text has no format item, while the P2 text puts {0} before 님, so only the P2
		/// variant needs the other player's name.
		/// </summary>
		public string DisqualificationSplash_P1Disqualification {
			get {
				return "퇴장당했습니다!";
			}
		}
		public string DisqualificationSplash_P2Disqualification {
			get {
				return "{0} 님이 퇴장당했습니다!";
			}
		}
		/// <summary>
		/// Needs four arguments, {0} to {3}. With string.Format, passing fewer throws
		/// FormatException. In this word order {1}({2}) and {3} come before {0}, so arguments go by
		/// index, not by reading order. \r\n \r\n leaves a blank line that holds one space.
		/// </summary>
		public string Email_Body {
			get {
				return "안녕하세요, \r\n \r\n {1}({2}) {3}에서 Table Tennis Touch {0} 버전을 찾았습니다. 마음에 드실 것 같은데요?";
			}
		}
		/// <summary>
		/// Only indices 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25 have a description
		/// member, twelve in all. EventName_ runs 00 to 26, so a key built for any other index
		/// finds no property here.
		/// </summary>
		public string EventDescription_00 {
			get {
				return "위프워프가 발사하는 볼을 최대한 받아치세요. 참 쉽죠?!";
			}
		}
		public string EventDescription_02 {
			get {
				// The 90-second limit appears in these descriptions as plain digits. It is not a
				// format item and does not change if the timer does.
				return "90초 안에 최대한 많은 핀을 쓰러뜨려야 합니다.";
			}
		}
		public string EventDescription_04 {
			get {
				return "랠리 타임! 90초 안에 최대한의 리턴 기록을 세우세요.";
			}
		}
		public string EventDescription_07 {
			get {
				return "90초 동안 볼을 서브해 최대한 집 안에 집어넣어야 합니다.";
			}
		}
		public string EventDescription_09 {
			get {
				return "악랄한 상대와 랠리를 진행합니다. 시간이 충분할까요?";
			}
		}
		public string EventDescription_11 {
			get {
				return "손바닥만한 테이블에서 랠리를 진행합니다! 금메달을 사수할 수 있을까요?";
			}
		}
		public string EventDescription_13 {
			get {
				return "접힌 테이블의 목표물들을 맞혀 볼 컨트롤을 연습합니다.";
			}
		}
		public string EventDescription_16 {
			get {
				return "위프워프가 최고 속도로 볼을 발사합니다.";
			}
		}
		public string EventDescription_18 {
			get {
				return "목표물은 더 작고 공은 더 빠릅니다.";
			}
		}
		public string EventDescription_20 {
			get {
				return "마성의 스핀 실력을 가진 상대와 작은 테이블에서 랠리 대결을 벌입니다!";
			}
		}
		public string EventDescription_22 {
			get {
				return "시간이 지나면 링이 사라져, 난이도가 더 어려운 하프 테이블입니다!";
			}
		}
		public string EventDescription_25 {
			get {
				return "집 안으로 재빨리 볼을 서브해 시간을 벌어야 합니다.";
			}
		}
		/// <summary>
		/// EventDetails_* labels ending in a colon precede a value. MiniGame, Throwdown, Tournament
		/// and Training have no colon and name event kinds instead.
		/// </summary>
		public string EventDetails_ArenaTitle {
			get {
				return "경기장:";
			}
		}
		public string EventDetails_Challenge {
			get {
				return "도전:";
			}
		}
		public string EventDetails_Challenger {
			get {
				return "도전자:";
			}
		}
		public string EventDetails_EventType {
			get {
				return "이벤트 유형:";
			}
		}
		public string EventDetails_GameStyle {
			get {
				return "게임 스타일:";
			}
		}
		public string EventDetails_MiniGame {
			get {
				return "미니 게임";
			}
		}
		public string EventDetails_SessionCoach {
			get {
				return "세션 코치:";
			}
		}
		public string EventDetails_SessionDetails {
			get {
				return "세션 세부 사항:";
			}
		}
		public string EventDetails_SpecialGuest {
			get {
				return "특별 게스트:";
			}
		}
		public string EventDetails_Throwdown {
			get {
				return "결투";
			}
		}
		public string EventDetails_TopPrize {
			get {
				return "최고 상품:";
			}
		}
		public string EventDetails_Tournament {
			get {
				return "토너먼트";
			}
		}
		public string EventDetails_Training {
			get {
				return "훈련";
			}
		}
		/// <summary>
		/// Event names run from 00 to 26 with no gap, 27 members in all. Later entries reuse a
		/// mini-game name with II: 02 is 핀 공략 and 16 is 핀 공략 II.
		/// </summary>
		public string EventName_00 {
			get {
				return "정확도 도전";
			}
		}
		public string EventName_01 {
			get {
				// Names written in Latin letters inside event titles are kept as they are, between
				// Korean words.
				return "Rubber Vision 오픈";
			}
		}
		public string EventName_02 {
			get {
				return "핀 공략";
			}
		}
		public string EventName_03 {
			get {
				return "Chaudhary 도전";
			}
		}
		public string EventName_04 {
			get {
				return "리턴 경쟁";
			}
		}
		public string EventName_05 {
			get {
				return "Vasquez 밴티지";
			}
		}
		public string EventName_06 {
			get {
				return "Completely Batty 리그";
			}
		}
		public string EventName_07 {
			get {
				return "리틀 하우스";
			}
		}
		public string EventName_08 {
			get {
				return "클럽 챔피언";
			}
		}
		public string EventName_09 {
			get {
				return "리턴 경쟁 II";
			}
		}
		public string EventName_10 {
			get {
				return "Spin Doctors 소형 이벤트";
			}
		}
		public string EventName_11 {
			get {
				return "스퀘어";
			}
		}
		public string EventName_12 {
			get {
				return "Halvorsen의 아지트";
			}
		}
		public string EventName_13 {
			get {
				return "하프 테이블";
			}
		}
		public string EventName_14 {
			get {
				return "결전! Bengtsson";
			}
		}
		public string EventName_15 {
			get {
				return "Short Back And Sides 리그";
			}
		}
		public string EventName_16 {
			get {
				return "핀 공략 II";
			}
		}
		public string EventName_17 {
			get {
				return "국가대표 평가전";
			}
		}
		public string EventName_18 {
			get {
				return "정확도 도전 II";
			}
		}
		public string EventName_19 {
			get {
				return "Slick Dangerous 초대전";
			}
		}
		public string EventName_20 {
			get {
				return "스퀘어 II";
			}
		}
		public string EventName_21 {
			get {
				return "Ferreira 대항전";
			}
		}
		public string EventName_22 {
			get {
				return "하프 테이블 II";
			}
		}
		public string EventName_23 {
			get {
				return "Schulz와의 승부";
			}
		}
		public string EventName_24 {
			get {
				return "High Hits Hyper 리그";
			}
		}
		public string EventName_25 {
			get {
				return "리틀 하우스 II";
			}
		}
		public string EventName_26 {
			get {
				return "월드 챔피언";
			}
		}
		/// <summary>
		/// The *1Title members return the names of EventName_00, 02, 04, 07, 11 and 13 with an
		/// added I. EventName_00 is 정확도 도전 and this member is 정확도 도전 I.
		/// </summary>
		public string EventName_AccuracyZones1Title {
			get {
				return "정확도 도전 I";
			}
		}
		public string EventName_HalfTable1Title {
			get {
				return "하프 테이블 I";
			}
		}
		public string EventName_LittleHouses1Title {
			get {
				return "리틀 하우스 I";
			}
		}
		public string EventName_MostReturns1Title {
			get {
				return "리턴 경쟁 I";
			}
		}
		public string EventName_Skittles1Title {
			get {
				return "핀 공략 I";
			}
		}
		public string EventName_Squares1Title {
			get {
				return "스퀘어 I";
			}
		}
		/// <summary>
		/// {0} is the point target and {1} the format text. \r\n followed by a space starts the
		/// second line. Formatting with 11 puts 11점 선취 대결 on the first line.
		/// </summary>
		public string EventSheet_InAFirstToMatch {
			get {
				return "{0}점 선취 대결\r\n {1} 매치";
			}
		}
		public string EventSheet_Next {
			get {
				return "다음";
			}
		}
		/// <summary>
		/// Two arguments, the two player names, placed around vs before a fixed good-luck phrase.
		/// </summary>
		public string EventSheet_P1VsP2GoodLuck {
			get {
				return "{0} vs {1} - 행운을 빕니다!";
			}
		}
		public string EventSheet_Title {
			get {
				return "이벤트";
			}
		}
		/// <summary>
		/// Guest and host tickers form a pair. The guest text names the host through {0}, and the
		/// host text addresses the host through {0}.
		/// </summary>
		public string EventTypeSelect_FooterGuest {
			get {
				return "{0} 님의 게임 유형 선택을 기다리는 중";
			}
		}
		public string EventTypeSelect_FooterHost {
			get {
				return "{0} 님, 이제 호스트가 되었습니다! 게임 유형을 선택해 주세요.";
			}
		}
		public string fault_EM {
			get {
				return "폴트!";
			}
		}
		public string final {
			get {
				return "결승";
			}
		}
		/// <summary>
		/// Each First_to_* member fixes both numbers in its text. Best of 3 reads 3판 2승 (two wins
		/// out of three) and best of 5 reads 5판 3승 (three out of five), so these need no
		/// formatting.
		/// </summary>
		public string First_to_11_Best_of_3 {
			get {
				return "11점 선취 대결, 3판 2승";
			}
		}
		public string First_to_11_Best_of_5 {
			get {
				return "11점 선취 대결, 5판 3승";
			}
		}
		public string First_to_11_Single_Set {
			get {
				return "11점 선취 대결, 싱글 세트";
			}
		}
		public string First_to_5_Best_of_3 {
			get {
				return "5점 선취 대결, 3판 2승";
			}
		}
		public string First_to_5_Single_Set {
			get {
				return "5점 선취 대결, 싱글 세트";
			}
		}
		/// <summary>
		/// ForfeitConfirm_* members hold the body and title of one prompt. The body warns that
		/// quitting now loses a sportsmanship bonus; it takes no argument.
		/// </summary>
		public string ForfeitConfirm_Body {
			get {
				return "지금 종료하면 스포츠맨십 명성 보너스를 받을 수 없습니다.";
			}
		}
		public string ForfeitConfirm_Title {
			get {
				return "기권 확인";
			}
		}
		public string ForfeitSplash_Text {
			get {
				return "{0} 님 기권!";
			}
		}
		public string Game_Service_Play {
			get {
				return "Play게임";
			}
		}
		/// <summary>
		/// These three texts include their own parentheses, so a caller that adds brackets would
		/// show two pairs.
		/// </summary>
		public string GameResults_BestOfFive {
			get {
				return "(5판 3승)";
			}
		}
		public string GameResults_BestOfOne {
			get {
				return "(단판)";
			}
		}
		public string GameResults_BestOfThree {
			get {
				return "(3판 2승)";
			}
		}
		/// <summary>
		/// {0} is inserted between 게임 and an exclamation mark; the text takes a single argument.
		/// </summary>
		public string GameResults_Title {
			get {
				return "게임 {0}!";
			}
		}
		/// <summary>
		/// These texts name the platform's game service directly. The Lobby texts use the
		/// {{GameService}} token instead.
		/// </summary>
		public string GameService_AreYouSignedInToGameCenter {
			get {
				return "Game Center에 로그인하셨습니까?";
			}
		}
		public string GameService_SignIn {
			get {
				return "로그인";
			}
		}
		public string GameService_UpgradeRequired {
			get {
				return "업그레이드 필요";
			}
		}
		/// <summary>
		/// Five displayed lines, two of them empty apart from a space, because each \r\n is
		/// followed by a space.
		/// </summary>
		public string GameService_YouNeedToUpgradeYourGooglePlay {
			get {
				return "Google Play Services 앱을\r\n 업그레이드해야 합니다.\r\n \r\n 지금 업그레이드하시겠습니까?";
			}
		}
		public string GameService_YoureNotSignedIn {
			get {
				return "Game Center에 로그인하지 않았습니다. 로그인하고 다시 돌아오세요!";
			}
		}
		public string GameServiceMenuView_Achievements {
			get {
				return "업적";
			}
		}
		public string GameServiceMenuView_Goodbye {
			get {
				return "잘 가요!";
			}
		}
		public string GameServiceMenuView_Leaderboards {
			get {
				return "순위표";
			}
		}
		/// <summary>
		/// {0} followed by 님 takes the signed-in player's name.
		/// </summary>
		public string GameServiceMenuView_WelcomePlayer {
			get {
				return "반갑습니다, {0} 님.";
			}
		}
		public string get_ready_EM {
			get {
				return "준비하세요!";
			}
		}
		public string GlassTable_ExtraTime {
			get {
				return "추가 시간";
			}
		}
		public string Group_Based_Knockout {
			get {
				return "그룹 기반 넉아웃";
			}
		}
		public string group_stage {
			get {
				return "그룹 스테이지";
			}
		}
		/// <summary>
		/// ChampionshipPoint and KnockoutEvent_TournamentPoint are parallel labels for the two
		/// event kinds.
		/// </summary>
		public string GroupBasedKnockoutEvent_ChampionshipPoint {
			get {
				return "챔피언십 포인트";
			}
		}
		/// <summary>
		/// The fractions in these three texts are literal characters, not format items. Only 2Of4,
		/// 3Of4 and 4Of4 exist as members.
		/// </summary>
		public string GroupBasedKnockoutEvent_GroupStageExit2Of4 {
			get {
				return "그룹 스테이지 종료(2/4)";
			}
		}
		public string GroupBasedKnockoutEvent_GroupStageExit3Of4 {
			get {
				return "그룹 스테이지 종료(3/4)";
			}
		}
		public string GroupBasedKnockoutEvent_GroupStageExit4Of4 {
			get {
				return "그룹 스테이지 종료(4/4)";
			}
		}
		public string High_Score {
			get {
				return "최고 점수";
			}
		}
		/// <summary>
		/// The \" escapes put real quotation marks into the returned text, so they show on screen
		/// as part of the quote.
		/// </summary>
		public string HowToPlay_AccuracyZones1Description2 {
			get {
				return "\"다양하게 볼을 쳐서 모든 구역을 맞혀보세요.\"";
			}
		}
		/// <summary>
		/// Each HowToPlay_ mini-game has Description2 members for its first and second event, named
		/// 1 and 2; there is no Description1 member here.
		/// </summary>
		public string HowToPlay_AccuracyZones2Description2 {
			get {
				return "\"일관성이 중요합니다!\"";
			}
		}
		public string HowToPlay_HalfTable1Description2 {
			get {
				return "\"고득점을 얻으려면 멀티 보너스를 눈여겨보세요.\"";
			}
		}
		public string HowToPlay_HalfTable2Description2 {
			get {
				return "\"쉬운 도전이 아니죠! 무조건 높은 점수보단 멀티 보너스에 신경을 쓰세요.\"";
			}
		}
		/// <summary>
		/// The heading for the how-to-play screen. Unlike its neighbours, it has no quotation
		/// marks.
		/// </summary>
		public string HowToPlay_HowToPlay {
			get {
				return "플레이 방법";
			}
		}
		public string HowToPlay_LittleHouses1Description2 {
			get {
				return "\"볼에 스핀을 먹여야 합니다. 고급 서브를 기억하세요!\"";
			}
		}
		public string HowToPlay_LittleHouses2Description2 {
			get {
				return "\"시간이 금입니다. 빠르게 움직여야 해요!\"";
			}
		}
		public string HowToPlay_MostReturns1Description2 {
			get {
				return "\"여기선 스태미너와 집중력이 중요하죠.\"";
			}
		}
		public string HowToPlay_MostReturns2Description2 {
			get {
				return "\"볼을 통과시켜 시간 보너스를 얻으세요. 하지만 너무 과하면 안 됩니다!\"";
			}
		}
		public string HowToPlay_Skittles1Description2 {
			get {
				return "\"볼에서 핀까지 직선을 만드세요.\"";
			}
		}
		public string HowToPlay_Skittles2Description2 {
			get {
				return "\"길고 강한 스트로크로 볼에 더 많은 힘을 실어줄 수 있습니다.\"";
			}
		}
		public string HowToPlay_Squares1Description2 {
			get {
				return "\"느긋하게 심호흡을 하고 집중하세요.\"";
			}
		}
		public string HowToPlay_Squares2Description2 {
			get {
				return "\"도저히 불가능할 것 같지만, 사실 그렇지 않습니다. 멀티 보너스를 쌓으세요!\"";
			}
		}
		/// <summary>
		/// In-game notices come in numbered groups such as Good01 to Good14, Fantastic01 to
		/// Fantastic07 and LostLongRally01 to LostLongRally05. A caller picking one by number must
		/// stay within the numbers present.
		/// </summary>
		public string InGameNotifications_Ace01 {
			get {
				return "에이스!";
			}
		}
		/// <summary>
		/// Only BadServe01 here and Good05 hold {0}. string.Format ignores unused arguments, so
		/// formatting every variant with the name is harmless. Showing these two without formatting
		/// would leave the braces visible.
		/// </summary>
		public string InGameNotifications_BadServe01 {
			get {
				return "집중하세요, {0} 님!";
			}
		}
		public string InGameNotifications_BadServe02 {
			get {
				return "어설픈 서브";
			}
		}
		public string InGameNotifications_BadServe03 {
			get {
				return "집중하세요!";
			}
		}
		public string InGameNotifications_BadServe04 {
			get {
				return "평소 실력이 아니군요.";
			}
		}
		public string InGameNotifications_CpuAttackedBasicServe01 {
			get {
				return "더 강하게 서브해야 합니다!";
			}
		}
		public string InGameNotifications_CpuAttackedBasicServe02 {
			get {
				return "고급 서브를 기억하세요.";
			}
		}
		public string InGameNotifications_Fantastic01 {
			get {
				return "끝내줘요!";
			}
		}
		public string InGameNotifications_Fantastic02 {
			get {
				return "대단해요!";
			}
		}
		public string InGameNotifications_Fantastic03 {
			get {
				return "최고네요!";
			}
		}
		public string InGameNotifications_Fantastic04 {
			get {
				return "엄청나요";
			}
		}
		public string InGameNotifications_Fantastic05 {
			get {
				return "완벽해요!";
			}
		}
		public string InGameNotifications_Fantastic06 {
			get {
				return "굉장해요!";
			}
		}
		public string InGameNotifications_Fantastic07 {
			get {
				return "장난 아니네요!";
			}
		}
		public string InGameNotifications_Good01 {
			get {
				return "좋아요!";
			}
		}
		public string InGameNotifications_Good02 {
			get {
				return "잘했어요!";
			}
		}
		public string InGameNotifications_Good03 {
			get {
				return "멋져요!";
			}
		}
		public string InGameNotifications_Good04 {
			get {
				return "굳!";
			}
		}
		/// <summary>
		/// {0} followed by 님 expects the player's name, as in BadServe01.
		/// </summary>
		public string InGameNotifications_Good05 {
			get {
				return "{0} 님답네요!";
			}
		}
		public string InGameNotifications_Good06 {
			get {
				return "제대로네요!";
			}
		}
		public string InGameNotifications_Good07 {
			get {
				return "놀랍네요!";
			}
		}
		public string InGameNotifications_Good08 {
			get {
				return "좀 하네요!";
			}
		}
		public string InGameNotifications_Good09 {
			get {
				return "쩔어요!";
			}
		}
		public string InGameNotifications_Good10 {
			get {
				return "솜씨 좋네요!";
			}
		}
		public string InGameNotifications_Good11 {
			get {
				return "잘하셨어요!";
			}
		}
		public string InGameNotifications_Good12 {
			get {
				return "짱이에요!";
			}
		}
		public string InGameNotifications_Good13 {
			get {
				return "충격적이네요!";
			}
		}
		public string InGameNotifications_Good14 {
			get {
				return "독보적이에요!";
			}
		}
		public string InGameNotifications_Great01 {
			get {
				return "예술이네요!";
			}
		}
		public string InGameNotifications_Great02 {
			get {
				return "날렵하네요!";
			}
		}
		public string InGameNotifications_Great03 {
			get {
				return "탁구의 신이네요!";
			}
		}
		public string InGameNotifications_Long01 {
			get {
				return "길어요!";
			}
		}
		public string InGameNotifications_LostLongRally01 {
			get {
				return "아까워라!";
			}
		}
		public string InGameNotifications_LostLongRally02 {
			get {
				return "시도는 좋았어요!";
			}
		}
		public string InGameNotifications_LostLongRally03 {
			get {
				return "너무 셌어요.";
			}
		}
		public string InGameNotifications_LostLongRally04 {
			get {
				return "좀 과했어요!";
			}
		}
		public string InGameNotifications_LostLongRally05 {
			get {
				return "아쉽네요!";
			}
		}
		public string InGameNotifications_LostOnEdge01 {
			get {
				return "운이 없었네요.";
			}
		}
		public string InGameNotifications_LostOnEdge02 {
			get {
				return "빠졌네요!";
			}
		}
		public string InGameNotifications_LostOnEdge03 {
			get {
				return "걸렸네요!";
			}
		}
		public string InGameNotifications_LostOnNet01 {
			get {
				return "네트 조심해요!";
			}
		}
		public string InGameNotifications_LostOnNet02 {
			get {
				return "넷볼!";
			}
		}
		public string InGameNotifications_LostOnNet03 {
			get {
				return "네트네요!";
			}
		}
		public string InGameNotifications_LostPoint01 {
			get {
				return "이런!";
			}
		}
		/// <summary>
		/// MissedServe01 and MissedServe02 return identical text, so choosing between them changes
		/// nothing shown.
		/// </summary>
		public string InGameNotifications_MissedServe01 {
			get {
				return "아이고!";
			}
		}
		public string InGameNotifications_MissedServe02 {
			get {
				return "아이고!";
			}
		}
		public string InGameNotifications_Placement01 {
			get {
				return "잘 들어갔어요!";
			}
		}
		public string InGameNotifications_SideSpin01 {
			get {
				return "사이드 스핀!";
			}
		}
		public string InGameNotifications_SideSpin02 {
			get {
				return "잘 꺾었어요!";
			}
		}
		public string InGameNotifications_SmashGood01 {
			get {
				return "스매시 좋고!";
			}
		}
		public string InGameNotifications_SmashGood02 {
			get {
				return "빡!";
			}
		}
		public string InGameNotifications_SmashGreat01 {
			get {
				return "맙소사!";
			}
		}
		public string InGameNotifications_SmashGreat02 {
			get {
				return "힘 좋네요!";
			}
		}
		public string InGameNotifications_SmashGreat03 {
			get {
				return "역시 훌륭해요!";
			}
		}
		public string InGameNotifications_Stamina01 {
			get {
				return "멋진 랠리예요!";
			}
		}
		public string InGameNotifications_Stamina02 {
			get {
				return "스태미너 왕이군요!";
			}
		}
		public string InGameNotifications_Stamina03 {
			get {
				return "완전 마라톤이네요!";
			}
		}
		public string InGameNotifications_Volley01 {
			get {
				return "볼을 튕겨요!";
			}
		}
		public string InGameNotifications_Volley02 {
			get {
				return "볼을 먼저 튕겨야죠!";
			}
		}
		/// <summary>
		/// Returns the same text as PlayerCards_AllGoldLevelBody. The two keys share one title.
		/// </summary>
		public string King_Pong {
			get {
				return "탁구왕";
			}
		}
		public string Knockout {
			get {
				return "넉아웃";
			}
		}
		/// <summary>
		/// KnockoutEvent_* exit labels cover the first and second rounds; later exits use the
		/// Common_* finalist labels.
		/// </summary>
		public string KnockoutEvent_FirstRoundExit {
			get {
				return "1라운드 탈락";
			}
		}
		public string KnockoutEvent_SecondRoundExit {
			get {
				return "2라운드 탈락";
			}
		}
		public string KnockoutEvent_TournamentPoint {
			get {
				return "토너먼트 포인트";
			}
		}
		/// <summary>
		/// The Horizontal variants attach the possessive 의 after {0}, while
		/// KnockoutVertical_Quarters puts {0} directly before the round name. Each expects the
		/// event name as its only argument.
		/// </summary>
		public string KnockoutHorizontal_Quarters {
			get {
				return "{0}의 8강전입니다.";
			}
		}
		public string KnockoutHorizontal_Round2 {
			get {
				return "{0}의 2라운드입니다.";
			}
		}
		public string KnockoutHorizontal_Start {
			get {
				return "{0}에 잘 오셨습니다. 행운을 빕니다!";
			}
		}
		public string KnockoutVertical_Quarters {
			get {
				return "{0} 8강전";
			}
		}
		public string KnockoutVertical_Start {
			get {
				return "{0}의 시작은 그룹 스테이지입니다. 행운을 빕니다!";
			}
		}
		public string League {
			get {
				return "리그";
			}
		}
		/// <summary>
		/// The column headers GamesPlayed, GoalsConceded, GoalsScored, Losses and Wins return
		/// single lowercase Latin letters, and Pts returns pts. Columns sized for one to three
		/// characters would need checking if these texts change.
		/// </summary>
		public string LeagueTable_GamesPlayed {
			get {
				return "p";
			}
		}
		public string LeagueTable_GoalsConceded {
			get {
				return "a";
			}
		}
		public string LeagueTable_GoalsScored {
			get {
				return "f";
			}
		}
		/// <summary>
		/// {0} goes directly before 위, so the argument is a bare number: formatting with 2 gives
		/// 2위.
		/// </summary>
		public string LeagueTable_GroupStageSummaryTicker {
			get {
				return "그룹 스테이지를 {0}위로 완료했습니다.";
			}
		}
		/// <summary>
		/// {1} comes before {0} in this text. {1} precedes 그룹 스테이지 and {0} precedes 차, so arguments
		/// must be passed by index.
		/// </summary>
		public string LeagueTable_GroupStageTicker {
			get {
				return "{1} 그룹 스테이지의 3판 중 {0}차 경기입니다.";
			}
		}
		public string LeagueTable_KnockoutsTicker {
			get {
				return "넉아웃으로 진행합니다!";
			}
		}
		public string LeagueTable_LeagueStandings {
			get {
				return "리그 순위";
			}
		}
		public string LeagueTable_Losses {
			get {
				return "l";
			}
		}
		public string LeagueTable_MatchesCompleted {
			get {
				return "매치 완료함";
			}
		}
		/// <summary>
		/// Uses three arguments in the order {0}, {2}, {1}. {2} goes before 명 (the number of
		/// players) and {1} before 위 (the rank). Formatting with a name, 3 and 8 gives … 8명 중 3위로
		/// ….
		/// </summary>
		public string LeagueTable_MatchesFinished {
			get {
				return "{0} 님이 {2}명 중 {1}위로 완료했습니다.";
			}
		}
		public string LeagueTable_Pts {
			get {
				return "pts";
			}
		}
		public string LeagueTable_StandingsSummaryCongratulationsTicker {
			get {
				return "축하합니다!";
			}
		}
		/// <summary>
		/// {1} comes before {0}, so the first argument is what was won and the second is where it
		/// was won.
		/// </summary>
		public string LeagueTable_StandingsSummaryTicker {
			get {
				return "{1}에서 {0}를 차지했습니다.";
			}
		}
		/// <summary>
		/// The count of five is fixed text. Only the match number {0} and the event {1} vary.
		/// </summary>
		public string LeagueTable_StandingsTicker {
			get {
				return "{1}에서 5판 중 {0}판을 경기합니다.";
			}
		}
		public string LeagueTable_StandingsTickerLastMatch {
			get {
				return "{0} 최종 매치입니다. 행운을 빕니다!";
			}
		}
		/// <summary>
		/// Three lines: the first name, vs., then the second name. The second and third lines begin
		/// with a space because each \r\n is followed by one.
		/// </summary>
		public string LeagueTable_VS {
			get {
				return "{0}\r\n vs.\r\n {1}";
			}
		}
		public string LeagueTable_Wins {
			get {
				return "w";
			}
		}
		/// <summary>
		/// Three separate fragments. Each is complete on its own and none takes an argument.
		/// </summary>
		public string LeagueWonAfterLosingLastMatchAnimator_But {
			get {
				return "그러나";
			}
		}
		public string LeagueWonAfterLosingLastMatchAnimator_YouLost {
			get {
				return "패했습니다!";
			}
		}
		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague {
			get {
				return "리그에서는 승리했습니다!";
			}
		}
		/// <summary>
		/// Holds a literal vertical bar between its two words. The getter returns it unchanged, so
		/// the bar reaches whatever receives this text.
		/// </summary>
		public string Lessons_AdvancedServe {
			get {
				return "고급|서브";
			}
		}
		public string Lessons_Serve {
			get {
				return "서브";
			}
		}
		public string Lessons_Spin {
			get {
				return "스핀";
			}
		}
		public string Lessons_Title {
			get {
				return "레슨";
			}
		}
		public string Level_Unlocked {
			get {
				return "레벨 개방됨";
			}
		}
		/// <summary>
		/// Starts with an ellipsis and uses \r\n\r\n with no space after it, giving a truly empty
		/// line, unlike the \r\n-plus-space texts elsewhere.
		/// </summary>
		public string LittleHouseLegacyDialog_Body {
			get {
				return "...컴퓨터라도 마찬가지라고요!\r\n\r\n여기서는 고급 서브를 사용하셔야 합니다. 훈련한 내용을 기억하세요(두 번 눌러 프로페셔널한 서브 사용).";
			}
		}
		public string LittleHouseLegacyDialog_Title {
			get {
				return "그건 불가능해요...";
			}
		}
		/// <summary>
		/// Lobby_* members mostly come as Title and Body pairs for one dialog each. Only the bodies
		/// that name the other player take {0}.
		/// </summary>
		public string Lobby_AcceptRequestBody {
			get {
				return "{0} 님과 대결하시겠습니까?";
			}
		}
		public string Lobby_AcceptRequestTitle {
			get {
				return "초대 수락 확인";
			}
		}
		public string Lobby_ConnectingP2Body {
			get {
				return "연결하고 있습니다.";
			}
		}
		public string Lobby_ConnectingP2Title {
			get {
				return "연결 중...";
			}
		}
		public string Lobby_ConnectionFailBody {
			get {
				return "지금은 연결할 수 없습니다. 플러그를 확인하고 다시 시도하세요!";
			}
		}
		public string Lobby_ConnectionFailTitle {
			get {
				return "연결 실패!";
			}
		}
		public string Lobby_Discovering {
			get {
				return "로컬 네트워크에서 상대를 찾고 있습니다.";
			}
		}
		public string Lobby_FailedHandshakingBody {
			get {
				return "죄송합니다. 상대의 응답이 없습니다.";
			}
		}
		public string Lobby_FailedHandshakingTitle {
			get {
				return "연결 오류";
			}
		}
		/// <summary>
		/// Doubled braces are escapes in .NET composite formatting. Through string.Format,
		/// {{GameService}} comes out as {GameService} and uses up no argument. The getter itself
		/// returns the doubled form, so text shown without formatting keeps both pairs of braces.
		/// </summary>
		public string Lobby_GameCenterFailBody {
			get {
				return "{{GameService}}에 문제가 있습니다. 잠시 후 다시 시도하세요.";
			}
		}
		/// <summary>
		/// Holds the same escaped token as Lobby_GameCenterFailBody, with the same formatting rule.
		/// </summary>
		public string Lobby_GameCenterFailTitle {
			get {
				return "{{GameService}} 오류!";
			}
		}
		public string Lobby_Inbox {
			get {
				return "사서함";
			}
		}
		public string Lobby_InviteExpiredBody {
			get {
				return "죄송합니다. 초대가 더 이상 유효하지 않습니다.";
			}
		}
		public string Lobby_InviteExpiredTitle {
			get {
				return "초대 만료됨";
			}
		}
		public string Lobby_NetworkErrorBody {
			get {
				return "인터넷 연결을 확인하고 다시 시도하세요.";
			}
		}
		public string Lobby_NetworkErrorTitle {
			get {
				return "네트워크 오류!";
			}
		}
		public string Lobby_NoInternetBody {
			get {
				return "인터넷에 연결되었으며 에어플레인 모드가 아닌지 확인하세요.";
			}
		}
		public string Lobby_NoWifiBody {
			get {
				return "로컬 WiFi에 연결되었으며 에어플레인 모드가 아닌지 확인하세요.";
			}
		}
		/// <summary>
		/// {0} is the other player's name. The \r\n followed by a space splits the sentence across
		/// two lines.
		/// </summary>
		public string Lobby_P1NeedsToUpgradeBody {
			get {
				return "{0} 님과 같은 Table Tennis Touch\r\n 최신 버전이 필요합니다!";
			}
		}
		public string Lobby_P1NeedsToUpgradeButton {
			get {
				return "무료 업데이트";
			}
		}
		public string Lobby_P1NeedsToUpgradeTitle {
			get {
				return "업데이트 필요";
			}
		}
		/// <summary>
		/// P1 and P2 upgrade texts differ in who must update: this one names the other player
		/// through {0}.
		/// </summary>
		public string Lobby_P2NeedsToUpgradeBody {
			get {
				return "{0} 님이 Table Tennis Touch를\r\n 플레이어님과 같은 버전으로 업데이트해야 합니다.";
			}
		}
		public string Lobby_P2NeedsToUpgradeTitle {
			get {
				return "상대 버전 낮음";
			}
		}
		public string Lobby_PlayAFriend {
			get {
				return "친구와 플레이";
			}
		}
		public string Lobby_Presenting {
			get {
				return "연결되었습니다! 시작해 볼까요?!";
			}
		}
		public string Lobby_QuickGame {
			get {
				return "퀵 게임";
			}
		}
		public string Lobby_RequestDeclinedBody {
			get {
				return "...이상하네요.";
			}
		}
		public string Lobby_RequestDeclinedTitle {
			get {
				return "친구가 거절함";
			}
		}
		public string Lobby_RequestSentBody {
			get {
				return "{0} 님의 수락을 기다리고 있습니다.";
			}
		}
		public string Lobby_RequestSentTitle {
			get {
				return "초대 보냄";
			}
		}
		public string Lobby_SearchingTicker {
			get {
				return "지금은 로비가 조용하군요. 하지만 계속 소식을 전하겠습니다.";
			}
		}
		public string Lobby_SearchTheLobby {
			get {
				return "로비 검색";
			}
		}
		public string Lobby_SelectOption {
			get {
				return "옵션 선택:";
			}
		}
		public string Lobby_SendInvite {
			get {
				return "초대 전송";
			}
		}
		/// <summary>
		/// Lobby_Status* texts are short progress words ending in an ellipsis. RoomConnected
		/// returns the same text as Lobby_ConnectingP2Title.
		/// </summary>
		public string Lobby_StatusAcceptingInvitation {
			get {
				return "수락 중...";
			}
		}
		public string Lobby_StatusRoomConnected {
			get {
				return "연결 중...";
			}
		}
		public string Lobby_StatusSendingInvitation {
			get {
				return "대기 중...";
			}
		}
		/// <summary>
		/// Lobby_TimedOutBody names the other player through {0}; the handshaking variant takes no
		/// argument.
		/// </summary>
		public string Lobby_TimedOutBody {
			get {
				return "{0} 님의 응답이 없습니다.";
			}
		}
		public string Lobby_TimedOutHandshakingBody {
			get {
				return "죄송합니다. 상대가 제때 응답하지 않았습니다.";
			}
		}
		public string Lobby_TimedOutHandshakingTitle {
			get {
				return "연결 시간 초과";
			}
		}
		public string Lobby_TimedOutTitle {
			get {
				return "응답 없음";
			}
		}
		public string Lobby_TypeTicker {
			get {
				return "로비에서 기다리지 않으셔도 됩니다. 친구를 초대해보세요!";
			}
		}
		/// <summary>
		/// LostConnection_Body_LocalOnly keeps the first sentence and drops the remote-location
		/// sentence. Its second line break has no space after it, while this one does.
		/// </summary>
		public string LostConnection_Body {
			get {
				return "상대와의 연결이 너무 약해 빠른 게임을 진행할 수 없습니다.\r\n \r\n 상대가 매우 먼 지역에 있거나 인터넷 연결 상태가 나쁠 수 있습니다. 다시 시도해 보세요.";
			}
		}
		public string LostConnection_Body_LocalOnly {
			get {
				return "상대와의 연결이 너무 약해 빠른 게임을 진행할 수 없습니다.\r\n \r\n다시 시도해 보세요.";
			}
		}
		public string LostConnection_Title {
			get {
				return "연결 약함";
			}
		}
		/// <summary>
		/// Holds the same {{GameService}} escape as the Lobby texts, so it needs formatting to show
		/// single braces.
		/// </summary>
		public string LostConnectionGameCenter_Body {
			get {
				return "{{GameService}}에서 연결을 끊었습니다. 실망이네요.";
			}
		}
		/// <summary>
		/// MainMenu_* members are one- or two-word menu labels. Several match other members, such
		/// as MainMenu_Arcade with arcade and MainMenu_QuickGame with Lobby_QuickGame.
		/// </summary>
		public string MainMenu_Arcade {
			get {
				return "아케이드";
			}
		}
		public string MainMenu_Audio {
			get {
				return "오디오";
			}
		}
		public string MainMenu_Career {
			get {
				return "커리어";
			}
		}
		public string MainMenu_Controls {
			get {
				return "컨트롤";
			}
		}
		public string MainMenu_Language {
			get {
				return "언어";
			}
		}
		public string MainMenu_Multiplayer {
			get {
				return "멀티 플레이";
			}
		}
		public string MainMenu_Options {
			get {
				return "옵션";
			}
		}
		public string MainMenu_QuickGame {
			get {
				return "퀵 게임";
			}
		}
		public string MainMenu_Tutorial {
			get {
				return "튜토리얼";
			}
		}
		/// <summary>
		/// The \r\n followed by a space splits the question over two lines.
		/// </summary>
		public string MainMenuView_AreYouSureYouWantToLeaveTTT {
			get {
				return "Table Tennis Touch를\r\n 종료하시겠습니까?";
			}
		}
		public string MainMenuView_LetsHitSomeBalls {
			get {
				return "안녕하세요, {0} 님. 신나게 즐겨보실까요!?";
			}
		}
		public string match_point {
			get {
				return "매치 포인트";
			}
		}
		public string match_results {
			get {
				return "매치 결과";
			}
		}
		/// <summary>
		/// Formatting with 11 and the text of single_set gives 11점 선취 대결, 싱글 세트, the same text
		/// First_to_11_Single_Set returns.
		/// </summary>
		public string MatchIntroduction_FirstTo {
			get {
				return "{0}점 선취 대결, {1}";
			}
		}
		public string MatchMakingCard_Select {
			get {
				return "선택하여 초대:";
			}
		}
		public string MatchResults_GameResults {
			get {
				return "게임 결과";
			}
		}
		public string MatchResults_MatchStatistics {
			get {
				return "매치 통계";
			}
		}
		/// <summary>
		/// Three labels on three lines, each ending in a colon, matched line for line by
		/// MatchResults_PointsForWinning.
		/// </summary>
		public string MatchResults_PointsAgainst {
			get {
				return "내준 점수:\r\n 단순 실수:\r\n 서비스 폴트:";
			}
		}
		public string MatchResults_PointsForWinning {
			get {
				return "획득한 점수:\r\n 위닝 샷:\r\n 에이스:";
			}
		}
		public string MatchStatus_Go {
			get {
				return "시작";
			}
		}
		public string MatchStatus_LetSubtitle {
			get {
				return "서비스 리플레이";
			}
		}
		/// <summary>
		/// Returns the English word Let as its title, while the subtitle underneath it is Korean.
		/// </summary>
		public string MatchStatus_LetTitle {
			get {
				return "Let";
			}
		}
		public string MatchStatus_SuddenDeathSubtitle {
			get {
				return "다음 점수로 승패 결정!";
			}
		}
		public string MatchStatus_SuddenDeathTitle {
			get {
				return "서든데스";
			}
		}
		/// <summary>
		/// The subtitle reads as winning on two points in a row. The rule appears only as text
		/// here.
		/// </summary>
		public string MatchStatus_TieBreakSubtitle {
			get {
				return "2연속 득점 시 승리!";
			}
		}
		public string MatchStatus_TieBreakTitle {
			get {
				return "타이브레이크";
			}
		}
		public string MatchStatus_YouReceiveTitle {
			get {
				return "상대 서브";
			}
		}
		/// <summary>
		/// MatchStatus_YourServeTitle and MatchStatus_YouReceiveTitle are the two serve-state
		/// titles.
		/// </summary>
		public string MatchStatus_YourServeTitle {
			get {
				return "내 서브";
			}
		}
		public string Max_Multiplier {
			get {
				return "최대 멀티 보너스";
			}
		}
		public string MiniGameSelect_GlassTableTitle {
			get {
				return "글래스 테이블";
			}
		}
		public string MiniGameSelect_SessionDetails {
			get {
				return "목표와 고득점을 향해 경주합니다. 연속 히트로 멀티 보너스를 노리세요!";
			}
		}
		/// <summary>
		/// MiniGameSelect_TickerGuest names the host through {0}; the host ticker takes no
		/// argument.
		/// </summary>
		public string MiniGameSelect_TickerGuest {
			get {
				return "{0} 님의 플레이 시작을 기다리는 중";
			}
		}
		public string MiniGameSelect_TickerHost {
			get {
				return "시작하려면 플레이를 누르세요.";
			}
		}
		public string minis {
			get {
				return "미니";
			}
		}
		/// <summary>
		/// Holds the {{GameService}} escape, so it needs formatting to show single braces.
		/// </summary>
		public string ModeSelect_Footer {
			get {
				return "로컬 WiFi나 {{GameService}} 온라인 중 하나를 선택하세요.";
			}
		}
		public string ModeSelect_Local {
			get {
				return "로컬";
			}
		}
		public string ModeSelect_Online {
			get {
				return "온라인";
			}
		}
		/// <summary>
		/// {0} goes directly before 초 (seconds), so formatting with 5 gives 5초 보너스. There is no
		/// format specifier, so the number prints in its default form, including a minus sign if
		/// negative.
		/// </summary>
		public string MostReturns_Bonus {
			get {
				return "{0}초 보너스";
			}
		}
		public string MostReturns_Penalty {
			get {
				return "{0}초 페널티";
			}
		}
		/// <summary>
		/// The \r\n followed by a space makes this a two-line label whose second line starts with a
		/// space. MultiplayerMatchResults_LuckyDip is built the same way.
		/// </summary>
		public string MultiplayerMatchResults_Aborted {
			get {
				return "매치\r\n 포기함";
			}
		}
		/// <summary>
		/// Returns the Latin letters DQ rather than Korean text.
		/// </summary>
		public string MultiplayerMatchResults_Disqualification {
			get {
				return "DQ";
			}
		}
		public string MultiplayerMatchResults_Forfeit {
			get {
				return "기권";
			}
		}
		public string MultiplayerMatchResults_GoodSport {
			get {
				return "스포츠맨십";
			}
		}
		public string MultiplayerMatchResults_LevelBonus {
			get {
				return "레벨 보너스";
			}
		}
		public string MultiplayerMatchResults_LuckyDip {
			get {
				return "행운\r\n 뽑기";
			}
		}
		public string MultiplayerMatchResults_New {
			get {
				return "신규!";
			}
		}
		public string MultiplayerMatchResults_Rematch {
			get {
				return "재매치";
			}
		}
		public string MultiplayerMatchResults_Total {
			get {
				return "합계";
			}
		}
		public string MultiplayerMatchResults_Winner {
			get {
				return "승자";
			}
		}
		public string MultiplayerMatchResults_WonByDefault {
			get {
				return "부전승";
			}
		}
		/// <summary>
		/// Returns the same text as OverlayMessages_YouLose.
		/// </summary>
		public string MultiplayerMatchResultsSplash_Lose {
			get {
				return "패배!";
			}
		}
		public string New_Event_Unlocked {
			get {
				return "새 이벤트 개방됨";
			}
		}
		public string New_Skin {
			get {
				return "신규 스킨";
			}
		}
		public string New_Weapon {
			get {
				return "신규 라켓";
			}
		}
		public string no {
			get {
				return "아니요";
			}
		}
		public string No_network_found {
			get {
				return "네트워크 없음";
			}
		}
		public string OpponentQuit_Body {
			get {
				return "친구가 나갔습니다. 혹시 나쁜 말이라도 하셨나요?";
			}
		}
		/// <summary>
		/// {0} is the name of the player who left. The body that goes with it takes no argument.
		/// </summary>
		public string OpponentQuit_Title {
			get {
				return "{0} 님 나감!";
			}
		}
		public string OptionsController_ChangeTheGameLanguage {
			get {
				return "게임 언어를 변경합니다.";
			}
		}
		public string OptionsController_Restore {
			get {
				return "복구";
			}
		}
		public string OptionsController_TailorTheGameToSuitYou {
			get {
				return "자신에게 맞게 게임을 조정하거나 제작진을 살펴봅니다!";
			}
		}
		public string OptionsCredits_Strap {
			get {
				return "들러서 인사해 주세요!";
			}
		}
		public string OptionsCredits_Title {
			get {
				return "제작진";
			}
		}
		/// <summary>
		/// {0} is inserted after 버전 and a space. A version string passes through unchanged as a
		/// string argument.
		/// </summary>
		public string OptionsCredits_Version {
			get {
				return "버전 {0}";
			}
		}
		public string OptionsLanguage_Apply {
			get {
				return "적용";
			}
		}
		/// <summary>
		/// OptionsLanguage_LanguageDialogue* members hold the body and title of the
		/// confirm-language dialog.
		/// </summary>
		public string OptionsLanguage_LanguageDialogueBody {
			get {
				return "Table Tennis Touch가 선택한 언어로 재시작됩니다.";
			}
		}
		public string OptionsLanguage_LanguageDialogueTitle {
			get {
				return "언어 변경 확인";
			}
		}
		public string OptionsLanguage_Title {
			get {
				return "언어";
			}
		}
		public string OverlayMessages_ChangeEnds {
			get {
				return "끝 변경";
			}
		}
		public string OverlayMessages_GamePoint {
			get {
				return "게임 포인트";
			}
		}
		public string OverlayMessages_ReplayPoint {
			get {
				return "포인트 리플레이";
			}
		}
		public string OverlayMessages_WaitingForPlayerToServe {
			get {
				return "{0} 님의 서브를 기다리고 있습니다.";
			}
		}
		public string OverlayMessages_YouLose {
			get {
				return "패배!";
			}
		}
		public string OverlayMessages_YouNeedToServe {
			get {
				return "서브를 해야 합니다!";
			}
		}
		public string OverlayMessages_YouWin {
			get {
				return "승리!";
			}
		}
		/// <summary>
		/// {0} followed by 님 expects a player name.
		/// </summary>
		public string PH_wins_EM {
			get {
				return "{0} 님 승리!";
			}
		}
		public string play {
			get {
				return "플레이";
			}
		}
		/// <summary>
		/// Level bodies reuse texts found elsewhere: AllGold matches King_Pong, WorldChamp matches
		/// World_Champion, and Club, National and International match the Binder_* members.
		/// </summary>
		public string PlayerCards_AllGoldLevelBody {
			get {
				return "탁구왕";
			}
		}
		public string PlayerCards_ClubLevelBody {
			get {
				return "클럽";
			}
		}
		public string PlayerCards_InternationalLevelBody {
			get {
				return "인터내셔널";
			}
		}
		public string PlayerCards_LevelTitle {
			get {
				return "레벨:";
			}
		}
		public string PlayerCards_NationalLevelBody {
			get {
				return "내셔널";
			}
		}
		public string PlayerCards_RatingTitle {
			get {
				return "등급:";
			}
		}
		public string PlayerCards_WorldChampLevelBody {
			get {
				return "월드 챔피언";
			}
		}
		public string PointOfSale_BlockWhilstConnectingToStoreBody {
			get {
				return "(인터넷 연결이 유효한지 확인하세요)";
			}
		}
		/// <summary>
		/// PointOfSale_* titles put {0} before a particle or a word, so the argument is the store
		/// name.
		/// </summary>
		public string PointOfSale_BlockWhilstConnectingToStoreTitle {
			get {
				return "{0}에 연결 중...";
			}
		}
		/// <summary>
		/// Unlike the other PointOfSale texts, this body names the store account in fixed words and
		/// has no format item.
		/// </summary>
		public string PointOfSale_NoTransactionsToRestoreBody {
			get {
				return "iTunes에서 이 Apple ID로 구매한 내역이 없습니다.";
			}
		}
		public string PointOfSale_NoTransactionsToRestoreTitle {
			get {
				return "복구할 내역 없음";
			}
		}
		public string PointOfSale_StoreUnavailableBody {
			get {
				return "스토어에 연결할 수 없습니다. 인터넷 연결을 확인하고 다시 시도하세요.";
			}
		}
		public string PointOfSale_StoreUnavailableTitle {
			get {
				return "{0} 이용 불가";
			}
		}
		/// <summary>
		/// The body puts {0} at the start of the sentence; it is the same store-name argument as
		/// the titles.
		/// </summary>
		public string PointOfSale_TransactionFailedBody {
			get {
				return "{0}에서 주문을 처리하지 못했습니다. 잠시 후 다시 시도해 보세요.";
			}
		}
		public string PointOfSale_TransactionFailedTitle {
			get {
				return "{0} 거부";
			}
		}
		public string PointOfSale_TransactionsRestoredBody {
			get {
				return "이전 구매 내역이 복구되었습니다.";
			}
		}
		public string PointOfSale_TransactionsRestoredTitle {
			get {
				return "구매 복구됨!";
			}
		}
		/// <summary>
		/// P and R in these explanations are plain letters. They match the P and R suffixes placed
		/// after numbers in BatSkinSelector_Ticker and the CareerLevelController tickers.
		/// </summary>
		public string PrestigeExplained_Body {
			get {
				return "멀티 플레이에서 명성을 얻으세요. 충분한 P(명성)을 얻으면 행운 뽑기로 라켓 스킨 획득에 도전할 수 있습니다!";
			}
		}
		public string PrestigeExplained_FooterText {
			get {
				return "다음 행운 뽑기:";
			}
		}
		public string PrestigeExplained_Title {
			get {
				return "멀티 플레이 명성";
			}
		}
		public string quarter_final {
			get {
				return "8강전";
			}
		}
		public string quick_tips {
			get {
				return "간편 팁";
			}
		}
		/// <summary>
		/// Three arguments: two names around vs, and {2} before 판 과반승. Formatting with 3 as the
		/// last argument ends the text with 3판 과반승, the same wording as best_of_PH.
		/// </summary>
		public string QuickGame_Ticker {
			get {
				return "{0} vs {1} - {2}판 과반승";
			}
		}
		public string QuickGameQuitterLegacyDialog_Body {
			get {
				return "정말 종료하시겠습니까?";
			}
		}
		public string QuickGameRestartLegacyDialog_Body {
			get {
				return "정말 다시 시작하시겠습니까?";
			}
		}
		/// <summary>
		/// QuickTips_0 to QuickTips_7, eight members numbered without padding. An index outside 0
		/// to 7 finds no member here.
		/// </summary>
		public string QuickTips_0 {
			get {
				return "손가락을 빨리 움직일수록 더 빠르게 볼을 칩니다. 최대한 빨리 움직여 강하게 후려치세요!";
			}
		}
		public string QuickTips_1 {
			get {
				return "고급 서브를 하려면 테이블 베이스라인 아래를 두 번 눌러 볼을 토스하세요.";
			}
		}
		public string QuickTips_2 {
			get {
				return "매치 중에 BOOST를 추가해, 볼을 더 빠르게 치고 스핀을 더할 수 있습니다.";
			}
		}
		public string QuickTips_3 {
			get {
				return "샷에 스핀을 더하려면 볼을 친 다음, 스핀을 줄 방향으로 손가락을 빠르게 드래그하세요.";
			}
		}
		public string QuickTips_4 {
			get {
				return "샷 거리, 각도, 속도, 스핀을 다양하게 바꿔 상대를 농락하세요!";
			}
		}
		/// <summary>
		/// The count of nine rackets appears as fixed text. It agrees with the nine
		/// BatData_Description members here, and the two should change together.
		/// </summary>
		public string QuickTips_5 {
			get {
				return "게임에는 총 9가지 라켓이 있습니다. 커리어 모드에서 평판 포인트를 모아 더 좋은 라켓을 차지해 보세요.";
			}
		}
		public string QuickTips_6 {
			get {
				return "볼을 치기 전에 잊지 말고 한 번 튕기세요. 탁구에서는 발리가 허용되지 않습니다!";
			}
		}
		public string QuickTips_7 {
			get {
				return "이벤트에서 금메달을 따지 못해도, 나중에 다시 도전해 평판을 모두 획득할 수 있습니다.";
			}
		}
		public string quit {
			get {
				return "나가기";
			}
		}
		public string Quit_QM {
			get {
				return "나가시겠습니까?";
			}
		}
		/// <summary>
		/// {0} is the store name. \r\n\r\n with no space leaves truly empty lines between the
		/// paragraphs.
		/// </summary>
		public string RateUs_Body {
			get {
				return "Table Tennis Touch를 즐기고 계신가요?\r\n그렇다면 {0}에서 평점을 남겨 저희에게 도움을 주실 수 있습니다.\r\n\r\n또한 제안하실 사항이 있다면 이메일을 보내주세요. 여러분의 의견은 소중하니까요!";
			}
		}
		public string RateUs_Email {
			get {
				return "이메일";
			}
		}
		public string RateUs_Never {
			get {
				return "안 함";
			}
		}
		public string RateUs_RateUs {
			get {
				return "평가";
			}
		}
		/// <summary>
		/// Long and short title variants both take {0} followed by 님, so the caller passes the
		/// player's name to either.
		/// </summary>
		public string RateUs_TitleLongMessage {
			get {
				return "안녕하세요, {0} 님!";
			}
		}
		public string RateUs_TitleShortMessage {
			get {
				return "반가워요, {0} 님!";
			}
		}
		public string Ready {
			get {
				return "준비";
			}
		}
		/// <summary>
		/// ReputationExplained_* mirrors the PrestigeExplained_* set: a title, a body and a footer
		/// label, plus FooterAll for when every event is open.
		/// </summary>
		public string ReputationExplained_Body {
			get {
				return "평판은 커리어에서의 성과를 보여주는 척도입니다. 랭크를 올려 이벤트, 라켓, 상대를 개방하려면 반드시 평판(R)을 얻어야 합니다.";
			}
		}
		public string ReputationExplained_FooterAll {
			get {
				return "모든 이벤트를 개방했습니다!";
			}
		}
		public string ReputationExplained_FooterText {
			get {
				return "다음 커리어 이벤트 개방까지:";
			}
		}
		public string ReputationExplained_Title {
			get {
				return "커리어 평판";
			}
		}
		public string restart {
			get {
				return "재시작";
			}
		}
		public string Restart_QM {
			get {
				return "다시 시작할까요?";
			}
		}
		public string returns {
			get {
				return "리턴";
			}
		}
		/// <summary>
		/// round_1 and round_2 match the KnockoutEvent_*RoundExit labels. Later rounds use
		/// quarter_final, semi_final and final.
		/// </summary>
		public string round_1 {
			get {
				return "1라운드";
			}
		}
		public string round_2 {
			get {
				return "2라운드";
			}
		}
		public string Searching_EL {
			get {
				return "검색 중...";
			}
		}
		public string semi_final {
			get {
				return "4강전";
			}
		}
		public string sign_out {
			get {
				return "로그아웃";
			}
		}
		public string single_set {
			get {
				return "싱글 세트";
			}
		}
		public string skill_CN {
			get {
				return "기술:";
			}
		}
		public string skins {
			get {
				return "스킨";
			}
		}
		/// <summary>
		/// The two SlowDown bodies differ only in the binder named at the start; SlowDown_Title is
		/// shared.
		/// </summary>
		public string SlowDown_InternationalBinder {
			get {
				return "인터내셔널 카드를 얻으려면 평판이 더 필요합니다. 분발하세요!";
			}
		}
		public string SlowDown_NationalBinder {
			get {
				return "내셔널 카드를 얻으려면 평판이 더 필요합니다. 분발하세요!";
			}
		}
		public string SlowDown_Title {
			get {
				return "잠깐만요!";
			}
		}
		public string speed_CN {
			get {
				return "속도:";
			}
		}
		public string stamina_CN {
			get {
				return "스태미너:";
			}
		}
		/// <summary>
		/// {0} is the event name, placed before 결승전; The_Semi_Finals_of_the_PH_FS follows the same
		/// pattern with 4강전.
		/// </summary>
		public string The_Final_of_the_PH_FS_Good_luck_EM {
			get {
				return "{0} 결승전입니다. 행운을 빕니다!";
			}
		}
		public string The_Semi_Finals_of_the_PH_FS {
			get {
				return "{0} 4강전입니다.";
			}
		}
		public string Time_Out {
			get {
				return "타임 아웃";
			}
		}
		/// <summary>
		/// Returns the same text as CareerProgress_Faults, while TimesUp_Faults adds a colon.
		/// </summary>
		public string TimedEventsCommon_Faults {
			get {
				return "폴트";
			}
		}
		public string TimedEventsCommon_HousesHit {
			get {
				return "집 명중";
			}
		}
		public string TimedEventsCommon_PersonalBest {
			get {
				return "개인 최고 기록!";
			}
		}
		public string TimedEventsCommon_Score {
			get {
				return "점수";
			}
		}
		public string TimedEventsCommon_Skittles {
			get {
				return "핀 공략";
			}
		}
		public string TimedEventsCommon_ZonesHit {
			get {
				return "구역 명중";
			}
		}
		/// <summary>
		/// The quoted word 준비 matches the text returned by Ready, so the two should change
		/// together.
		/// </summary>
		public string TimeOut_Ticker {
			get {
				return "타임 아웃이 선언됐습니다! 재개하려면 '준비'를 누르세요.";
			}
		}
		/// <summary>
		/// Differs from Time_Out only by the missing space, so the two are separate strings even
		/// though they read alike.
		/// </summary>
		public string TimeOut_Title {
			get {
				return "타임아웃";
			}
		}
		public string times_up_EM {
			get {
				return "시간 종료!";
			}
		}
		public string TimesUp_BackToBack {
			get {
				return "백투백:";
			}
		}
		public string TimesUp_BallsHit {
			get {
				return "볼 히트:";
			}
		}
		/// <summary>
		/// Medal texts are two lines each. The second line starts with a space because each \r\n is
		/// followed by one.
		/// </summary>
		public string TimesUp_BronzeMedal {
			get {
				return "동메달입니다!\r\n 수고하셨습니다!";
			}
		}
		public string TimesUp_Faults {
			get {
				return "폴트:";
			}
		}
		public string TimesUp_Game {
			get {
				return "이 게임:";
			}
		}
		public string TimesUp_GoldMedal {
			get {
				return "금메달입니다!\r\n 정말 놀라운 솜씨군요!";
			}
		}
		public string TimesUp_LongestRally {
			get {
				return "최장 랠리:";
			}
		}
		public string TimesUp_NewPersonalBest {
			get {
				return "개인 최고 신기록:";
			}
		}
		public string TimesUp_NewRecord {
			get {
				return "신기록";
			}
		}
		public string TimesUp_NoMedal {
			get {
				return "이번엔 메달을 따지 못했습니다. 노력하세요!";
			}
		}
		/// <summary>
		/// TimesUp_PersonalBest, TimesUp_NewPersonalBest and TimesUp_PreviousRecord are labels
		/// ending in a colon that precede a value.
		/// </summary>
		public string TimesUp_PersonalBest {
			get {
				return "개인 최고 기록:";
			}
		}
		public string TimesUp_PersonalBestNoMedal {
			get {
				return "이번엔메달을따지못했지만,개인최고기록을경신했습니다!";
			}
		}
		public string TimesUp_PreviousRecord {
			get {
				return "이전 기록:";
			}
		}
		public string TimesUp_Retry {
			get {
				return "재시도";
			}
		}
		public string TimesUp_SecondsSaved {
			get {
				return "단축한 시간:";
			}
		}
		public string TimesUp_SilverMedal {
			get {
				return "은메달입니다!\r\n 좋은 성적이군요. 화이팅입니다!";
			}
		}
		public string TournamentType_GroupBasedKnockout {
			get {
				return "그룹 기반 넉아웃";
			}
		}
		/// <summary>
		/// The whole text is {0}, so formatting returns the argument unchanged: string.Format with
		/// "X" gives "X". Read without formatting, it shows the literal braces.
		/// </summary>
		public string TournamentWonAnimator_TheAsPrefix {
			get {
				return "{0}";
			}
		}
		public string TrophiesView_Awards {
			get {
				return "수상";
			}
		}
		/// <summary>
		/// Two labels on two lines; the \r\n followed by a space starts the second line with a
		/// space.
		/// </summary>
		public string TrophiesView_TrophiesWonTrophiesRemaining {
			get {
				return "획득한 트로피:\r\n 남은 트로피:";
			}
		}
		/// <summary>
		/// {0} goes between 업적 and 개, so formatting with 3 gives 업적3개를달성했습니다!. WonSingleAchievement
		/// covers the single case and takes no argument.
		/// </summary>
		public string TrophiesWon_WonMultipleAchievements {
			get {
				return "업적{0}개를달성했습니다!";
			}
		}
		public string TrophiesWon_WonSingleAchievement {
			get {
				return "업적을 달성했습니다!";
			}
		}
		/// <summary>
		/// Trophy texts run from 000 to 036 with three-digit suffixes, 37 members in all. A key
		/// outside that range matches no member.
		/// </summary>
		public string TrophyData_TrophyData_000 {
			get {
				return "첫 토너먼트 완료";
			}
		}
		public string TrophyData_TrophyData_001 {
			get {
				return "첫 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_002 {
			get {
				return "토너먼트 5번 완료";
			}
		}
		public string TrophyData_TrophyData_003 {
			get {
				return "스트레이트 세트로 승리";
			}
		}
		public string TrophyData_TrophyData_004 {
			get {
				return "타이브레이크로 승리";
			}
		}
		/// <summary>
		/// Scores such as 11-0 and 0-11 are fixed characters, not format items.
		/// </summary>
		public string TrophyData_TrophyData_005 {
			get {
				return "11-0으로 승리";
			}
		}
		public string TrophyData_TrophyData_006 {
			get {
				return "0-11로 패배";
			}
		}
		public string TrophyData_TrophyData_007 {
			get {
				return "토너먼트 1위 차지";
			}
		}
		public string TrophyData_TrophyData_008 {
			get {
				return "시간제 훈련 이벤트에서 금메달 획득";
			}
		}
		public string TrophyData_TrophyData_009 {
			get {
				return "백투백으로 두 번의 이벤트 승리";
			}
		}
		public string TrophyData_TrophyData_010 {
			get {
				return "결투 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_011 {
			get {
				return "리틀 하우스 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_012 {
			get {
				return "핀 공략 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_013 {
			get {
				return "0-10에서 역전하여 승리";
			}
		}
		public string TrophyData_TrophyData_014 {
			get {
				return "스퀘어 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_015 {
			get {
				return "하프 테이블 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_016 {
			get {
				return "내셔널 바인더 열기";
			}
		}
		public string TrophyData_TrophyData_017 {
			get {
				return "하프 테이블에서 멀티 보너스 x50 달성";
			}
		}
		public string TrophyData_TrophyData_018 {
			get {
				return "모든 결투 승리";
			}
		}
		public string TrophyData_TrophyData_019 {
			get {
				return "모든 라켓으로 플레이하여 승리";
			}
		}
		public string TrophyData_TrophyData_020 {
			get {
				return "랠리 500회 달성";
			}
		}
		public string TrophyData_TrophyData_021 {
			get {
				return "게임 100번 플레이";
			}
		}
		public string TrophyData_TrophyData_022 {
			get {
				return "인터내셔널 바인더 열기";
			}
		}
		/// <summary>
		/// The figures 100,000, 250,000 and 50,000 in these trophy texts are literal characters.
		/// They keep their commas whatever the culture, unlike values formatted with N0.
		/// </summary>
		public string TrophyData_TrophyData_023 {
			get {
				return "평판 100,000포인트 달성";
			}
		}
		public string TrophyData_TrophyData_024 {
			get {
				return "모든 커리어 이벤트에서 승리";
			}
		}
		public string TrophyData_TrophyData_025 {
			get {
				return "월드 챔피언 등극";
			}
		}
		public string TrophyData_TrophyData_026 {
			get {
				return "평판 250,000포인트 달성";
			}
		}
		public string TrophyData_TrophyData_027 {
			get {
				return "같은 이벤트에 3번 연속 도전";
			}
		}
		public string TrophyData_TrophyData_028 {
			get {
				return "게임 13번 플레이";
			}
		}
		public string TrophyData_TrophyData_029 {
			get {
				return "평판 50,000포인트 달성";
			}
		}
		public string TrophyData_TrophyData_030 {
			get {
				return "랠리 75회 달성";
			}
		}
		public string TrophyData_TrophyData_031 {
			get {
				return "BOOST 없이 매치 승리";
			}
		}
		public string TrophyData_TrophyData_032 {
			get {
				return "BOOST 없이 토너먼트 승리";
			}
		}
		public string TrophyData_TrophyData_033 {
			get {
				return "BOOST 없이 월드 챔피언 등극";
			}
		}
		/// <summary>
		/// The counts 20, 35 and 70 are fixed in the text. BOOST stays in Latin capitals, as it
		/// does in QuickTips_2.
		/// </summary>
		public string TrophyData_TrophyData_034 {
			get {
				return "BOOST 누적 활용 수 20번 달성";
			}
		}
		public string TrophyData_TrophyData_035 {
			get {
				return "BOOST 누적 활용 수 35번 달성";
			}
		}
		public string TrophyData_TrophyData_036 {
			get {
				return "BOOST 누적 활용 수 70번 달성";
			}
		}
		/// <summary>
		/// Tutorial instructions are wrapped in escaped quotation marks, so the marks show as part
		/// of the text.
		/// </summary>
		public string Tutorial_AdvancedServeScreenInstruction {
			get {
				return "\"사이드 스핀을 주면 이 서브가 더 빨라집니다. 테이블 아래를 두 번 눌러 토스한 다음, 볼이 떨어질 때 위쪽으로 화면을 미세요.\"";
			}
		}
		public string Tutorial_ALittleMoreSpinPlease {
			get {
				return "스핀을 좀 더 주세요!";
			}
		}
		public string Tutorial_DoubleTapBelowTheTable {
			get {
				return "테이블 아래 두 번 누르기";
			}
		}
		public string Tutorial_GoodTossBadTiming {
			get {
				return "토스는 좋았지만 타이밍이 나빴어요!";
			}
		}
		public string Tutorial_HelloThere {
			get {
				return "안녕하세요!";
			}
		}
		public string Tutorial_MoreSpinNeeded {
			get {
				return "스핀이 부족합니다!";
			}
		}
		/// <summary>
		/// The tutorial robot's name here is the same spelling used in EventDescription_00 and
		/// Wiff_Waff_says_CN.
		/// </summary>
		public string Tutorial_NameEntryScreen {
			get {
				return "\"저는 훈련 로봇인 위프워프입니다. 우선 이름을 등록해 주세요!\"";
			}
		}
		public string Tutorial_Nearly {
			get {
				return "아까비!";
			}
		}
		public string Tutorial_NiceSpin {
			get {
				return "나이스 스핀!";
			}
		}
		public string Tutorial_OneMoreTry {
			get {
				return "한 번 더!";
			}
		}
		public string Tutorial_ReturnsScreenInstruction {
			get {
				return "\"화면 아래쪽에 손가락을 놓고, 공을 보낼 방향으로 손가락을 미세요.\"";
			}
		}
		public string Tutorial_ServeScreenInstruction {
			get {
				return "\"안전하게 서브하려면 라켓을 테이블 아래쪽에 두고 위쪽으로 볼을 스트로크하세요.\"";
			}
		}
		public string Tutorial_ShowMeOneMore {
			get {
				return "한 번 더 보여주세요!";
			}
		}
		public string Tutorial_SoClose {
			get {
				return "조금만 더요!";
			}
		}
		public string Tutorial_SpinScreenInstruction {
			get {
				return "\"볼을 때렸을 때 손가락을 한쪽 방향으로 빠르게 밀어 사이드 스핀을 더하세요.\"";
			}
		}
		public string Tutorial_ThatsTheOne {
			get {
				return "바로 그거예요!";
			}
		}
		public string Tutorial_TryAgain {
			get {
				return "다시 해보세요!";
			}
		}
		/// <summary>
		/// {0} followed by 님 takes the player's name.
		/// </summary>
		public string Tutorial_WellDonePlayer {
			get {
				return "잘하셨습니다, {0} 님!";
			}
		}
		public string Tutorial_WhatWasThat {
			get {
				return "그게 아니죠.";
			}
		}
		/// <summary>
		/// A multi-line text with blank lines made of \r\n followed by a space, so each empty line
		/// holds one space. It names the store and account service directly and takes no argument.
		/// </summary>
		public string UnlicensedMessageScreen_Content {
			get {
				return "Google Play 스토어에서 이 게임을 구매하지 않으신 것으로 나타납니다.\r\n \r\n 이 게임 구매에 사용한 Google 계정을 통해\r\n 휴대폰에 로그인했는지 확인해 주세요.\r\n \r\n 이 메시지가 잘못됐다고 판단하신다면\r\n Google Play 스토어에 문의해 주세요.";
			}
		}
		public string UnlicensedMessageScreen_Title {
			get {
				return "죄송합니다...";
			}
		}
		public string VersusConfig_BestOf {
			get {
				return "매치 수:";
			}
		}
		/// <summary>
		/// The guest ticker names the host through {0}. The host ticker quotes 플레이, the same text
		/// play returns.
		/// </summary>
		public string VersusConfig_TickerGuest {
			get {
				return "{0} 님이 매치 구성 중";
			}
		}
		public string VersusConfig_TickerHost {
			get {
				return "{0} 님, 매치를 구성하고 '플레이'를 눌러 시작하세요.";
			}
		}
		/// <summary>
		/// VersusConfig_Title returns VS in capitals, while vs returns the lowercase form; they are
		/// separate members.
		/// </summary>
		public string VersusConfig_Title {
			get {
				return "VS";
			}
		}
		public string vs {
			get {
				return "vs";
			}
		}
		public string Wiff_Waff_says_CN {
			get {
				return "위프워프:";
			}
		}
		/// <summary>
		/// WiffWaffSays_* texts come in Bronze, Silver and Gold sets per mini-game. League and
		/// Tournament have _00 and _01 variants per medal, and Throwdown has Winner and Loser
		/// variants _00 to _02. None takes an argument.
		/// </summary>
		public string WiffWaffSays_AccuracyZones_Bronze {
			get {
				return "구역이 점점 작아집니다. 침착하고 정확하게 목표 구역을 겨냥하세요.";
			}
		}
		public string WiffWaffSays_AccuracyZones_Gold {
			get {
				return "구역을 계속해서 명중시키셨네요. 이벤트를 멋지게 돌파했습니다!";
			}
		}
		public string WiffWaffSays_AccuracyZones_Silver {
			get {
				return "금메달을 따려면 많은 구역에 볼을 명중시켜야 합니다. 거의 다 맞혔었네요.";
			}
		}
		public string WiffWaffSays_HalfTable_Bronze {
			get {
				return "접힌 테이블에서 경기하는 게 쉬운 일이 아니죠. 조금만 더 노력하면 더 좋은 성적을 얻을 수 있겠네요!";
			}
		}
		public string WiffWaffSays_HalfTable_Gold {
			get {
				return "표적을 전부 다 해치웠네요. 대단한 솜씨예요!";
			}
		}
		public string WiffWaffSays_HalfTable_Silver {
			get {
				return "안정적이고 멋진 실력이군요. 금메달은 못 땄지만 실망하실 건 없어요!";
			}
		}
		public string WiffWaffSays_League_Bronze_00 {
			get {
				return "조금 더 연습해 보세요. 속도와 스핀을 다채롭게 구사하면 금세 최고가 될 수 있으니까요.";
			}
		}
		public string WiffWaffSays_League_Bronze_01 {
			get {
				return "오늘 성적이 최고는 아니었지만, 그래도 나쁘진 않았습니다. 다시 도전해 보세요!";
			}
		}
		public string WiffWaffSays_League_Gold_00 {
			get {
				return "숨 쉴 틈도 안 주고 해치워버렸네요. 달인의 경지라고나 할까요?!";
			}
		}
		public string WiffWaffSays_League_Gold_01 {
			get {
				return "리그를 멋지게 제패하셨군요. 그에 어울리는 번쩍번쩍 금메달도 차지하셨고요!";
			}
		}
		public string WiffWaffSays_League_Silver_00 {
			get {
				return "거의 금메달이었는데... 뭐 그래도 2등 정도면 훌륭한 성적이죠.";
			}
		}
		public string WiffWaffSays_League_Silver_01 {
			get {
				return "와... 진짜 조금만 더했으면 금메달이었는데 아쉽네요!";
			}
		}
		public string WiffWaffSays_LittleHouse_Bronze {
			get {
				return "라켓에 먼지 좀 털고 한 번 더 도전해 보세요. 스핀을 좀 더하면 이길 수 있을 거예요!";
			}
		}
		public string WiffWaffSays_LittleHouse_Gold {
			get {
				return "서브 실력이 완전히 타고났네요. 금메달이에요!";
			}
		}
		public string WiffWaffSays_LittleHouse_Silver {
			get {
				return "탁구가 뭔지 좀 아시는군요. 조금만 더 노력하면 금메달을 딸 수 있겠어요!";
			}
		}
		public string WiffWaffSays_MostReturns_Bronze {
			get {
				return "첫술에 배부를 순 없겠지만, 조금 더 노력하면 더 좋은 결과가 있을 거예요.";
			}
		}
		public string WiffWaffSays_MostReturns_Gold {
			get {
				return "와, 볼 다루는 법을 제대로 배우셨네요. 멋지게 금메달을 따셨어요!";
			}
		}
		public string WiffWaffSays_MostReturns_Silver {
			get {
				return "굉장히 열심히 노력하셨군요. 조금만 더 연습하면 금메달은 문제 없겠어요.";
			}
		}
		public string WiffWaffSays_Skittles_Bronze {
			get {
				return "잘 하셨습니다. 정확성에 조금만 더 신경을 써보세요.";
			}
		}
		public string WiffWaffSays_Skittles_Gold {
			get {
				return "훌륭해요. 이벤트를 완전히 제패하셨네요. 핀이 가을철 볏짚처럼 다 쓰러져버렸어요!";
			}
		}
		public string WiffWaffSays_Skittles_Silver {
			get {
				return "핀들을 멋지게 처리하셨습니다. 은메달이네요!";
			}
		}
		public string WiffWaffSays_SpecialEvent_Bronze {
			get {
				return "멋진 이벤트였지만 아쉽게도 최고 성적은 아니었어요. 한 번 더 도전해보세요!";
			}
		}
		public string WiffWaffSays_SpecialEvent_Gold {
			get {
				return "오늘의 최고 선수로 손색이 없으셨네요. 훌륭한 솜씨였어요!";
			}
		}
		public string WiffWaffSays_SpecialEvent_Silver {
			get {
				return "대단하네요... 이 정도 수준의 토너먼트에서 은메달을 차지하다니, 잘하셨습니다!";
			}
		}
		public string WiffWaffSays_Squares_Bronze {
			get {
				return "목표가 어려워졌다고 기죽지 마세요. 꾸준히 노력하면 최고가 될 수 있을 테니까요.";
			}
		}
		public string WiffWaffSays_Squares_Gold {
			get {
				return "살면서 실수라는 걸 해보긴 하셨나요? 소오름이 다 돋을 정도네요!";
			}
		}
		public string WiffWaffSays_Squares_Silver {
			get {
				return "금메달도 문제 없을 정도의 실력이었어요. 한 번 더 도전해보세요!";
			}
		}
		public string WiffWaffSays_Throwdown_Loser_00 {
			get {
				return "이번엔 살짝 어긋났지만, 실력은 충분하다는 걸 딱 봐도 알겠어요.";
			}
		}
		public string WiffWaffSays_Throwdown_Loser_01 {
			get {
				return "오늘은 날이 아니었나 보네요. 마음에 두지 말고 다시 도전해 보세요.";
			}
		}
		public string WiffWaffSays_Throwdown_Loser_02 {
			get {
				return "결과는 썩 좋지 않았지만, 그래도 자존심 구길 필요는 없어요!";
			}
		}
		public string WiffWaffSays_Throwdown_Winner_00 {
			get {
				return "우와, 경기 내용도 결과도 정말 좋았어요. 굉장하네요!";
			}
		}
		public string WiffWaffSays_Throwdown_Winner_01 {
			get {
				return "멋진 솜씨였어요. 제 어깨가 다 으쓱한 걸요!!";
			}
		}
		public string WiffWaffSays_Throwdown_Winner_02 {
			get {
				return "상대도 최고의 기량을 발휘했지만, 그래도 한 수 아래였나 보네요!";
			}
		}
		public string WiffWaffSays_Tournament_Bronze_00 {
			get {
				return "오늘은 일진이 썩 좋지 않았네요. 다음엔 더 잘할 수 있을 거예요.";
			}
		}
		public string WiffWaffSays_Tournament_Bronze_01 {
			get {
				return "상대편 실력이 꽤 좋군요. 하지만 충분히 연습하면 걱정할 것 없어요.";
			}
		}
		/// <summary>
		/// Opens with an escaped quotation, so quotation marks appear in the displayed line.
		/// </summary>
		public string WiffWaffSays_Tournament_Gold_00 {
			get {
				return "\"왔노라, 쳤노라, 싹 쓸었노라!\" 정말 잘하셨어요!";
			}
		}
		public string WiffWaffSays_Tournament_Gold_01 {
			get {
				return "누가 탁구계의 갑인지 제대로 보여주셨군요. 멋진 결과예요!";
			}
		}
		public string WiffWaffSays_Tournament_Silver_00 {
			get {
				return "힘겨운 결승전이었지만, 그래도 2등이면 아주 좋은 성적이에요!";
			}
		}
		public string WiffWaffSays_Tournament_Silver_01 {
			get {
				return "금메달을 따지 못해서 아쉽지만, 은메달도 충분히 가치가 있어요!";
			}
		}
		/// <summary>
		/// Returns the same text as PlayerCards_WorldChampLevelBody and EventName_26.
		/// </summary>
		public string World_Champion {
			get {
				return "월드 챔피언";
			}
		}
		/// <summary>
		/// yes and no are the plain answer labels. Common_Ok and Common_Cancel are separate members
		/// with different text.
		/// </summary>
		public string yes {
			get {
				return "예";
			}
		}
	}
}
