/*
 * Returns the game's Japanese interface text. Every member is a read-only string property whose
 * getter returns one fixed literal. There are no fields, no shared state and no required call
 * order, so any property can be read at any time and always yields the same text. Because the
 * class implements IText, code written against that interface can use it in place of any other
 * implementation. Some literals are composite format strings with numbered placeholders such as
 * {0} or {0:N0} that the caller fills in, and others hold CRLF line breaks or doubled braces.
 * Those features only take effect when the caller formats or lays out the text.
 */
namespace Dalvitro.Unity.TTT.Translations
{
	/// <summary>
	/// Implements IText with one getter per text key. If the interface declares a member, the
	/// property here must keep exactly that name and the string type, or the class stops compiling.
	/// C# string literals are interned by the runtime, so repeated reads of one property hand back
	/// the same shared string instance and allocate nothing. Properties that are not on the
	/// interface can still be reached through the concrete type.
	/// </summary>
	public class TranslatedText_ja : Dalvitro.Unity.TTT.Translations.IText
	{
		/// <summary>
		/// Plain text with no placeholder, so the rank is spelled into the literal. The other
		/// placings live in separate properties, such as Common_SecondPlace through
		/// Common_SixthPlace. Changing one of them leaves the others untouched.
		/// </summary>
		public string _1st_Place {
			get {
				return "1位";
			}
		}
		
		public string _continue {
			get {
				return "続ける";
			}
		}
		
		public string arcade {
			get {
				return "練習";
			}
		}
		
		/// <summary>
		/// The value starts with a space, and the getter returns it as is, so a caller that trims
		/// or concatenates sees that space. The single {0} sits inside literal quote marks.
		/// Formatting with a mode name X gives " キャリアモード'X' ロック解除！". Calling String.Format with no
		/// argument throws FormatException.
		/// </summary>
		public string ArcadeLockedEventDetails_Body {
			get {
				return " キャリアモード'{0}' ロック解除！";
			}
		}
		
		public string ArcadeLockedEventDetails_Locked {
			get {
				return "ロック";
			}
		}
		
		public string ArcadeQuitLegacyDialog_Body {
			get {
				return "今、終了するとこのイベントで得るものを失うことになります。";
			}
		}
		
		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames {
			get {
				return "おめでとう！全てのミニゲームのロック解除をしました。";
			}
		}
		
		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames {
			get {
				return "全ミニゲームのロック解除を目指し、Rポイントを獲得しよう。";
			}
		}
		
		public string Arena_ArtsCentre {
			get {
				return "アートセンター";
			}
		}
		
		public string Arena_ChurchHall {
			get {
				return "チャーチホール";
			}
		}
		
		public string Arena_DanceStudio {
			get {
				return "ダンススタジオ";
			}
		}
		
		public string Arena_Garage {
			get {
				return "ガレージ";
			}
		}
		
		public string Arena_Nightclub {
			get {
				return "ナイトクラブ";
			}
		}
		
		public string Arena_Random {
			get {
				return "ランダム";
			}
		}
		
		public string Arena_SportsComplex {
			get {
				return "スポーツセンター";
			}
		}
		
		public string Arena_TableTennisClub {
			get {
				return "卓球クラブ";
			}
		}
		
		public string Arena_VillageHall {
			get {
				return "公民館";
			}
		}
		
		public string armed_with {
			get {
				return "所持";
			}
		}
		
		public string AudioSheet_Ambient {
			get {
				return "効果音";
			}
		}
		
		public string AudioSheet_Ball {
			get {
				return "ボール";
			}
		}
		
		public string AudioSheet_Music {
			get {
				return "音楽";
			}
		}
		
		public string AudioSheet_Ticker {
			get {
				return "ご希望のサウンドでお楽しみください。";
			}
		}
		
		public string AudioSheet_Title {
			get {
				return "オーディオ";
			}
		}
		
		/// <summary>
		/// The BatData_Description entries run from 000 to 008 with no gaps, nine in all, and each
		/// getter returns its own fixed sentence. Nothing in this class maps an index to a
		/// property, so any lookup by number must be built by the caller.
		/// </summary>
		public string BatData_Description_000 {
			get {
				return "うわぁ！どこでそんな古いもの見つけたの？もっといいラケットが必要ですよ！";
			}
		}
		
		public string BatData_Description_001 {
			get {
				return "ボールコントロール力が高く、回転量は少ない基本ラケット。";
			}
		}
		
		public string BatData_Description_002 {
			get {
				return "積極的なプレイをサポートするアクティブチャージラバーのラケット。";
			}
		}
		
		public string BatData_Description_003 {
			get {
				return "スピード、回転量、ボールコントロールともにバランスのとれたラケット。";
			}
		}
		
		public string BatData_Description_004 {
			get {
				return "適度なスピードとボールコントロール力を持つ回転重視のラケット。";
			}
		}
		
		public string BatData_Description_005 {
			get {
				return "回転量を抑えた代わりに、アッタカーの夢を実現してくれるラケット。";
			}
		}
		
		public string BatData_Description_006 {
			get {
				return "対戦相手の裏をかくような強烈なスピンのプロ仕様ラケット。";
			}
		}
		
		public string BatData_Description_007 {
			get {
				return "スピード重視のフルパワーラケット。";
			}
		}
		
		public string BatData_Description_008 {
			get {
				return "最強のラケット。スピード、回転量、ボールコントロールレベルMAX！";
			}
		}
		
		public string BatSelector_ItemLocked {
			get {
				return "アイテムロック";
			}
		}
		
		public string BatSelector_Spin {
			get {
				return "スピン：";
			}
		}
		
		public string BatSelector_Ticker {
			get {
				return "利用可能なラケットから選択";
			}
		}
		
		public string BatSkinData_NoSkin {
			get {
				return "スキンなし";
			}
		}
		
		public string BatSkinSelector_BuyNow {
			get {
				return "購入";
			}
		}
		
		/// <summary>
		/// The \r\n escape puts a CRLF pair into the value, so a text component that honours line
		/// breaks shows two lines. The NoBuyOption variant below is the first line alone, without
		/// the break or the second sentence.
		/// </summary>
		public string BatSkinSelector_SkinLockedBody {
			get {
				return "勝利のためにネット対戦でPポイントを獲得しよう。\r\nあるいは、今すぐ獲得！";
			}
		}
		
		public string BatSkinSelector_SkinLockedNoBuyOptionBody {
			get {
				return "勝利のためにネット対戦でPポイントを獲得しよう。";
			}
		}
		
		public string BatSkinSelector_SkinLockedTitle {
			get {
				return "スキンロック";
			}
		}
		
		/// <summary>
		/// The {0} placeholder sits in the middle of the first sentence, followed by a CRLF and a
		/// second sentence. Formatting with the skin name S gives "上品な選択をしましたね。 S。" on the first
		/// line and the rest on the second. Adding a literal brace here means doubling it, or
		/// formatting throws.
		/// </summary>
		public string BatSkinSelector_SkinPurchasedBody {
			get {
				return "上品な選択をしましたね。 {0}。\r\nこのスキンはあなたのコレクションの一部です。楽しんで！";
			}
		}
		
		/// <summary>
		/// The placeholder is followed directly by P with no space. Formatting with 150 gives
		/// "福袋でスキンを獲得するのに残り150Pが必要！". The number has no format specifier, so no group separators
		/// are added. 1500 stays "1500", unlike the {0:N0} entries elsewhere.
		/// </summary>
		public string BatSkinSelector_Ticker {
			get {
				return "福袋でスキンを獲得するのに残り{0}Pが必要！";
			}
		}
		
		public string BatSkinSelector_TickerInTab {
			get {
				return "ネット対戦で名声を稼いでスキンを獲得しよう！";
			}
		}
		
		/// <summary>
		/// Takes one argument and puts it straight before the suffix. Formatting with 5 gives
		/// "5ゲーム制". Compare GameResults_BestOfFive and the other fixed variants, which carry the
		/// count in the literal and need no argument.
		/// </summary>
		public string best_of_PH {
			get {
				return "{0}ゲーム制";
			}
		}
		
		public string Binder_Club {
			get {
				return "クラブ";
			}
		}
		
		public string Binder_International {
			get {
				return "インターナショナル";
			}
		}
		
		public string Binder_National {
			get {
				return "ナショナル";
			}
		}
		
		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer {
			get {
				return "キャリアモードで実績を積むともっと獲得できます。";
			}
		}
		
		public string BoostUnavailableDialogController_ItsAllGone {
			get {
				return "品切れ！";
			}
		}
		
		/// <summary>
		/// Each CareerController ticker takes one argument. In this one the {0} follows a word and
		/// a space. In the tickers below it starts the text and is followed by a comma. Every one
		/// of them needs at least one format argument, or String.Format throws FormatException.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker {
			get {
				return "さすが {0}! キャリア制覇！";
			}
		}
		
		public string CareerController_ChampionshipsTicker {
			get {
				return "{0}、ワールドチャンピオンシップに進もう！";
			}
		}
		
		public string CareerController_InternationalSuperstarTicker {
			get {
				return "{0}、あなたは世界的なスーパースター！";
			}
		}
		
		public string CareerController_NationalStarTicker {
			get {
				return "{0}、あなたは国を代表するスター！これからも精進して！";
			}
		}
		
		public string CareerController_OpenTheClubBinderTicker {
			get {
				return "{0}、Clubバインダーが開かれます。幸運を！";
			}
		}
		
		public string CareerController_ProgressYourClubCareerTicker {
			get {
				return "{0}、Clubでのキャリアを進めます。がんばって！";
			}
		}
		
		public string CareerController_WinGoldInEventsTicker {
			get {
				return "素晴らしい！全てのミニゲームで金メダルを獲得できますか？";
			}
		}
		
		public string CareerEventInGame_BigWinner {
			get {
				return "大勝利！";
			}
		}
		
		public string CareerEventInGame_BronzeMedalist {
			get {
				return "銅メダリスト";
			}
		}
		
		public string CareerEventInGame_Defeated {
			get {
				return "敗北";
			}
		}
		
		public string CareerEventInGame_FinishHim {
			get {
				return "とどめを刺せ！";
			}
		}
		
		public string CareerEventInGame_GoldMedalist {
			get {
				return "金メダリスト";
			}
		}
		
		public string CareerEventInGame_HitSelectToSetAPersonalBest {
			get {
				return "自己ベスト達成のために選択！";
			}
		}
		
		public string CareerEventInGame_OutOfMedals {
			get {
				return "メダル外";
			}
		}
		
		public string CareerEventInGame_SilverMedalist {
			get {
				return "銀メダリスト";
			}
		}
		
		/// <summary>
		/// {0:N0} formats a number with group separators and no decimals. With a culture that
		/// groups by comma, 12345 gives "自己ベストは 12,345", and 12345.6 rounds to "12,346". A
		/// non-numeric argument ignores the N0 specifier.
		/// </summary>
		public string CareerEventInGame_YourPersonalBestIs {
			get {
				return "自己ベストは {0:N0}";
			}
		}
		
		public string CareerEventRestartLegacyDialog_Body {
			get {
				return "リスタートすると、このイベントの結果全てを失うことになります。";
			}
		}
		
		public string CareerEventsSquares_MyBad {
			get {
				return "ごめん！";
			}
		}
		
		/// <summary>
		/// Holds two words split by a CRLF pair, so the label fills two lines in a component that
		/// honours line breaks. Laid out on a single line, the break may show as whitespace or not
		/// at all, depending on the component.
		/// </summary>
		public string CareerEventsSquares_WinnerBonus {
			get {
				return "勝利\r\nボーナス";
			}
		}
		
		public string CareerLevelController_TapAnyEventToEnter {
			get {
				return "タップすればミニゲームが遊べます。幸運を！";
			}
		}
		
		public string CareerLevelController_YouDidIt {
			get {
				return "すごい！すべてのミニゲームのロックを解除しました。がんばりましたね。";
			}
		}
		
		/// <summary>
		/// The lowercase n0 behaves the same as N0. With a comma-grouping culture, 2500 gives
		/// "もう少し！次のミニゲーム解放まで 2,500R". The next property uses the same specifier, with no space
		/// before the placeholder.
		/// </summary>
		public string CareerLevelController_YoureSoClose {
			get {
				return "もう少し！次のミニゲーム解放まで {0:n0}R";
			}
		}
		
		public string CareerLevelController_YourNextEventUnlocks {
			get {
				return "次のミニゲーム解放まで{0:n0}R。がんばって！";
			}
		}
		
		/// <summary>
		/// The CareerProgress labels each end in an ASCII colon, and that colon is part of the
		/// returned value. CareerProgress_CareerProgress, CareerProgress_Faults and
		/// CareerProgress_Perfect are the entries in this group without one.
		/// </summary>
		public string CareerProgress_AchievementBonus {
			get {
				return "功績ボーナス:";
			}
		}
		
		public string CareerProgress_BackToBackBonus {
			get {
				return "連続ボーナス:";
			}
		}
		
		public string CareerProgress_BallsHitBonus {
			get {
				return "ボールヒットボーナス:";
			}
		}
		
		public string CareerProgress_CareerProgress {
			get {
				return "結果";
			}
		}
		
		public string CareerProgress_EventFinish {
			get {
				return "ミニゲーム終了:";
			}
		}
		
		public string CareerProgress_Faults {
			get {
				return "フォルト";
			}
		}
		
		public string CareerProgress_LongestRallyBonus {
			get {
				return "ラリーボーナス:";
			}
		}
		
		public string CareerProgress_NoFaultBonus {
			get {
				return "フォルトゼロボーナス:";
			}
		}
		
		public string CareerProgress_Perfect {
			get {
				return "パーフェクト！";
			}
		}
		
		public string CareerProgress_ReputationEarned {
			get {
				return "Rポイント獲得:";
			}
		}
		
		public string CareerProgress_ReturnsBonus {
			get {
				return "リターンボーナス:";
			}
		}
		
		public string CareerProgress_TotalReputation {
			get {
				return "トータルRポイント:";
			}
		}
		
		public string CareerQuitLegacyDialog_Body {
			get {
				return "今、終了するとこのイベントで得たものを失うことになります。";
			}
		}
		
		public string CareerTournamentRestartLegacyDialog_Body {
			get {
				return "トーナメントのやり直しではなく、この試合をリスタートします。";
			}
		}
		
		/// <summary>
		/// The Common_* entries are short, fixed labels with no placeholders, so formatting them
		/// with or without arguments returns the literal unchanged. Extra arguments are ignored by
		/// String.Format.
		/// </summary>
		public string Common_Back {
			get {
				return "もどる";
			}
		}
		
		public string Common_Cancel {
			get {
				return "中止";
			}
		}
		
		public string Common_Demo {
			get {
				return "実演";
			}
		}
		
		public string Common_Feedback {
			get {
				return "フィードバック";
			}
		}
		
		/// <summary>
		/// The ordinal entries (Common_First through Common_Sixth) end in 番, while the placing
		/// entries (Common_SecondPlace and so on) end in 位. They are separate literals, so editing
		/// one does not change its counterpart.
		/// </summary>
		public string Common_Fifth {
			get {
				return "5番";
			}
		}
		
		public string Common_FifthPlace {
			get {
				return "5位";
			}
		}
		
		public string Common_Finalist {
			get {
				return "決勝出場選手";
			}
		}
		
		public string Common_First {
			get {
				return "1番";
			}
		}
		
		public string Common_ForthPlace {
			get {
				return "4位";
			}
		}
		
		public string Common_Forum {
			get {
				return "フォーラム";
			}
		}
		
		public string Common_Fourth {
			get {
				return "4番";
			}
		}
		
		public string Common_Loading {
			get {
				return "ロード中…";
			}
		}
		
		public string Common_Ok {
			get {
				return "OK";
			}
		}
		
		public string Common_QuarterFinalist {
			get {
				return "準々決勝出場選手";
			}
		}
		
		public string Common_Resume {
			get {
				return "再開";
			}
		}
		
		public string Common_Second {
			get {
				return "2番";
			}
		}
		
		public string Common_SecondPlace {
			get {
				return "2位";
			}
		}
		
		public string Common_Select {
			get {
				return "選択";
			}
		}
		
		public string Common_SemiFinalist {
			get {
				return "準決勝出場選手";
			}
		}
		
		public string Common_Sixth {
			get {
				return "6番";
			}
		}
		
		public string Common_SixthPlace {
			get {
				return "6位";
			}
		}
		
		public string Common_Third {
			get {
				return "3番";
			}
		}
		
		public string Common_ThirdPlace {
			get {
				return "3位";
			}
		}
		
		public string Common_Try {
			get {
				return "試す";
			}
		}
		
		public string Common_UpdateNow {
			get {
				return "今すぐアップデート";
			}
		}
		
		public string Common_Waiting {
			get {
				return "待機中";
			}
		}
		
		/// <summary>
		/// The _CN entries such as control_CN, skill_CN, speed_CN and stamina_CN each end in an
		/// ASCII colon inside the literal.
		/// </summary>
		public string control_CN {
			get {
				return "コントロール:";
			}
		}
		
		public string ControlsSheet_GripBody {
			get {
				return "ラケットのタイプを決めます。";
			}
		}
		
		public string ControlsSheet_GripPenhold {
			get {
				return "ペンホルダー";
			}
		}
		
		public string ControlsSheet_GripTitle {
			get {
				return "グリップ";
			}
		}
		
		public string ControlsSheet_GripWestern {
			get {
				return "シェークハンド";
			}
		}
		
		public string ControlsSheet_OffsetBody {
			get {
				return "ラケットと指の距離を調整します。";
			}
		}
		
		public string ControlsSheet_OffsetTitle {
			get {
				return "位置";
			}
		}
		
		public string ControlsSheet_OpacityBody {
			get {
				return "ラケットの視認性を調整します。";
			}
		}
		
		public string ControlsSheet_OpacityTitle {
			get {
				return "透明度";
			}
		}
		
		public string ControlsSheet_Ticker {
			get {
				return "ラケットのコントロールを調整";
			}
		}
		
		public string ControlsSheet_Title {
			get {
				return "コントロール";
			}
		}
		
		public string ControlsSheet_TouchAbsolute {
			get {
				return "タッチ時";
			}
		}
		
		public string ControlsSheet_TouchBody {
			get {
				return "ラケットの表示方法を決めます。";
			}
		}
		
		public string ControlsSheet_TouchRelative {
			get {
				return "ずっと表示";
			}
		}
		
		public string ControlsSheet_TouchTitle {
			get {
				return "タッチ";
			}
		}
		
		/// <summary>
		/// Each Country_* property returns one fixed name. Nothing here orders or groups them, so
		/// any sorting is up to the caller. A few entries, such as Country_Pirate and
		/// Country_TableTennis, return values that are not nation names, and they are read the same
		/// way as the rest.
		/// </summary>
		public string Country_Argentina {
			get {
				return "アルゼンチン";
			}
		}
		
		public string Country_Australia {
			get {
				return "オーストラリア";
			}
		}
		
		public string Country_Austria {
			get {
				return "オーストリア";
			}
		}
		
		public string Country_Azerbaijan {
			get {
				return "アゼルバイジャン";
			}
		}
		
		public string Country_Belarus {
			get {
				return "ベラルーシ";
			}
		}
		
		public string Country_Belgium {
			get {
				return "ベルギー";
			}
		}
		
		public string Country_Brazil {
			get {
				return "ブラジル";
			}
		}
		
		public string Country_Bulgaria {
			get {
				return "ブルガリア";
			}
		}
		
		public string Country_Canada {
			get {
				return "カナダ";
			}
		}
		
		public string Country_Chile {
			get {
				return "チリ";
			}
		}
		
		public string Country_China {
			get {
				return "中国";
			}
		}
		
		public string Country_Colombia {
			get {
				return "コロンビア";
			}
		}
		
		public string Country_CostaRica {
			get {
				return "コスタリカ";
			}
		}
		
		public string Country_Croatia {
			get {
				return "クロアチア";
			}
		}
		
		public string Country_Cyprus {
			get {
				return "キプロス";
			}
		}
		
		public string Country_CzechRepublic {
			get {
				return "チェコ";
			}
		}
		
		public string Country_Denmark {
			get {
				return "デンマーク";
			}
		}
		
		public string Country_Ecuador {
			get {
				return "エクアドル";
			}
		}
		
		public string Country_Egypt {
			get {
				return "エジプト";
			}
		}
		
		public string Country_England {
			get {
				return "イングランド";
			}
		}
		
		public string Country_Estonia {
			get {
				return "エストニア";
			}
		}
		
		public string Country_Finland {
			get {
				return "フィンランド";
			}
		}
		
		public string Country_France {
			get {
				return "フランス";
			}
		}
		
		public string Country_Germany {
			get {
				return "ドイツ";
			}
		}
		
		public string Country_Greece {
			get {
				return "ギリシャ";
			}
		}
		
		public string Country_HongKong {
			get {
				return "香港";
			}
		}
		
		public string Country_Hungary {
			get {
				return "ハンガリー";
			}
		}
		
		public string Country_Iceland {
			get {
				return "アイスランド";
			}
		}
		
		public string Country_India {
			get {
				return "インド";
			}
		}
		
		public string Country_Indonesia {
			get {
				return "インドネシア";
			}
		}
		
		public string Country_Ireland {
			get {
				return "アイルランド";
			}
		}
		
		public string Country_Israel {
			get {
				return "イスラエル";
			}
		}
		
		public string Country_Italy {
			get {
				return "イタリア";
			}
		}
		
		public string Country_Japan {
			get {
				return "日本";
			}
		}
		
		public string Country_Kazakhstan {
			get {
				return "カザフスタン";
			}
		}
		
		public string Country_Kuwait {
			get {
				return "クウェート";
			}
		}
		
		public string Country_Latvia {
			get {
				return "ラトビア";
			}
		}
		
		public string Country_Lebanon {
			get {
				return "レバノン";
			}
		}
		
		public string Country_Lithuania {
			get {
				return "リトアニア";
			}
		}
		
		public string Country_Luxembourg {
			get {
				return "ルクセンブルク";
			}
		}
		
		public string Country_Malaysia {
			get {
				return "マレーシア";
			}
		}
		
		public string Country_Malta {
			get {
				return "マルタ";
			}
		}
		
		public string Country_Mexico {
			get {
				return "メキシコ";
			}
		}
		
		public string Country_Netherlands {
			get {
				return "オランダ";
			}
		}
		
		public string Country_NewZealand {
			get {
				return "ニュージーランド";
			}
		}
		
		public string Country_Norway {
			get {
				return "ノルウェー";
			}
		}
		
		public string Country_Pakistan {
			get {
				return "パキスタン";
			}
		}
		
		public string Country_Paraguay {
			get {
				return "パラグアイ";
			}
		}
		
		public string Country_Peru {
			get {
				return "ペルー";
			}
		}
		
		public string Country_Philippines {
			get {
				return "フィリピン";
			}
		}
		
		public string Country_Pirate {
			get {
				return "パイレーツ";
			}
		}
		
		public string Country_Poland {
			get {
				return "ポーランド";
			}
		}
		
		public string Country_Portugal {
			get {
				return "ポルトガル";
			}
		}
		
		public string Country_Qatar {
			get {
				return "カタール";
			}
		}
		
		public string Country_Romania {
			get {
				return "ルーマニア";
			}
		}
		
		public string Country_Russia {
			get {
				return "ロシア";
			}
		}
		
		public string Country_SaudiArabia {
			get {
				return "サウジアラビア";
			}
		}
		
		public string Country_Scotland {
			get {
				return "スコットランド";
			}
		}
		
		public string Country_Singapore {
			get {
				return "シンガポール";
			}
		}
		
		public string Country_Slovakia {
			get {
				return "スロバキア";
			}
		}
		
		public string Country_Slovenia {
			get {
				return "スロベニア";
			}
		}
		
		public string Country_SouthAfrica {
			get {
				return "南アフリカ";
			}
		}
		
		public string Country_SouthKorea {
			get {
				return "韓国";
			}
		}
		
		public string Country_Spain {
			get {
				return "スペイン";
			}
		}
		
		public string Country_Sweden {
			get {
				return "スウェーデン";
			}
		}
		
		public string Country_Switzerland {
			get {
				return "スイス";
			}
		}
		
		public string Country_TableTennis {
			get {
				return "テーブルテニス";
			}
		}
		
		public string Country_Taiwan {
			get {
				return "台湾";
			}
		}
		
		public string Country_Thailand {
			get {
				return "タイ";
			}
		}
		
		public string Country_Turkey {
			get {
				return "トルコ";
			}
		}
		
		public string Country_Ukraine {
			get {
				return "ウクライナ";
			}
		}
		
		public string Country_UnitedArabEmirates {
			get {
				return "アラブ首長国連邦";
			}
		}
		
		public string Country_UnitedKingdom {
			get {
				return "イギリス";
			}
		}
		
		public string Country_UnitedNationsOfMiletix {
			get {
				return "クトー連合";
			}
		}
		
		public string Country_UnitedStates {
			get {
				return "アメリカ";
			}
		}
		
		public string Country_Uruguay {
			get {
				return "ウルグアイ";
			}
		}
		
		public string Country_Vietnam {
			get {
				return "ベトナム";
			}
		}
		
		public string Country_Wales {
			get {
				return "ウェールズ";
			}
		}
		
		/// <summary>
		/// A fixed literal with no placeholder. The getter returns the same text on every call, so
		/// a value of this name here does not change per player.
		/// </summary>
		public string Default_Name {
			get {
				return "プレイヤー1";
			}
		}
		
		public string DisconnectConfirm_Body {
			get {
				return "切断して、メイン画面に戻りますか？";
			}
		}
		
		public string DisconnectConfirm_Title {
			get {
				return "切断？";
			}
		}
		
		public string DisqualificationSplash_P1Disqualification {
			get {
				return "退場！";
			}
		}
		
		/// <summary>
		/// P1 takes no argument, while P2 needs one for {0}, placed at the start of the text.
		/// Formatting with a name N gives "Nは失格です！".
		/// </summary>
		public string DisqualificationSplash_P2Disqualification {
			get {
				return "{0}は失格です！";
			}
		}
		
		/// <summary>
		/// Uses four placeholders, {0} through {3}, spread across lines joined by CRLF pairs, with
		/// a blank line after the greeting. String.Format must receive at least four arguments, or
		/// it throws FormatException. With arguments a, b, c, d the second line reads "…のバージョン
		/// a、デバイスb (c) 、 d。".
		/// </summary>
		public string Email_Body {
			get {
				return "こんにちは。\r\n\r\nTable Tennis Touchのバージョン {0}、デバイス{1} ({2}) 、 {3}。\r\nこれは私が思っていることです。";
			}
		}
		
		/// <summary>
		/// Only these EventDescription numbers exist: 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22
		/// and 25. Other numbers have no property in this class.
		/// </summary>
		public string EventDescription_00 {
			get {
				return "Wiff Waffがボールを放つので、できるだけ多くのボールをゾーンに入れてください。簡単です！";
			}
		}
		
		public string EventDescription_02 {
			get {
				// The length of 90 seconds is written into the literal as text, not supplied
				// through a placeholder. It appears the same way in EventDescription_04 and
				// EventDescription_07.
				return "90秒間、できるだけピンを倒してください。";
			}
		}
		
		public string EventDescription_04 {
			get {
				return "ラリー！90秒間、できるだけラリーを続けてください。";
			}
		}
		
		public string EventDescription_07 {
			get {
				return "90秒間、できるだけ家の中にボールをサーブして入れてください。";
			}
		}
		
		public string EventDescription_09 {
			get {
				return "意地の悪い相手に対してラリーを続ける。十分な時間はあるかな？";
			}
		}
		
		public string EventDescription_11 {
			get {
				return "小さな卓球台でラリー！金メダルを維持できるかな？";
			}
		}
		
		public string EventDescription_13 {
			get {
				return "折りたたまれたテーブルの的にボールを当ててコントロールをマスター。";
			}
		}
		
		public string EventDescription_16 {
			get {
				return "Wiff Waffは、難しいピン倒しで最高11を出しました。";
			}
		}
		
		public string EventDescription_18 {
			get {
				return "ボールはより速くなり、的はより小さくなっている。";
			}
		}
		
		public string EventDescription_20 {
			get {
				return "ラリー中、意地の悪い相手が小さな卓球台でスピンさせてきます。";
			}
		}
		
		public string EventDescription_22 {
			get {
				return "的当てはかなり難しい。リングは当てると移動!!";
			}
		}
		
		public string EventDescription_25 {
			get {
				return "時間を有効に使うため、素早く家にサーブを打ち込もう。";
			}
		}
		
		public string EventDetails_ArenaTitle {
			get {
				return "会場:";
			}
		}
		
		public string EventDetails_Challenge {
			get {
				return "チャレンジ:";
			}
		}
		
		public string EventDetails_Challenger {
			get {
				return "挑戦者:";
			}
		}
		
		public string EventDetails_EventType {
			get {
				return "イベントタイプ:";
			}
		}
		
		public string EventDetails_GameStyle {
			get {
				return "ゲームスタイル:";
			}
		}
		
		public string EventDetails_MiniGame {
			get {
				return "ミニゲーム";
			}
		}
		
		public string EventDetails_SessionCoach {
			get {
				return "コーチ:";
			}
		}
		
		public string EventDetails_SessionDetails {
			get {
				return "ゲーム詳細:";
			}
		}
		
		public string EventDetails_SpecialGuest {
			get {
				return "特別ゲスト:";
			}
		}
		
		public string EventDetails_Throwdown {
			get {
				return "対戦";
			}
		}
		
		public string EventDetails_TopPrize {
			get {
				return "トップ賞:";
			}
		}
		
		public string EventDetails_Tournament {
			get {
				return "トーナメント";
			}
		}
		
		public string EventDetails_Training {
			get {
				return "トレーニング";
			}
		}
		
		/// <summary>
		/// EventName_00 through EventName_26 run without gaps. Some are plain Japanese words, while
		/// others mix in Latin names inside the literal. None take placeholders.
		/// </summary>
		public string EventName_00 {
			get {
				return "ゾーン";
			}
		}
		
		public string EventName_01 {
			get {
				return "ラバービジョンオープン";
			}
		}
		
		public string EventName_02 {
			get {
				return "ピン";
			}
		}
		
		public string EventName_03 {
			get {
				return "Chaudharyへの挑戦";
			}
		}
		
		public string EventName_04 {
			get {
				return "連続ラリー";
			}
		}
		
		public string EventName_05 {
			get {
				return "優位なVasquez";
			}
		}
		
		public string EventName_06 {
			get {
				return "クラブリーグ";
			}
		}
		
		public string EventName_07 {
			get {
				return "小さな家";
			}
		}
		
		public string EventName_08 {
			get {
				return "クラブチャンプ";
			}
		}
		
		public string EventName_09 {
			get {
				return "連続ラリー2";
			}
		}
		
		public string EventName_10 {
			get {
				return "回転マニアトーナメント";
			}
		}
		
		public string EventName_11 {
			get {
				return "スクエア";
			}
		}
		
		public string EventName_12 {
			get {
				return "Halvorsenの隠れ家";
			}
		}
		
		public string EventName_13 {
			get {
				return "ハーフテーブル";
			}
		}
		
		public string EventName_14 {
			get {
				return "Bengtssonとのケンカ";
			}
		}
		
		public string EventName_15 {
			get {
				return "ショートバックアンドサイドリーグ";
			}
		}
		
		public string EventName_16 {
			get {
				return "ピン2";
			}
		}
		
		public string EventName_17 {
			get {
				return "全国大会";
			}
		}
		
		public string EventName_18 {
			get {
				return "ゾーン2";
			}
		}
		
		public string EventName_19 {
			get {
				return "ゲスト：Slick Dangerous";
			}
		}
		
		public string EventName_20 {
			get {
				return "スクエア2";
			}
		}
		
		public string EventName_21 {
			get {
				return "Ferreira Rocher";
			}
		}
		
		public string EventName_22 {
			get {
				return "ハーフテーブル2";
			}
		}
		
		public string EventName_23 {
			get {
				return "Schulz退治";
			}
		}
		
		public string EventName_24 {
			get {
				return "ハイパーリーグ";
			}
		}
		
		public string EventName_25 {
			get {
				return "小さな家2";
			}
		}
		
		public string EventName_26 {
			get {
				return "ワールドチャンプ";
			}
		}
		
		/// <summary>
		/// The *1Title entries are separate literals ending in 1. The matching numbered names, such
		/// as EventName_00 "ゾーン" and EventName_18 "ゾーン2", do not share text with them, so a change
		/// to one set does not reach the other.
		/// </summary>
		public string EventName_AccuracyZones1Title {
			get {
				return "ゾーン1";
			}
		}
		
		public string EventName_HalfTable1Title {
			get {
				return "ハーフテーブル1";
			}
		}
		
		public string EventName_LittleHouses1Title {
			get {
				return "小さな家1";
			}
		}
		
		public string EventName_MostReturns1Title {
			get {
				return "連続ラリー1";
			}
		}
		
		public string EventName_Skittles1Title {
			get {
				return "ピン1";
			}
		}
		
		public string EventName_Squares1Title {
			get {
				return "スクエア1";
			}
		}
		
		/// <summary>
		/// Takes two arguments split across two lines. Formatting with 11 and 3 gives "11点先取" on
		/// the first line and "3 ゲーム制" on the second. Note the space before ゲーム on the second line.
		/// If only one argument is passed, String.Format throws FormatException for {1}.
		/// </summary>
		public string EventSheet_InAFirstToMatch {
			get {
				return "{0}点先取\r\n{1} ゲーム制";
			}
		}
		
		public string EventSheet_Next {
			get {
				return "次";
			}
		}
		
		/// <summary>
		/// Two names go into {0} and {1}, in argument order. Formatting with "A" and "B" gives "A
		/// vs B 幸運を！".
		/// </summary>
		public string EventSheet_P1VsP2GoodLuck {
			get {
				return "{0} vs {1} 幸運を！";
			}
		}
		
		public string EventSheet_Title {
			get {
				return "イベント";
			}
		}
		
		/// <summary>
		/// Begins with a space, and the single {0} comes after the instruction. The host variant
		/// below puts {0} first instead. Each needs one argument.
		/// </summary>
		public string EventTypeSelect_FooterGuest {
			get {
				return " ゲームタイプを選択し、{0}が待機中";
			}
		}
		
		public string EventTypeSelect_FooterHost {
			get {
				return "{0}、あなたが主催者です。ゲームタイプを選んでください。";
			}
		}
		
		public string fault_EM {
			get {
				return "フォルト！";
			}
		}
		
		public string final {
			get {
				return "決勝";
			}
		}
		
		/// <summary>
		/// The First_to_* entries spell out both numbers in the literal and take no arguments.
		/// EventSheet_InAFirstToMatch and MatchIntroduction_FirstTo build similar text from format
		/// arguments instead.
		/// </summary>
		public string First_to_11_Best_of_3 {
			get {
				return "11点先取、3ゲーム制";
			}
		}
		
		public string First_to_11_Best_of_5 {
			get {
				return "11点先取、5ゲーム制";
			}
		}
		
		public string First_to_11_Single_Set {
			get {
				return "11点先取、1ゲーム制";
			}
		}
		
		public string First_to_5_Best_of_3 {
			get {
				return "5点先取、3ゲーム制";
			}
		}
		
		public string First_to_5_Single_Set {
			get {
				return "5点先取、1ゲーム制";
			}
		}
		
		public string ForfeitConfirm_Body {
			get {
				return "今、終了するとフェアプレイ名声ボーナスがもらえなくなります。";
			}
		}
		
		public string ForfeitConfirm_Title {
			get {
				return "没収？";
			}
		}
		
		public string ForfeitSplash_Text {
			get {
				return "{0}は没収です。";
			}
		}
		
		public string Game_Service_Play {
			get {
				return "Play Games";
			}
		}
		
		public string GameResults_BestOfFive {
			get {
				return "5ゲーム制";
			}
		}
		
		public string GameResults_BestOfOne {
			get {
				return "1ゲーム制";
			}
		}
		
		public string GameResults_BestOfThree {
			get {
				return "3ゲーム制";
			}
		}
		
		/// <summary>
		/// A single {0} between ゲーム plus a space and an ASCII exclamation mark. Formatting with 2
		/// gives "ゲーム 2!".
		/// </summary>
		public string GameResults_Title {
			get {
				return "ゲーム {0}!";
			}
		}
		
		public string GameService_AreYouSignedInToGameCenter {
			get {
				return "ゲームセンターにログインしますか？";
			}
		}
		
		public string GameService_SignIn {
			get {
				return "ログイン";
			}
		}
		
		public string GameService_UpgradeRequired {
			get {
				return "アップデートが必要";
			}
		}
		
		public string GameService_YouNeedToUpgradeYourGooglePlay {
			get {
				return "Google Playサービスアプリのアップデートが必要です。\r\n今すぐアップデートしますか？";
			}
		}
		
		public string GameService_YoureNotSignedIn {
			get {
				return "ゲームセンターにログインしていません。戻って来てください！";
			}
		}
		
		public string GameServiceMenuView_Achievements {
			get {
				return "業績";
			}
		}
		
		public string GameServiceMenuView_Goodbye {
			get {
				return "さようなら！";
			}
		}
		
		public string GameServiceMenuView_Leaderboards {
			get {
				return "リーダーボード";
			}
		}
		
		public string GameServiceMenuView_WelcomePlayer {
			get {
				return "ようこそ、{0}";
			}
		}
		
		public string get_ready_EM {
			get {
				return "開始！";
			}
		}
		
		public string GlassTable_ExtraTime {
			get {
				return "延長";
			}
		}
		
		public string Group_Based_Knockout {
			get {
				return "グループトーナメント";
			}
		}
		
		public string group_stage {
			get {
				return "グループステージ";
			}
		}
		
		public string GroupBasedKnockoutEvent_ChampionshipPoint {
			get {
				return "優勝ポイント";
			}
		}
		
		/// <summary>
		/// The field size of 4 and the finishing place are fixed in each GroupStageExit literal.
		/// There is one property per place, from 2 to 4, and no placeholder.
		/// </summary>
		public string GroupBasedKnockoutEvent_GroupStageExit2Of4 {
			get {
				return "グループステージ敗退（4選手中2位）";
			}
		}
		
		public string GroupBasedKnockoutEvent_GroupStageExit3Of4 {
			get {
				return "グループステージ敗退（4選手中3位）";
			}
		}
		
		public string GroupBasedKnockoutEvent_GroupStageExit4Of4 {
			get {
				return "グループステージ敗退（4選手中4位）";
			}
		}
		
		public string High_Score {
			get {
				return "ハイスコア";
			}
		}
		
		/// <summary>
		/// These two HowToPlay lines wrap their text in typographic quotation marks that are part
		/// of the literal. Later HowToPlay entries use escaped ASCII quotes instead, so the two
		/// sets show different quote marks.
		/// </summary>
		public string HowToPlay_AccuracyZones1Description2 {
			get {
				return "“ゾーンの位置にあわせてショットを変えてください”";
			}
		}
		
		public string HowToPlay_AccuracyZones2Description2 {
			get {
				return "“一貫性こそが成功への鍵！”";
			}
		}
		
		public string HowToPlay_HalfTable1Description2 {
			get {
				return "“ハイスコア達成のために乗数効果を狙いましょう”";
			}
		}
		
		public string HowToPlay_HalfTable2Description2 {
			get {
				return "“これは厳しい！高得点の的ではなく乗算を目指そう”";
			}
		}
		
		public string HowToPlay_HowToPlay {
			get {
				return "遊び方";
			}
		}
		
		public string HowToPlay_LittleHouses1Description2 {
			get {
				return "“回転サーブを思い出して、ボールに回転をかけて！”";
			}
		}
		
		public string HowToPlay_LittleHouses2Description2 {
			get {
				return "“もっと速く動いて！時間は最も重要です。”";
			}
		}
		
		/// <summary>
		/// Each \" escape yields a plain ASCII double quote in the returned text, so the value
		/// begins and ends with that character.
		/// </summary>
		public string HowToPlay_MostReturns1Description2 {
			get {
				return "\"ここではスタミナと集中力が鍵を握ります。\"";
			}
		}
		
		public string HowToPlay_MostReturns2Description2 {
			get {
				return "\"相手がボールを打てなかった場合、時間ボーナスを獲得！あまり多くはありませんが...\"";
			}
		}
		
		public string HowToPlay_Skittles1Description2 {
			get {
				return "\"ピンに向かってボールをまっすぐなぞりましょう。\"";
			}
		}
		
		public string HowToPlay_Skittles2Description2 {
			get {
				return "\"長くて速いストロークはボールにより力を与えます。\"";
			}
		}
		
		public string HowToPlay_Squares1Description2 {
			get {
				return "\"息を吐いて集中。リラックスして\"";
			}
		}
		
		public string HowToPlay_Squares2Description2 {
			get {
				return "\"不可能なように見えるけど、それは違う。方法を確立しよう！\"";
			}
		}
		
		/// <summary>
		/// Most InGameNotifications entries are fixed exclamations. BadServe01 and Good05 each
		/// contain a {0} and need one argument when formatted. If either is shown without
		/// formatting, the literal braces and digit appear as text.
		/// </summary>
		public string InGameNotifications_Ace01 {
			get {
				return "サービスエース!";
			}
		}
		
		public string InGameNotifications_BadServe01 {
			get {
				return "{0},集中して!";
			}
		}
		
		public string InGameNotifications_BadServe02 {
			get {
				return "らしくないよ！";
			}
		}
		
		public string InGameNotifications_BadServe03 {
			get {
				return "もっと集中して！";
			}
		}
		
		public string InGameNotifications_BadServe04 {
			get {
				return "いつものサーブじゃないよ・・・";
			}
		}
		
		public string InGameNotifications_CpuAttackedBasicServe01 {
			get {
				return "もう少し強くサーブして！";
			}
		}
		
		public string InGameNotifications_CpuAttackedBasicServe02 {
			get {
				return "スーパーサーブを思い出して！";
			}
		}
		
		public string InGameNotifications_Fantastic01 {
			get {
				return "優秀！";
			}
		}
		
		public string InGameNotifications_Fantastic02 {
			get {
				return "非凡な才能!";
			}
		}
		
		public string InGameNotifications_Fantastic03 {
			get {
				return "一流!";
			}
		}
		
		public string InGameNotifications_Fantastic04 {
			get {
				return "隙がない！";
			}
		}
		
		public string InGameNotifications_Fantastic05 {
			get {
				return "完璧！";
			}
		}
		
		public string InGameNotifications_Fantastic06 {
			get {
				return "最高！";
			}
		}
		
		public string InGameNotifications_Fantastic07 {
			get {
				return "ワールドクラス！";
			}
		}
		
		public string InGameNotifications_Good01 {
			get {
				return "さあ行くぞ！";
			}
		}
		
		public string InGameNotifications_Good02 {
			get {
				return "ラバーマン！";
			}
		}
		
		public string InGameNotifications_Good03 {
			get {
				return "カウボーイ！";
			}
		}
		
		public string InGameNotifications_Good04 {
			get {
				return "賞金王！";
			}
		}
		
		/// <summary>
		/// Here the {0} falls between the praise and the final exclamation mark. Formatting with a
		/// name N gives "やり手だねN！".
		/// </summary>
		public string InGameNotifications_Good05 {
			get {
				return "やり手だね{0}！";
			}
		}
		
		public string InGameNotifications_Good06 {
			get {
				return "ボールをくらえ！";
			}
		}
		
		public string InGameNotifications_Good07 {
			get {
				return "すばらしい！";
			}
		}
		
		public string InGameNotifications_Good08 {
			get {
				return "素晴らしい！";
			}
		}
		
		public string InGameNotifications_Good09 {
			get {
				return "私にキスして！";
			}
		}
		
		public string InGameNotifications_Good10 {
			get {
				return "ストロークマスター！";
			}
		}
		
		public string InGameNotifications_Good11 {
			get {
				return "よくやった！";
			}
		}
		
		public string InGameNotifications_Good12 {
			get {
				return "ストライカー！";
			}
		}
		
		public string InGameNotifications_Good13 {
			get {
				return "うっとりするプレイ！";
			}
		}
		
		public string InGameNotifications_Good14 {
			get {
				return "お見事！";
			}
		}
		
		public string InGameNotifications_Great01 {
			get {
				return "スタイリッシュ！";
			}
		}
		
		public string InGameNotifications_Great02 {
			get {
				return "流れるような動き！";
			}
		}
		
		public string InGameNotifications_Great03 {
			get {
				return "神業！";
			}
		}
		
		public string InGameNotifications_Long01 {
			get {
				return "長い！";
			}
		}
		
		public string InGameNotifications_LostLongRally01 {
			get {
				return "やっぱりそうか！";
			}
		}
		
		public string InGameNotifications_LostLongRally02 {
			get {
				return "お疲れ様！";
			}
		}
		
		public string InGameNotifications_LostLongRally03 {
			get {
				return "フォースの強い奴だ";
			}
		}
		
		public string InGameNotifications_LostLongRally04 {
			get {
				return "不運！";
			}
		}
		
		public string InGameNotifications_LostLongRally05 {
			get {
				return "運が悪かった！";
			}
		}
		
		public string InGameNotifications_LostOnEdge01 {
			get {
				return "エッジボール";
			}
		}
		
		public string InGameNotifications_LostOnEdge02 {
			get {
				return "入ってる！";
			}
		}
		
		public string InGameNotifications_LostOnEdge03 {
			get {
				return "エッジどんぴしゃ！";
			}
		}
		
		public string InGameNotifications_LostOnNet01 {
			get {
				return "ネットに注意！";
			}
		}
		
		public string InGameNotifications_LostOnNet02 {
			get {
				return "ネットボール！";
			}
		}
		
		public string InGameNotifications_LostOnNet03 {
			get {
				return "ネット！";
			}
		}
		
		public string InGameNotifications_LostPoint01 {
			get {
				return "残念！";
			}
		}
		
		public string InGameNotifications_MissedServe01 {
			get {
				return "おいおい！";
			}
		}
		
		public string InGameNotifications_MissedServe02 {
			get {
				return "なんてこった!";
			}
		}
		
		public string InGameNotifications_Placement01 {
			get {
				return "ナイスプレー！";
			}
		}
		
		public string InGameNotifications_SideSpin01 {
			get {
				return "いいサイドスピンだ！";
			}
		}
		
		public string InGameNotifications_SideSpin02 {
			get {
				return "いいフリックだ！";
			}
		}
		
		public string InGameNotifications_SmashGood01 {
			get {
				return "スマッシュ成功！";
			}
		}
		
		public string InGameNotifications_SmashGood02 {
			get {
				return "スマッシュ！";
			}
		}
		
		public string InGameNotifications_SmashGreat01 {
			get {
				return "これは驚いた！";
			}
		}
		
		public string InGameNotifications_SmashGreat02 {
			get {
				return "むき出しの力！";
			}
		}
		
		public string InGameNotifications_SmashGreat03 {
			get {
				return "唯一の存在！";
			}
		}
		
		public string InGameNotifications_Stamina01 {
			get {
				return "素晴らしいラリー！";
			}
		}
		
		public string InGameNotifications_Stamina02 {
			get {
				return "驚くべきスタミナ！";
			}
		}
		
		public string InGameNotifications_Stamina03 {
			get {
				return "マラソンラリー！";
			}
		}
		
		public string InGameNotifications_Volley01 {
			get {
				return "ボールはバウンドさせて！";
			}
		}
		
		public string InGameNotifications_Volley02 {
			get {
				return "ボールはワンバウンドしてから！";
			}
		}
		
		public string King_Pong {
			get {
				return "卓球王";
			}
		}
		
		public string Knockout {
			get {
				return "勝ち抜き戦";
			}
		}
		
		public string KnockoutEvent_FirstRoundExit {
			get {
				return "1回戦敗退";
			}
		}
		
		public string KnockoutEvent_SecondRoundExit {
			get {
				return "2回戦敗退";
			}
		}
		
		public string KnockoutEvent_TournamentPoint {
			get {
				return "トーナメントポイント";
			}
		}
		
		/// <summary>
		/// The argument is prepended with no separator. Formatting with an event name E gives
		/// "E準々決勝". KnockoutVertical_Quarters below holds the identical literal but is a separate
		/// property.
		/// </summary>
		public string KnockoutHorizontal_Quarters {
			get {
				return "{0}準々決勝";
			}
		}
		
		public string KnockoutHorizontal_Round2 {
			get {
				return "{0}2回戦";
			}
		}
		
		public string KnockoutHorizontal_Start {
			get {
				return "{0}にようこそ。 幸運を！";
			}
		}
		
		public string KnockoutVertical_Quarters {
			get {
				return "{0}準々決勝";
			}
		}
		
		public string KnockoutVertical_Start {
			get {
				return "{0} 、グループステージ開始。幸運を！";
			}
		}
		
		public string League {
			get {
				return "リーグ";
			}
		}
		
		public string LeagueTable_GamesPlayed {
			get {
				return "試合";
			}
		}
		
		public string LeagueTable_GoalsConceded {
			get {
				return "失点";
			}
		}
		
		public string LeagueTable_GoalsScored {
			get {
				return "得点";
			}
		}
		
		/// <summary>
		/// The {0} has spaces on both sides inside the sentence. Formatting with a placing P gives
		/// "グループステージを P で終了しました。".
		/// </summary>
		public string LeagueTable_GroupStageSummaryTicker {
			get {
				return "グループステージを {0} で終了しました。";
			}
		}
		
		/// <summary>
		/// {1} appears before {0}, so the argument order differs from the order shown. Formatting
		/// with 2 and "E" gives "E グループステージ、3試合中 2 試合目。". The total of three matches is fixed text,
		/// not a placeholder.
		/// </summary>
		public string LeagueTable_GroupStageTicker {
			get {
				return "{1} グループステージ、3試合中 {0} 試合目。";
			}
		}
		
		public string LeagueTable_KnockoutsTicker {
			get {
				return "勝ち抜き戦";
			}
		}
		
		public string LeagueTable_LeagueStandings {
			get {
				return "順位表";
			}
		}
		
		public string LeagueTable_Losses {
			get {
				return "敗";
			}
		}
		
		public string LeagueTable_MatchesCompleted {
			get {
				return "全試合終了";
			}
		}
		
		/// <summary>
		/// Needs three arguments: {0} before the label, {1} after it, and {2} inside the
		/// parentheses. Formatting with "E", 3 and 8 gives "E 最終順位 3 ( 8人中)".
		/// </summary>
		public string LeagueTable_MatchesFinished {
			get {
				return "{0} 最終順位 {1} ( {2}人中)";
			}
		}
		
		public string LeagueTable_Pts {
			get {
				return "勝点";
			}
		}
		
		public string LeagueTable_StandingsSummaryCongratulationsTicker {
			get {
				return "おめでとう！";
			}
		}
		
		/// <summary>
		/// The order is reversed again, with {1} first and {0} second. Formatting with 2 and "L"
		/// gives "Lで2位終了。".
		/// </summary>
		public string LeagueTable_StandingsSummaryTicker {
			get {
				return "{1}で{0}位終了。";
			}
		}
		
		/// <summary>
		/// The five-match total is fixed text, and {1} comes before {0}. Formatting with 4 and "L"
		/// gives "L、5試合中 4 試合目。".
		/// </summary>
		public string LeagueTable_StandingsTicker {
			get {
				return "{1}、5試合中 {0} 試合目。";
			}
		}
		
		public string LeagueTable_StandingsTickerLastMatch {
			get {
				return "{0}最終試合。幸運を！";
			}
		}
		
		/// <summary>
		/// Produces three lines joined by CRLF pairs: the first argument, then "vs.", then the
		/// second. Formatting with "A" and "B" gives A, vs. and B on separate lines.
		/// </summary>
		public string LeagueTable_VS {
			get {
				return "{0}\r\nvs.\r\n{1}";
			}
		}
		
		public string LeagueTable_Wins {
			get {
				return "勝";
			}
		}
		
		public string LeagueWonAfterLosingLastMatchAnimator_But {
			get {
				return "しかし";
			}
		}
		
		public string LeagueWonAfterLosingLastMatchAnimator_YouLost {
			get {
				return "あなたは負けた。";
			}
		}
		
		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague {
			get {
				return "リーグ優勝！";
			}
		}
		
		/// <summary>
		/// The vertical bar is an ordinary character to composite formatting and to this getter, so
		/// it is returned as part of the text.
		/// </summary>
		public string Lessons_AdvancedServe {
			get {
				return "スーパー|サーブ";
			}
		}
		
		public string Lessons_Serve {
			get {
				return "サーブ";
			}
		}
		
		public string Lessons_Spin {
			get {
				return "スピン";
			}
		}
		
		public string Lessons_Title {
			get {
				return "レッスン";
			}
		}
		
		public string Level_Unlocked {
			get {
				return "レベル解除";
			}
		}
		
		public string LittleHouseLegacyDialog_Body {
			get {
				// Contains a CRLF, a space, another CRLF and a space in sequence. A component that
				// honours line breaks shows a blank-looking line between the two sentences, and
				// both spaces are kept.
				return "コンピューターだって不可能だ…\r\n \r\n 回転サーブをもっと使う必要があります。チュートリアルを思い出して！（ダブルタップでプロみたいなサーブ）";
			}
		}
		
		public string LittleHouseLegacyDialog_Title {
			get {
				return "無理だよ...";
			}
		}
		
		public string Lobby_AcceptRequestBody {
			get {
				return "{0}とプレイしたいですか？";
			}
		}
		
		public string Lobby_AcceptRequestTitle {
			get {
				return "招待を受けますか？";
			}
		}
		
		public string Lobby_ConnectingP2Body {
			get {
				return "接続しています。";
			}
		}
		
		public string Lobby_ConnectingP2Title {
			get {
				return "接続中です。";
			}
		}
		
		public string Lobby_ConnectionFailBody {
			get {
				return "接続ができませんでした。接続環境を確認して、もう一度お試しください。";
			}
		}
		
		public string Lobby_ConnectionFailTitle {
			get {
				return "接続失敗！";
			}
		}
		
		public string Lobby_Discovering {
			get {
				return "ローカルで対戦相手を探します。";
			}
		}
		
		public string Lobby_FailedHandshakingBody {
			get {
				return "対戦相手は話すことができません。すみません。";
			}
		}
		
		public string Lobby_FailedHandshakingTitle {
			get {
				return "握手失敗";
			}
		}
		
		/// <summary>
		/// The doubled braces are escapes only under composite formatting, where they become the
		/// single-brace text {GameService}. If the string is used without formatting, the doubled
		/// braces stay as they are. The title below and LostConnectionGameCenter_Body follow the
		/// same rule.
		/// </summary>
		public string Lobby_GameCenterFailBody {
			get {
				return "{{GameService}}に問題が起こりました。しばらく後にお試しください。";
			}
		}
		
		public string Lobby_GameCenterFailTitle {
			get {
				return "{{GameService}}エラー";
			}
		}
		
		public string Lobby_Inbox {
			get {
				return "受信箱";
			}
		}
		
		public string Lobby_InviteExpiredBody {
			get {
				return "招待状が利用できなくなりました。すみません。";
			}
		}
		
		public string Lobby_InviteExpiredTitle {
			get {
				return "招待状の有効期限切れ";
			}
		}
		
		public string Lobby_NetworkErrorBody {
			get {
				return "インターネット接続を確認してから、もう一度お試しください。";
			}
		}
		
		public string Lobby_NetworkErrorTitle {
			get {
				return "ネットワークエラー";
			}
		}
		
		public string Lobby_NoInternetBody {
			get {
				return "インターネット接続、機内モードに設定されていないかご確認ください。";
			}
		}
		
		public string Lobby_NoWifiBody {
			get {
				return "Wi-Fi環境、機内モードに設定されていないかご確認ください。";
			}
		}
		
		/// <summary>
		/// Needs one argument, placed at the start. The upgrade button and title below are fixed.
		/// P2NeedsToUpgradeBody likewise begins with {0}.
		/// </summary>
		public string Lobby_P1NeedsToUpgradeBody {
			get {
				return "{0}、Table Tennis Touchの最新バージョンが必要です。";
			}
		}
		
		public string Lobby_P1NeedsToUpgradeButton {
			get {
				return "無料でアップデート";
			}
		}
		
		public string Lobby_P1NeedsToUpgradeTitle {
			get {
				return "アップデートが必要";
			}
		}
		
		public string Lobby_P2NeedsToUpgradeBody {
			get {
				return "{0}、Table Tennis Touchのアップデートが必要です。";
			}
		}
		
		public string Lobby_P2NeedsToUpgradeTitle {
			get {
				return "お友達のバージョンが古いバージョンです。";
			}
		}
		
		public string Lobby_PlayAFriend {
			get {
				return "友達";
			}
		}
		
		public string Lobby_Presenting {
			get {
				return "接続できました！ゲームを開始しましょう！";
			}
		}
		
		public string Lobby_QuickGame {
			get {
				return "エキシビジョン";
			}
		}
		
		public string Lobby_RequestDeclinedBody {
			get {
				return "気まずい・・・";
			}
		}
		
		public string Lobby_RequestDeclinedTitle {
			get {
				return "あなたのお友達は“no”と言っています。";
			}
		}
		
		public string Lobby_RequestSentBody {
			get {
				return "{0} の参加待ち";
			}
		}
		
		public string Lobby_RequestSentTitle {
			get {
				return "招待状が送られました。";
			}
		}
		
		public string Lobby_SearchingTicker {
			get {
				return "まだ相手は見つかりませんが、検索を続けます・・・";
			}
		}
		
		public string Lobby_SearchTheLobby {
			get {
				return "ロビー検索";
			}
		}
		
		public string Lobby_SelectOption {
			get {
				return "オプション選択:";
			}
		}
		
		public string Lobby_SendInvite {
			get {
				return "招待状を送る";
			}
		}
		
		public string Lobby_StatusAcceptingInvitation {
			get {
				return "受け入れ中…";
			}
		}
		
		public string Lobby_StatusRoomConnected {
			get {
				return "接続中…";
			}
		}
		
		public string Lobby_StatusSendingInvitation {
			get {
				return "待機中…";
			}
		}
		
		public string Lobby_TimedOutBody {
			get {
				return "{0} は、反応がありません。";
			}
		}
		
		public string Lobby_TimedOutHandshakingBody {
			get {
				return "あなたの対戦相手は時間内に反応しませんでした。すみません。";
			}
		}
		
		public string Lobby_TimedOutHandshakingTitle {
			get {
				return "接続タイムアウト";
			}
		}
		
		public string Lobby_TimedOutTitle {
			get {
				return "反応ナシ。";
			}
		}
		
		public string Lobby_TypeTicker {
			get {
				return "ロビーでの待機時間を回避するには、お友達を招待しましょう！";
			}
		}
		
		/// <summary>
		/// Two paragraphs are separated by two CRLF pairs. The LocalOnly variant below keeps the
		/// first paragraph but shortens the second, and it is a separate literal, so edits to one
		/// do not reach the other.
		/// </summary>
		public string LostConnection_Body {
			get {
				return "ゲームをするには、あなたと相手との接続環境に大きな差があります。\r\n\r\nあなたの相手の接続環境が悪いか、遠く離れているからかもしれません。もう一度お試しください。";
			}
		}
		
		public string LostConnection_Body_LocalOnly {
			get {
				return "ゲームをするには、あなたと相手との接続環境に大きな差があります。\r\n\r\nもう一度お試しください。";
			}
		}
		
		public string LostConnection_Title {
			get {
				return "接続が不安定";
			}
		}
		
		public string LostConnectionGameCenter_Body {
			get {
				return "{{GameService}}は、あなたの接続を終了しました。残念です。";
			}
		}
		
		public string MainMenu_Arcade {
			get {
				return "練習";
			}
		}
		
		public string MainMenu_Audio {
			get {
				return "オーディオ";
			}
		}
		
		public string MainMenu_Career {
			get {
				return "キャリア";
			}
		}
		
		public string MainMenu_Controls {
			get {
				return "コントロール";
			}
		}
		
		public string MainMenu_Language {
			get {
				return "言語";
			}
		}
		
		public string MainMenu_Multiplayer {
			get {
				return "ネット対戦";
			}
		}
		
		public string MainMenu_Options {
			get {
				return "オプション";
			}
		}
		
		public string MainMenu_QuickGame {
			get {
				return "エキシビジョン";
			}
		}
		
		public string MainMenu_Tutorial {
			get {
				return "チュートリアル";
			}
		}
		
		public string MainMenuView_AreYouSureYouWantToLeaveTTT {
			get {
				return "Table Tennis Touchを本当に終了しますか？";
			}
		}
		
		public string MainMenuView_LetsHitSomeBalls {
			get {
				return "こんにちは{0}、ピンポンしない？";
			}
		}
		
		public string match_point {
			get {
				return "マッチポイント";
			}
		}
		
		public string match_results {
			get {
				return "試合結果";
			}
		}
		
		/// <summary>
		/// Takes two arguments, a number of points and a second value appended after the Japanese
		/// comma. Formatting with 11 and "3ゲーム制" gives "11点先取、3ゲーム制".
		/// </summary>
		public string MatchIntroduction_FirstTo {
			get {
				return "{0}点先取、{1}";
			}
		}
		
		public string MatchMakingCard_Select {
			get {
				return "対戦相手を選択:";
			}
		}
		
		public string MatchResults_GameResults {
			get {
				return "試合結果";
			}
		}
		
		public string MatchResults_MatchStatistics {
			get {
				return "ゲーム詳細";
			}
		}
		
		/// <summary>
		/// Three labels joined by CRLF pairs, each ending in an ASCII colon. PointsForWinning below
		/// has the same shape. Keeping the count of lines the same matters for any layout that
		/// places values beside them one to one.
		/// </summary>
		public string MatchResults_PointsAgainst {
			get {
				return "失点:\r\nミス:\r\nサーブミス:";
			}
		}
		
		public string MatchResults_PointsForWinning {
			get {
				return "得点:\r\nウィニングショット:\r\nサービスエース:";
			}
		}
		
		public string MatchStatus_Go {
			get {
				return "進む";
			}
		}
		
		public string MatchStatus_LetSubtitle {
			get {
				return "リプレイ";
			}
		}
		
		public string MatchStatus_LetTitle {
			get {
				return "ネット";
			}
		}
		
		public string MatchStatus_SuddenDeathSubtitle {
			get {
				return "次のポイントで勝利！";
			}
		}
		
		public string MatchStatus_SuddenDeathTitle {
			get {
				return "サドンデス";
			}
		}
		
		public string MatchStatus_TieBreakSubtitle {
			get {
				return "2ポイント先取で勝利！";
			}
		}
		
		public string MatchStatus_TieBreakTitle {
			get {
				return "タイブレーク";
			}
		}
		
		public string MatchStatus_YouReceiveTitle {
			get {
				return "レシーブ";
			}
		}
		
		public string MatchStatus_YourServeTitle {
			get {
				return "サーブ";
			}
		}
		
		public string Max_Multiplier {
			get {
				return "最大乗数";
			}
		}
		
		public string MiniGameSelect_GlassTableTitle {
			get {
				return "的当て";
			}
		}
		
		public string MiniGameSelect_SessionDetails {
			get {
				return "的にボールを当てて高得点を目指すゲームです。連続で的を当ててチェインをつなごう！";
			}
		}
		
		public string MiniGameSelect_TickerGuest {
			get {
				return "{0}がプレイをタップするのを待っています。";
			}
		}
		
		public string MiniGameSelect_TickerHost {
			get {
				return "プレイをタップしてスタート。";
			}
		}
		
		public string minis {
			get {
				return "ミニゲーム";
			}
		}
		
		public string ModeSelect_Footer {
			get {
				return "ローカルかオンラインでプレイするかを選択してください。";
			}
		}
		
		public string ModeSelect_Local {
			get {
				return "ローカル";
			}
		}
		
		public string ModeSelect_Online {
			get {
				return "オンライン";
			}
		}
		
		/// <summary>
		/// Seconds are placed directly before the suffix. Formatting with 5 gives "5秒ボーナス", and the
		/// penalty entry below gives "5秒ペナルティ" for the same argument. Neither specifies a number
		/// format.
		/// </summary>
		public string MostReturns_Bonus {
			get {
				return "{0}秒ボーナス";
			}
		}
		
		public string MostReturns_Penalty {
			get {
				return "{0}秒ペナルティ";
			}
		}
		
		/// <summary>
		/// Two words on two lines, joined by a CRLF pair.
		/// </summary>
		public string MultiplayerMatchResults_Aborted {
			get {
				return "試合\r\n放棄";
			}
		}
		
		public string MultiplayerMatchResults_Disqualification {
			get {
				return "失格";
			}
		}
		
		public string MultiplayerMatchResults_Forfeit {
			get {
				return "没収";
			}
		}
		
		public string MultiplayerMatchResults_GoodSport {
			get {
				return "フェアプレイ";
			}
		}
		
		public string MultiplayerMatchResults_LevelBonus {
			get {
				return "レベルボーナス";
			}
		}
		
		public string MultiplayerMatchResults_LuckyDip {
			get {
				return "福袋";
			}
		}
		
		public string MultiplayerMatchResults_New {
			get {
				return "新着！";
			}
		}
		
		public string MultiplayerMatchResults_Rematch {
			get {
				return "再試合";
			}
		}
		
		public string MultiplayerMatchResults_Total {
			get {
				return "合計";
			}
		}
		
		public string MultiplayerMatchResults_Winner {
			get {
				return "勝数";
			}
		}
		
		public string MultiplayerMatchResults_WonByDefault {
			get {
				return "不戦勝";
			}
		}
		
		public string MultiplayerMatchResultsSplash_Lose {
			get {
				return "敗北";
			}
		}
		
		public string New_Event_Unlocked {
			get {
				return "新規ミニゲーム解除";
			}
		}
		
		public string New_Skin {
			get {
				return "新規スキン";
			}
		}
		
		public string New_Weapon {
			get {
				return "新規ラケット";
			}
		}
		
		public string no {
			get {
				return "いいえ";
			}
		}
		
		public string No_network_found {
			get {
				return "ネットワークが見つかりませんでした。";
			}
		}
		
		public string OpponentQuit_Body {
			get {
				return "お友達が退出しました。何かありましたか？";
			}
		}
		
		public string OpponentQuit_Title {
			get {
				return "{0}が退出！";
			}
		}
		
		public string OptionsController_ChangeTheGameLanguage {
			get {
				return "言語を変更します。";
			}
		}
		
		public string OptionsController_Restore {
			get {
				return "復元";
			}
		}
		
		public string OptionsController_TailorTheGameToSuitYou {
			get {
				return "自分の好きなようにゲーム設定をカスタマイズしてみてね。";
			}
		}
		
		public string OptionsCredits_Strap {
			get {
				return "来てくれてありがとう！";
			}
		}
		
		public string OptionsCredits_Title {
			get {
				return "クレジット";
			}
		}
		
		public string OptionsCredits_Version {
			get {
				return "バージョン {0}";
			}
		}
		
		public string OptionsLanguage_Apply {
			get {
				return "適用";
			}
		}
		
		public string OptionsLanguage_LanguageDialogueBody {
			get {
				return "Table Tennis Touchを選択した言語で再起動します。";
			}
		}
		
		public string OptionsLanguage_LanguageDialogueTitle {
			get {
				return "言語変更しますか？";
			}
		}
		
		public string OptionsLanguage_Title {
			get {
				return "言語";
			}
		}
		
		public string OverlayMessages_ChangeEnds {
			get {
				return "変更完了";
			}
		}
		
		public string OverlayMessages_GamePoint {
			get {
				return "ゲームポイント";
			}
		}
		
		public string OverlayMessages_ReplayPoint {
			get {
				return "リプレイザポイント";
			}
		}
		
		public string OverlayMessages_WaitingForPlayerToServe {
			get {
				return " {0} のサーブ待ち";
			}
		}
		
		public string OverlayMessages_YouLose {
			get {
				return "敗北！";
			}
		}
		
		public string OverlayMessages_YouNeedToServe {
			get {
				return "サーブして！";
			}
		}
		
		public string OverlayMessages_YouWin {
			get {
				return "勝利！";
			}
		}
		
		public string PH_wins_EM {
			get {
				return "{0}の勝利！";
			}
		}
		
		public string play {
			get {
				return "プレイ";
			}
		}
		
		public string PlayerCards_AllGoldLevelBody {
			get {
				return "卓球王";
			}
		}
		
		public string PlayerCards_ClubLevelBody {
			get {
				return "クラブ";
			}
		}
		
		public string PlayerCards_InternationalLevelBody {
			get {
				return "インターナショナル";
			}
		}
		
		public string PlayerCards_LevelTitle {
			get {
				return "レベル:";
			}
		}
		
		public string PlayerCards_NationalLevelBody {
			get {
				return "ナショナル";
			}
		}
		
		public string PlayerCards_RatingTitle {
			get {
				return "評価:";
			}
		}
		
		public string PlayerCards_WorldChampLevelBody {
			get {
				return "ワールドチャンピオンシップ";
			}
		}
		
		public string PointOfSale_BlockWhilstConnectingToStoreBody {
			get {
				return "インターネットに接続されているかご確認ください。";
			}
		}
		
		/// <summary>
		/// The PointOfSale titles with {0} each need one argument. The bodies of StoreUnavailable
		/// and TransactionFailed differ, in that the first has no placeholder while the second
		/// starts with {0}.
		/// </summary>
		public string PointOfSale_BlockWhilstConnectingToStoreTitle {
			get {
				return "{0}に接続中…";
			}
		}
		
		public string PointOfSale_NoTransactionsToRestoreBody {
			get {
				return "このApple IDで購入されたものはありません。";
			}
		}
		
		public string PointOfSale_NoTransactionsToRestoreTitle {
			get {
				return "復元するものがありません。";
			}
		}
		
		public string PointOfSale_StoreUnavailableBody {
			get {
				return "ストアに接続できません。インターネット接続を確認してから、もう一度お試しください。";
			}
		}
		
		public string PointOfSale_StoreUnavailableTitle {
			get {
				return "{0} は利用できません。";
			}
		}
		
		public string PointOfSale_TransactionFailedBody {
			get {
				return "{0} での注文処理ができませんでした。しばらくしてから、もう一度お試しください。";
			}
		}
		
		public string PointOfSale_TransactionFailedTitle {
			get {
				return "{0} がありません。";
			}
		}
		
		public string PointOfSale_TransactionsRestoredBody {
			get {
				return "かつての栄光とともに過去の購入内容が復元されます。";
			}
		}
		
		public string PointOfSale_TransactionsRestoredTitle {
			get {
				return "復元されました！";
			}
		}
		
		public string PrestigeExplained_Body {
			get {
				return "ネット対戦で名声（P）獲得。Pを十分稼いでラケットスキンの福袋を引きましょう。";
			}
		}
		
		public string PrestigeExplained_FooterText {
			get {
				return "次の福袋まで:";
			}
		}
		
		public string PrestigeExplained_Title {
			get {
				return "ネット対戦 Pポイント";
			}
		}
		
		public string quarter_final {
			get {
				return "準々決勝";
			}
		}
		
		public string quick_tips {
			get {
				return "ヒント";
			}
		}
		
		/// <summary>
		/// Needs three arguments. Formatting with "A", "B" and 3 gives "A vs B 、 3ゲーム制".
		/// </summary>
		public string QuickGame_Ticker {
			get {
				return "{0} vs {1} 、 {2}ゲーム制";
			}
		}
		
		public string QuickGameQuitterLegacyDialog_Body {
			get {
				return "本当に退出しますか？";
			}
		}
		
		public string QuickGameRestartLegacyDialog_Body {
			get {
				return "本当にやり直しますか？";
			}
		}
		
		/// <summary>
		/// QuickTips_0 through QuickTips_7 run without gaps, eight fixed tips, and none take
		/// placeholders.
		/// </summary>
		public string QuickTips_0 {
			get {
				return "指で強く打つとより速いボールが打てます。高速スマッシュで相手もたじたじ。";
			}
		}
		
		public string QuickTips_1 {
			get {
				return "速いサーブ、回転サーブを打つときは、卓球台の下でダブルタップしてボールをトスします。";
			}
		}
		
		public string QuickTips_2 {
			get {
				return "試合中にブーストを使用できます。ブーストは、ボール速度とスピンに影響を強く与えてくれます。";
			}
		}
		
		public string QuickTips_3 {
			get {
				return "ショットに回転を加えるには、ボールに当てた後、素早く指を回転させたい方向にドラッグすること。";
			}
		}
		
		public string QuickTips_4 {
			get {
				return "手ごわい相手には、ストロークの長さ、角度、速度、回転などを加えてショットを変化させましょう。";
			}
		}
		
		/// <summary>
		/// The racket count of nine is written into the literal. It matches the nine
		/// BatData_Description entries, but nothing ties the two together, so adding a racket
		/// description leaves this text unchanged.
		/// </summary>
		public string QuickTips_5 {
			get {
				return "ラケットは9種類あります。キャリアモードでRポイントを獲得すると、より強力なラケットが手に入ります。";
			}
		}
		
		public string QuickTips_6 {
			get {
				return "ボールは必ずワンバウンドしてから打ちましょう。テニスのようなボレーはルール違反！";
			}
		}
		
		public string QuickTips_7 {
			get {
				return "ミニゲームで金メダルを獲得していない場合は、Rポイントを全て集めるために再チャレンジしましょう。";
			}
		}
		
		public string quit {
			get {
				return "やめる";
			}
		}
		
		public string Quit_QM {
			get {
				return "やめますか？";
			}
		}
		
		/// <summary>
		/// Four lines in all, with a blank line before the last sentence. The {0} sits inside the
		/// second line, so formatting needs one argument and places it right after ゲーム.
		/// </summary>
		public string RateUs_Body {
			get {
				return "Table Tennis Touchは楽しいですか？\r\n私たちのゲーム{0}を評価していただけると本当にうれしいです。\r\n\r\nでも、もしご意見があれば、メールを送ってください。皆様からのご意見を聞きたいです！";
			}
		}
		
		public string RateUs_Email {
			get {
				return "メール";
			}
		}
		
		public string RateUs_Never {
			get {
				return "しない";
			}
		}
		
		public string RateUs_RateUs {
			get {
				return "評価する";
			}
		}
		
		public string RateUs_TitleLongMessage {
			get {
				return "こんにちは、{0}!";
			}
		}
		
		public string RateUs_TitleShortMessage {
			get {
				return "やあ、{0}!";
			}
		}
		
		public string Ready {
			get {
				return "準備";
			}
		}
		
		public string ReputationExplained_Body {
			get {
				return "Rポイントはあなたのキャリアを表します。Rを稼ぐことで、ミニゲームやラケット、対戦相手を解除するためのユーザーランクを上げる唯一の方法です。";
			}
		}
		
		public string ReputationExplained_FooterAll {
			get {
				return "全ミニゲームを解除!";
			}
		}
		
		public string ReputationExplained_FooterText {
			get {
				return "次のキャリアイベント解除まで:";
			}
		}
		
		public string ReputationExplained_Title {
			get {
				return "キャリア Rポイント";
			}
		}
		
		/// <summary>
		/// Returns the same literal as MultiplayerMatchResults_Rematch. They are independent
		/// properties, so changing one does not change the other.
		/// </summary>
		public string restart {
			get {
				return "再試合";
			}
		}
		
		public string Restart_QM {
			get {
				return "再試合？";
			}
		}
		
		public string returns {
			get {
				return "リターン";
			}
		}
		
		public string round_1 {
			get {
				return "1回戦";
			}
		}
		
		public string round_2 {
			get {
				return "2回戦";
			}
		}
		
		public string Searching_EL {
			get {
				return "検索中…";
			}
		}
		
		public string semi_final {
			get {
				return "準決勝";
			}
		}
		
		public string sign_out {
			get {
				return "ログアウト";
			}
		}
		
		public string single_set {
			get {
				return "1ゲーム制";
			}
		}
		
		public string skill_CN {
			get {
				return "スキル:";
			}
		}
		
		public string skins {
			get {
				return "スキン";
			}
		}
		
		public string SlowDown_InternationalBinder {
			get {
				return "インターナショナルカード獲得のためには、Rがもっと必要です。引き続きがんばって！";
			}
		}
		
		public string SlowDown_NationalBinder {
			get {
				return "ナショナルカード獲得のためには、Rがもっと必要です。引き続きがんばって！";
			}
		}
		
		public string SlowDown_Title {
			get {
				return "リラックス！";
			}
		}
		
		public string speed_CN {
			get {
				return "スピード:";
			}
		}
		
		public string stamina_CN {
			get {
				return "スタミナ:";
			}
		}
		
		public string The_Final_of_the_PH_FS_Good_luck_EM {
			get {
				return "{0}決勝。幸運を！";
			}
		}
		
		public string The_Semi_Finals_of_the_PH_FS {
			get {
				return "{0}準決勝";
			}
		}
		
		public string Time_Out {
			get {
				return "タイム アウト";
			}
		}
		
		public string TimedEventsCommon_Faults {
			get {
				return "フォルト";
			}
		}
		
		public string TimedEventsCommon_HousesHit {
			get {
				return "ヒット";
			}
		}
		
		public string TimedEventsCommon_PersonalBest {
			get {
				return "自己ベスト！";
			}
		}
		
		public string TimedEventsCommon_Score {
			get {
				return "スコア";
			}
		}
		
		public string TimedEventsCommon_Skittles {
			get {
				return "ピン";
			}
		}
		
		/// <summary>
		/// Shares its value with TimedEventsCommon_HousesHit above. Each is still its own literal.
		/// </summary>
		public string TimedEventsCommon_ZonesHit {
			get {
				return "ヒット";
			}
		}
		
		public string TimeOut_Ticker {
			get {
				return "一時停止中。”再開”をタップして試合を続行してください。";
			}
		}
		
		public string TimeOut_Title {
			get {
				return "タイムアウト";
			}
		}
		
		public string times_up_EM {
			get {
				return "タイムアップ！";
			}
		}
		
		public string TimesUp_BackToBack {
			get {
				return "連続:";
			}
		}
		
		public string TimesUp_BallsHit {
			get {
				return "ボールヒット:";
			}
		}
		
		/// <summary>
		/// Each medal message splits into two lines with a CRLF. The gold and silver entries below
		/// follow the same pattern.
		/// </summary>
		public string TimesUp_BronzeMedal {
			get {
				return "銅メダル！\r\nよくがんばりました！";
			}
		}
		
		public string TimesUp_Faults {
			get {
				return "フォルト:";
			}
		}
		
		public string TimesUp_Game {
			get {
				return "ゲーム:";
			}
		}
		
		public string TimesUp_GoldMedal {
			get {
				return "金メダル！\r\n本当にすごい。ワールドクラスです！";
			}
		}
		
		public string TimesUp_LongestRally {
			get {
				return "ラリー:";
			}
		}
		
		public string TimesUp_NewPersonalBest {
			get {
				return "自己ベスト更新:";
			}
		}
		
		public string TimesUp_NewRecord {
			get {
				return "新記録";
			}
		}
		
		public string TimesUp_NoMedal {
			get {
				return "メダルは取れませんでした。次はがんばって！";
			}
		}
		
		public string TimesUp_PersonalBest {
			get {
				return "自己ベスト:";
			}
		}
		
		public string TimesUp_PersonalBestNoMedal {
			get {
				return "メダルは取れませんでしたが、自己ベスト更新です！";
			}
		}
		
		public string TimesUp_PreviousRecord {
			get {
				return "過去記録:";
			}
		}
		
		public string TimesUp_Retry {
			get {
				return "リトライ";
			}
		}
		
		public string TimesUp_SecondsSaved {
			get {
				return "セカンドサーブ:";
			}
		}
		
		public string TimesUp_SilverMedal {
			get {
				return "銀メダル！\r\n素晴らしい結果です。さらに上を目指して！";
			}
		}
		
		public string TournamentType_GroupBasedKnockout {
			get {
				return "グループトーナメント";
			}
		}
		
		/// <summary>
		/// The whole value is the single placeholder, so formatting with any argument X returns X's
		/// text unchanged. Formatting with no argument throws FormatException.
		/// </summary>
		public string TournamentWonAnimator_TheAsPrefix {
			get {
				return "{0}";
			}
		}
		
		public string TrophiesView_Awards {
			get {
				return "トロフィー";
			}
		}
		
		/// <summary>
		/// Two labels on two lines, each ending in an ASCII colon.
		/// </summary>
		public string TrophiesView_TrophiesWonTrophiesRemaining {
			get {
				return "トロフィー獲得:\r\nトロフィー残:";
			}
		}
		
		/// <summary>
		/// Takes one argument, placed between 業績 and a space. The single-achievement entry below
		/// has no placeholder.
		/// </summary>
		public string TrophiesWon_WonMultipleAchievements {
			get {
				return "業績 {0} を獲得！";
			}
		}
		
		public string TrophiesWon_WonSingleAchievement {
			get {
				return "業績を獲得！";
			}
		}
		
		/// <summary>
		/// TrophyData_TrophyData_000 through TrophyData_TrophyData_036 run without gaps, and each
		/// returns a fixed label.
		/// </summary>
		public string TrophyData_TrophyData_000 {
			get {
				return "トーナメント初参加";
			}
		}
		
		public string TrophyData_TrophyData_001 {
			get {
				return "ミニゲーム初勝利";
			}
		}
		
		public string TrophyData_TrophyData_002 {
			get {
				return "5つのトーナメント参加";
			}
		}
		
		public string TrophyData_TrophyData_003 {
			get {
				return "ストレート勝ち";
			}
		}
		
		public string TrophyData_TrophyData_004 {
			get {
				return "タイブレーク勝ち";
			}
		}
		
		public string TrophyData_TrophyData_005 {
			get {
				return "11-0で勝利";
			}
		}
		
		public string TrophyData_TrophyData_006 {
			get {
				return "0-11で敗北";
			}
		}
		
		public string TrophyData_TrophyData_007 {
			get {
				return "1位でトーナメント終了";
			}
		}
		
		public string TrophyData_TrophyData_008 {
			get {
				return "トレーニング系ゲームで金メダル獲得";
			}
		}
		
		public string TrophyData_TrophyData_009 {
			get {
				return "２つのゲームで連続勝利";
			}
		}
		
		public string TrophyData_TrophyData_010 {
			get {
				return "対戦ゲームで勝利";
			}
		}
		
		public string TrophyData_TrophyData_011 {
			get {
				return "小さな家ゲームで勝利";
			}
		}
		
		public string TrophyData_TrophyData_012 {
			get {
				return "ピンゲームで勝利";
			}
		}
		
		public string TrophyData_TrophyData_013 {
			get {
				return "0-10からの勝利";
			}
		}
		
		public string TrophyData_TrophyData_014 {
			get {
				return "スクエアゲームで勝利";
			}
		}
		
		public string TrophyData_TrophyData_015 {
			get {
				return "ハーフテーブルで勝利";
			}
		}
		
		public string TrophyData_TrophyData_016 {
			get {
				return "Nationalバインダーオープン";
			}
		}
		
		public string TrophyData_TrophyData_017 {
			get {
				return "ハーフテーブルで連続50回達成";
			}
		}
		
		public string TrophyData_TrophyData_018 {
			get {
				return "全ての対戦で勝利";
			}
		}
		
		public string TrophyData_TrophyData_019 {
			get {
				return "全てのラケットでプレイして勝利";
			}
		}
		
		public string TrophyData_TrophyData_020 {
			get {
				return "500ラリー達成";
			}
		}
		
		public string TrophyData_TrophyData_021 {
			get {
				return "100ゲーム達成";
			}
		}
		
		public string TrophyData_TrophyData_022 {
			get {
				return "Internationalバインダーオープン";
			}
		}
		
		/// <summary>
		/// Amounts such as 100,000 are typed with their commas into the literal. They are not
		/// formatted, so culture settings do not change them.
		/// </summary>
		public string TrophyData_TrophyData_023 {
			get {
				return "100,000Rを達成";
			}
		}
		
		public string TrophyData_TrophyData_024 {
			get {
				return "全キャリアモードのゲームで勝利";
			}
		}
		
		public string TrophyData_TrophyData_025 {
			get {
				return "ワールドチャンピオンシップ優勝";
			}
		}
		
		public string TrophyData_TrophyData_026 {
			get {
				return "250,000Rを達成";
			}
		}
		
		public string TrophyData_TrophyData_027 {
			get {
				return "3回連続で同じゲームに挑戦";
			}
		}
		
		public string TrophyData_TrophyData_028 {
			get {
				return "13ゲームプレイ";
			}
		}
		
		public string TrophyData_TrophyData_029 {
			get {
				return "50,000Rを達成";
			}
		}
		
		public string TrophyData_TrophyData_030 {
			get {
				return "75ラリー達成";
			}
		}
		
		public string TrophyData_TrophyData_031 {
			get {
				return "BOOSTを使わず勝利";
			}
		}
		
		public string TrophyData_TrophyData_032 {
			get {
				return "BOOSTを使わずトーナメント勝利";
			}
		}
		
		public string TrophyData_TrophyData_033 {
			get {
				return "BOOSTを使わずWorld Champs勝利";
			}
		}
		
		public string TrophyData_TrophyData_034 {
			get {
				return "BOOSTを20個ためる";
			}
		}
		
		public string TrophyData_TrophyData_035 {
			get {
				return "BOOSTを35個ためる";
			}
		}
		
		public string TrophyData_TrophyData_036 {
			get {
				return "BOOSTを70個ためる";
			}
		}
		
		/// <summary>
		/// The tutorial instructions are wrapped in typographic quotes inside the literal, and none
		/// of them take placeholders.
		/// </summary>
		public string Tutorial_AdvancedServeScreenInstruction {
			get {
				return "“横回転のサーブが打てます。卓球台の下でダブルタップでトス、ボールがバウンドした後にラケットを押し出しながら左右にスワイプで回転。”";
			}
		}
		
		public string Tutorial_ALittleMoreSpinPlease {
			get {
				return "もう少し回転させて！";
			}
		}
		
		public string Tutorial_DoubleTapBelowTheTable {
			get {
				return "卓球台の下でダブルタップ";
			}
		}
		
		public string Tutorial_GoodTossBadTiming {
			get {
				return "トスはOK、タイミングが悪い";
			}
		}
		
		public string Tutorial_HelloThere {
			get {
				return "こんにちは！";
			}
		}
		
		public string Tutorial_MoreSpinNeeded {
			get {
				return "もっと回転させて！";
			}
		}
		
		public string Tutorial_NameEntryScreen {
			get {
				return "“ボクは練習用ロボWiff Waff。名前を入力してはじめよう！”";
			}
		}
		
		public string Tutorial_Nearly {
			get {
				return "惜しい！";
			}
		}
		
		public string Tutorial_NiceSpin {
			get {
				return "ナイススピン！";
			}
		}
		
		public string Tutorial_OneMoreTry {
			get {
				return "もう一回！";
			}
		}
		
		public string Tutorial_ReturnsScreenInstruction {
			get {
				return "“ラケットのラバー付近に指を置き、打ちたい方向にスワイプ。”";
			}
		}
		
		public string Tutorial_ServeScreenInstruction {
			get {
				return "“安全なサーブは卓球台の下にラケットを置き、ボールを押し出すように打つ。”";
			}
		}
		
		public string Tutorial_ShowMeOneMore {
			get {
				return "今のをもう一回！";
			}
		}
		
		public string Tutorial_SoClose {
			get {
				return "すごく惜しい！";
			}
		}
		
		public string Tutorial_SpinScreenInstruction {
			get {
				return "“ボールに当てたらすぐ指を素早く動かすと横回転がかかる。”";
			}
		}
		
		public string Tutorial_ThatsTheOne {
			get {
				return "そう、それだ！";
			}
		}
		
		public string Tutorial_TryAgain {
			get {
				return "再チャレンジ！";
			}
		}
		
		/// <summary>
		/// One argument comes after a space and before an ASCII exclamation mark. Formatting with N
		/// gives "よくできました N!".
		/// </summary>
		public string Tutorial_WellDonePlayer {
			get {
				return "よくできました {0}!";
			}
		}
		
		public string Tutorial_WhatWasThat {
			get {
				return "まだまだ";
			}
		}
		
		public string UnlicensedMessageScreen_Content {
			get {
				return "Google Playではこのゲームが購入されていません。\r\n\r\nこのゲームを購入した際のGoogleアカウントと携帯電話の契約をご確認ください。\r\n\r\nもし、このメッセージが間違っているようでしたら、Google Playに直接お問い合わせをお願いいたします。";
			}
		}
		
		public string UnlicensedMessageScreen_Title {
			get {
				return "すみません...";
			}
		}
		
		public string VersusConfig_BestOf {
			get {
				return "ゲーム制";
			}
		}
		
		public string VersusConfig_TickerGuest {
			get {
				return "{0}が試合を設定中";
			}
		}
		
		/// <summary>
		/// The host ticker needs one argument at its start, and the guest ticker above needs one at
		/// its start too.
		/// </summary>
		public string VersusConfig_TickerHost {
			get {
				return "{0}、試合を設定し、プレイボタンを押すとゲームが開始します。";
			}
		}
		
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
				return "Wiff Waff のアドバイス:";
			}
		}
		
		/// <summary>
		/// Most WiffWaffSays groups have one Bronze, Silver and Gold entry. League, Tournament and
		/// Throwdown instead use numbered variants, _00 and _01 for the medals and _00 to _02 for
		/// Throwdown winners and losers. None take placeholders.
		/// </summary>
		public string WiffWaffSays_AccuracyZones_Bronze {
			get {
				return "ゾーンは回を追うたびに小さくなっていくので、落ち着いて正確に打ちましょう。";
			}
		}
		
		public string WiffWaffSays_AccuracyZones_Gold {
			get {
				return "ゾーンはすべて消え去りました。あなたの完全勝利です！";
			}
		}
		
		public string WiffWaffSays_AccuracyZones_Silver {
			get {
				return "たくさんのゾーンにボールを入れると金メダル。金メダル獲得の日も近いですね。";
			}
		}
		
		public string WiffWaffSays_HalfTable_Bronze {
			get {
				return "このテーブルで遊ぶのは簡単ではありません。練習あるのみです！";
			}
		}
		
		public string WiffWaffSays_HalfTable_Gold {
			get {
				return "目標スコアを達成しましたね。本当に素晴らしい結果です！";
			}
		}
		
		public string WiffWaffSays_HalfTable_Silver {
			get {
				return "安定した仕上がりでしたね。がっかりしないで！金メダルは目前です！";
			}
		}
		
		public string WiffWaffSays_League_Bronze_00 {
			get {
				return "ショットの練習を続けましょう。スピードと回転のバリエーションを増やせばトップになる日も近いでしょう。";
			}
		}
		
		public string WiffWaffSays_League_Bronze_01 {
			get {
				return "今回は勝利できませんでしたが、素晴らしい戦いでした。もう一度チャレンジ！";
			}
		}
		
		public string WiffWaffSays_League_Gold_00 {
			get {
				return "他の相手は勝つチャンスさえなかったですね。トップクラスそのものです！";
			}
		}
		
		public string WiffWaffSays_League_Gold_01 {
			get {
				return "あなたはリーグを完全に支配していました。金メダルを掲げましょう！";
			}
		}
		
		public string WiffWaffSays_League_Silver_00 {
			get {
				return "後もう少しで金メダルでした。でも、2位でも素晴らしい成績です。";
			}
		}
		
		public string WiffWaffSays_League_Silver_01 {
			get {
				return "金メダルまであと一勝！あなたの近くにいたからこそ、私もくやしいです！";
			}
		}
		
		public string WiffWaffSays_LittleHouse_Bronze {
			get {
				return "別のラケットで試してみましょう。回転量が多くなれば勝てますよ！";
			}
		}
		
		public string WiffWaffSays_LittleHouse_Gold {
			get {
				return "こんなにサーブを決められるなんて！あなたは確かな才能があります。金メダルおめでとう！";
			}
		}
		
		public string WiffWaffSays_LittleHouse_Silver {
			get {
				return "何をするべきかあなたは分かっています。ターゲットをよく見て狙えば、金メダル！";
			}
		}
		
		public string WiffWaffSays_MostReturns_Bronze {
			get {
				return "はじめから上手くなんていきません。ボールを繰り返し打つのみです。";
			}
		}
		
		public string WiffWaffSays_MostReturns_Gold {
			get {
				return "すごい！ボールを打ち続けるコツをしっているようですね。トップ記録で金メダル！";
			}
		}
		
		public string WiffWaffSays_MostReturns_Silver {
			get {
				return "素晴らしい奮闘でした。もう少し練習すれば、金メダル間違いなし！";
			}
		}
		
		public string WiffWaffSays_Skittles_Bronze {
			get {
				return "コツがわかってきたようですね。ボールの狙いの精度がもう少し必要です。";
			}
		}
		
		public string WiffWaffSays_Skittles_Gold {
			get {
				return "素晴らしい！完全にゲームをコントロールしましたね。ピンは立っている暇もありませんでした。";
			}
		}
		
		public string WiffWaffSays_Skittles_Silver {
			get {
				return "ピンに対して精力的にチャレンジしました。銀メダル獲得！";
			}
		}
		
		public string WiffWaffSays_SpecialEvent_Bronze {
			get {
				return "今日の大きなイベントでしたが、惜しくも最高の賞を逃しました。他のイベントでトップを狙いましょう！";
			}
		}
		
		public string WiffWaffSays_SpecialEvent_Gold {
			get {
				return "今日のリーグのベストプレイヤーでしたね。決勝のパフォーマンスは圧巻でした！";
			}
		}
		
		public string WiffWaffSays_SpecialEvent_Silver {
			get {
				return "すばらしい…。トップレベルのトーナメントで銀メダルを獲得しました。すごい！";
			}
		}
		
		public string WiffWaffSays_Squares_Bronze {
			get {
				return "卓球台が小さくなってもあきらめてはダメ。一貫性があなたをトップに導きます。";
			}
		}
		
		public string WiffWaffSays_Squares_Gold {
			get {
				return "あなたでもミスはするんですか？見ていましたが、本当に素晴らしかった！";
			}
		}
		
		public string WiffWaffSays_Squares_Silver {
			get {
				return "今回は金メダルの位置に立てませんでした…。でも、もう一度チャレンジしてください！";
			}
		}
		
		public string WiffWaffSays_Throwdown_Loser_00 {
			get {
				return "今回はアンラッキーだったけど、彼を打ち負かすスキルはもう持っています。";
			}
		}
		
		public string WiffWaffSays_Throwdown_Loser_01 {
			get {
				return "今日はあなたの日ではなかったようです。努力を惜しまなければ、戻ってこれるはず。";
			}
		}
		
		public string WiffWaffSays_Throwdown_Loser_02 {
			get {
				return "勝負には負けたかもしれないが、誇りはまだ持っているはずです！";
			}
		}
		
		public string WiffWaffSays_Throwdown_Winner_00 {
			get {
				return "なんて結果！そしてなんて試合だ！信じられない！！";
			}
		}
		
		public string WiffWaffSays_Throwdown_Winner_01 {
			get {
				return "素晴らしい動きでした。あなたを誇りに思います。";
			}
		}
		
		public string WiffWaffSays_Throwdown_Winner_02 {
			get {
				return "彼は今日最高の試合をしましたが、あなたは完全にゲームを支配していましたね！";
			}
		}
		
		public string WiffWaffSays_Tournament_Bronze_00 {
			get {
				return "今日はあなたの日ではなかった。次回、戻ってくることを確信しています。";
			}
		}
		
		public string WiffWaffSays_Tournament_Bronze_01 {
			get {
				return "厳しい対戦相手たちでしたが、十分な練習をして彼らをやっつけよう";
			}
		}
		
		public string WiffWaffSays_Tournament_Gold_00 {
			get {
				return "参加し、よく戦い、彼ら全員を打ち負かしました！すごい！";
			}
		}
		
		public string WiffWaffSays_Tournament_Gold_01 {
			get {
				return "このトーナメントの支配者であること示しました！信じられない結果です！";
			}
		}
		
		public string WiffWaffSays_Tournament_Silver_00 {
			get {
				return "タフな決勝でしたが、2位も素晴らしい結果です。";
			}
		}
		
		public string WiffWaffSays_Tournament_Silver_01 {
			get {
				return "金メダルを逃したのは不運でしたが、銀メダルもなかなかです。";
			}
		}
		
		public string World_Champion {
			get {
				return "ワールドチャンピオン";
			}
		}
		
		/// <summary>
		/// The last property in the class, a fixed answer literal paired with no above.
		/// </summary>
		public string yes {
			get {
				return "はい";
			}
		}
	}
}
