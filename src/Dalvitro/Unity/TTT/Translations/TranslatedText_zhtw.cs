/*
 * Supplies Traditional Chinese text for the IText contract, with one get-only string property per
 * key. Callers read the properties through an IText reference, so replacing the active instance
 * changes the displayed language without touching any call site. Each getter returns a constant
 * literal, and the class has no fields, constructors or shared state, so properties can be read in
 * any order and any number of times. Many literals hold .NET composite-format placeholders such as
 * {0}, {0:n0} or {0:N0}, which only receive values when the caller passes the text to a formatting
 * call like string.Format. Some literals also embed CRLF pairs so the text renders on several
 * lines. Members are grouped by key prefix in broadly alphabetical order.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Translations
{
	/// <summary>
	/// Has no base class and is not abstract, so it must itself implement every member IText
	/// declares. Removing or renaming a property that the interface lists stops the build. Each
	/// literal is interned by the runtime, so repeated reads return the same string instance and
	/// allocate nothing.
	/// </summary>
	public class TranslatedText_zhtw : IText
	{
		/// <summary>
		/// A C# identifier cannot start with a digit, so the leading underscore is what lets this
		/// key begin with the ordinal. The text follows the same "第 n 名" pattern as
		/// Common_SecondPlace through Common_SixthPlace further down.
		/// </summary>
		public string _1st_Place
		{
			get { return "第 1 名"; }
		}

		public string _continue
		{
			get { return "繼續"; }
		}

		/// <summary>
		/// Holds the same text as MainMenu_Arcade, but the two are separate literals. Editing one
		/// leaves the other unchanged, so both need updating to stay consistent.
		/// </summary>
		public string arcade
		{
			get { return "遊樂中心"; }
		}

		public string ArcadeLockedEventDetails_Body
		{
			// Takes one argument in slot {0}, placed inside full-width curly quotation marks. The
			// space before the closing mark is part of the literal and survives formatting.
			// Formatting this with no arguments throws FormatException, because {0} then points at
			// a missing index.
			get { return "在職業模式解鎖“{0} ”。動起來！"; }
		}

		public string ArcadeLockedEventDetails_Locked
		{
			get { return "未解鎖"; }
		}

		public string ArcadeQuitLegacyDialog_Body
		{
			// Shares its second clause with CareerEventRestartLegacyDialog_Body but opens with
			// quitting rather than restarting, which is why the two remain separate keys.
			get { return "如果你現在退出，你將會遺失本項目進度。"; }
		}

		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
		{
			get { return "恭喜！你已解鎖所有迷你遊戲！"; }
		}

		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
		{
			// The letter R is plain text, not a placeholder. ReputationExplained_Body uses the
			// same letter next to the word for reputation, and the career unlock messages append R
			// directly after a formatted number.
			get { return "在職業模式中獲得 R 以解鎖所有迷你遊戲。"; }
		}

		public string Arena_ArtsCentre
		{
			get { return "禮堂"; }
		}

		public string Arena_ChurchHall
		{
			get { return "教堂大廳"; }
		}

		public string Arena_DanceStudio
		{
			get { return "舞蹈室"; }
		}

		public string Arena_Garage
		{
			get { return "車庫"; }
		}

		public string Arena_Nightclub
		{
			get { return "夜店"; }
		}

		public string Arena_Random
		{
			get { return "隨機"; }
		}

		public string Arena_SportsComplex
		{
			get { return "體育館"; }
		}

		public string Arena_TableTennisClub
		{
			get { return "乒乓球俱樂部"; }
		}

		public string Arena_VillageHall
		{
			get { return "社區中心"; }
		}

		public string armed_with
		{
			get { return "裝備"; }
		}

		public string AudioSheet_Ambient
		{
			get { return "環境音"; }
		}

		public string AudioSheet_Ball
		{
			get { return "球聲"; }
		}

		public string AudioSheet_Music
		{
			get { return "音樂"; }
		}

		/// <summary>
		/// Ambient, Ball and Music are one-word labels and Title is the sheet heading, while this
		/// ticker is the only full sentence in the AudioSheet group.
		/// </summary>
		public string AudioSheet_Ticker
		{
			get { return "讓遊戲聲音依照你想要的方式播放。"; }
		}

		public string AudioSheet_Title
		{
			get { return "音效"; }
		}

		/// <summary>
		/// Nine bat descriptions follow, numbered 000 to 008. That count matches the fixed "9"
		/// written into QuickTips_5, so that tip needs editing if a description is added or removed
		/// here. Latin model names inside these descriptions are part of the literal and stay
		/// untranslated.
		/// </summary>
		public string BatData_Description_000
		{
			get { return "哇！你是從哪裡挖到這支老古董？…你該換一支更好的！"; }
		}

		public string BatData_Description_001
		{
			get { return "Rapid 5 是一款基本的三夾板球拍，具有低旋度膠皮，但比較好控制球的方向。"; }
		}

		public string BatData_Description_002
		{
			get { return "Attack 60 是具有高旋度膠皮的三夾板球拍，可提升攻擊性。"; }
		}

		public string BatData_Description_003
		{
			get { return "具有凹槽的五夾板以及更優質的膠皮，讓你打起來更上一層樓。"; }
		}

		public string BatData_Description_004
		{
			get { return "這是一款五夾板高旋度球拍，能擊出適中的速度並可控制得宜。"; }
		}

		public string BatData_Description_005
		{
			get { return "快看那球的攻擊力道！五夾板，這是所有攻擊者的夢想，但得犧牲旋轉度。"; }
		}

		public string BatData_Description_006
		{
			get { return "專業的七夾板球拍，具有超級紋狀膠皮可以擊敗你的對手。"; }
		}

		public string BatData_Description_007
		{
			get { return "一支充滿威力的七夾板球拍，而且名不虛傳－－殺得對方措手不及！"; }
		}

		public string BatData_Description_008
		{
			get { return "如獲神力的球拍－－七夾板、最高速、高旋轉、好控制。漂亮！"; }
		}

		public string BatSelector_ItemLocked
		{
			get { return "物品未解鎖"; }
		}

		public string BatSelector_Spin
		{
			// Ends in a full-width colon, the same label style as the _CN keys and the
			// CareerProgress labels.
			get { return "旋轉："; }
		}

		public string BatSelector_Ticker
		{
			get { return "選擇可用的球拍。"; }
		}

		public string BatSkinData_NoSkin
		{
			get { return "無外皮"; }
		}

		public string BatSkinSelector_BuyNow
		{
			get { return "立刻購買"; }
		}

		public string BatSkinSelector_SkinLockedBody
		{
			// The \r\n pair is a CRLF line break, so this body renders on two lines.
			// BatSkinSelector_SkinLockedNoBuyOptionBody below repeats the first line on its own,
			// without the buy prompt.
			get { return "在多人遊戲獲得 P 就有機會贏得。\r\n或立即取得！"; }
		}

		public string BatSkinSelector_SkinLockedNoBuyOptionBody
		{
			get { return "在多人遊戲獲得 P 就有機會贏得。"; }
		}

		public string BatSkinSelector_SkinLockedTitle
		{
			get { return "外皮未解鎖"; }
		}

		public string BatSkinSelector_SkinPurchasedBody
		{
			// {0} falls mid-sentence, before the CRLF break. Formatting with the text of
			// Default_Name produces "明智的選擇，玩家 1。" on the first line and the collection sentence on
			// the second.
			get { return "明智的選擇，{0}。\r\n這款外皮現在成為你收藏的一部分了。好好利用！"; }
		}

		public string BatSkinSelector_Ticker
		{
			// {0} sits directly before the letter P with no space, so a cost of 500 formats as
			// "500P". The slot has no format specifier, so an int argument of 1500 appears as
			// "1500P" with no group separator, unlike the {0:n0} slots used in the career
			// messages.
			get { return "只需要 {0}P 就可以在抽抽樂中獲得外皮！"; }
		}
		
		/// <summary>
		/// Carries no placeholder, unlike BatSkinSelector_Ticker above, so any argument a caller
		/// passes is ignored by string.Format.
		/// </summary>
		public string BatSkinSelector_TickerInTab
		{
			get { return "在多人遊戲中獲得聲望以贏得更多的外皮！"; }
		}

		/// <summary>
		/// Slot {0} takes the number of sets, so formatting with 3 gives "3 局制". Only the number
		/// varies; the suffix is fixed text.
		/// </summary>
		public string best_of_PH
		{
			get { return "{0} 局制"; }
		}

		public string Binder_Club
		{
			get { return "俱樂部"; }
		}

		public string Binder_International
		{
			get { return "國際"; }
		}

		public string Binder_National
		{
			get { return "國家"; }
		}

		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
		{
			get { return "通過贏得職業生涯的成就以獲得更多。"; }
		}

		public string BoostUnavailableDialogController_ItsAllGone
		{
			get { return "全都沒了！"; }
		}

		/// <summary>
		/// The career tickers from here through ProgressYourClubCareerTicker each take one argument
		/// in {0}, placed either at the start or mid-sentence. WinGoldInEventsTicker takes none,
		/// and string.Format ignores unused arguments, so passing one to it is harmless.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker
		{
			get { return "幹得好，{0}！你的職業生涯完成了！"; }
		}

		public string CareerController_ChampionshipsTicker
		{
			get { return "{0}，前進世界冠軍賽！"; }
		}

		public string CareerController_InternationalSuperstarTicker
		{
			get { return "{0}，你是國際巨星！"; }
		}

		public string CareerController_NationalStarTicker
		{
			get { return "{0}，你是民族之光，繼續奮戰吧！"; }
		}

		public string CareerController_OpenTheClubBinderTicker
		{
			get { return "{0}，打開俱樂部文件開始吧。祝你好運！"; }
		}

		public string CareerController_ProgressYourClubCareerTicker
		{
			get { return "{0}，發展你的俱樂部生涯。動起來！"; }
		}

		public string CareerController_WinGoldInEventsTicker
		{
			get { return "太神了！現在你能在所有活動項目贏得金牌嗎？"; }
		}

		public string CareerEventInGame_BigWinner
		{
			get { return "大贏家！"; }
		}

		public string CareerEventInGame_BronzeMedalist
		{
			get { return "銅牌得主"; }
		}

		public string CareerEventInGame_Defeated
		{
			get { return "落敗"; }
		}

		public string CareerEventInGame_FinishHim
		{
			get { return "解決他！"; }
		}

		public string CareerEventInGame_GoldMedalist
		{
			get { return "金牌得主"; }
		}

		/// <summary>
		/// A fixed instruction with no placeholder. The best score itself appears in
		/// CareerEventInGame_YourPersonalBestIs.
		/// </summary>
		public string CareerEventInGame_HitSelectToSetAPersonalBest
		{
			get { return "點擊選取準備創下個人最佳紀錄！"; }
		}

		public string CareerEventInGame_OutOfMedals
		{
			get { return "沒有獎牌"; }
		}

		public string CareerEventInGame_SilverMedalist
		{
			get { return "銀牌得主"; }
		}

		public string CareerEventInGame_YourPersonalBestIs
		{
			// {0:N0} formats a number with group separators and no decimals. Under a culture that
			// groups with commas, 12345 becomes "12,345" and 1234.6 rounds to "1,235". The
			// separator comes from the culture of the formatting call, not from this class.
			get { return "你的個人最佳成績是 {0:N0}。"; }
		}

		public string CareerEventRestartLegacyDialog_Body
		{
			get { return "如果你重新開始，你將會遺失本項目進度。"; }
		}

		public string CareerEventsSquares_MyBad
		{
			get { return "我的錯！"; }
		}

		public string CareerEventsSquares_WinnerBonus
		{
			// The CRLF splits this label into two stacked lines of two characters each. Removing
			// the break puts the whole label on one line.
			get { return "優勝\r\n獎勵"; }
		}

		public string CareerLevelController_TapAnyEventToEnter
		{
			get { return "點擊任意活動項目開始參加。祝你好運！"; }
		}

		public string CareerLevelController_YouDidIt
		{
			get { return "你辦到了！你已解鎖所有活動項目。幹得好！"; }
		}

		public string CareerLevelController_YoureSoClose
		{
			// Standard numeric format specifiers ignore case, so {0:n0} behaves the same as
			// {0:N0}. A remaining total of 2500 renders as "2,500R" under comma grouping, with no
			// space before the R.
			get { return "你快辦到了！再 {0:n0}R 就能解鎖下一個項目。"; }
		}

		public string CareerLevelController_YourNextEventUnlocks
		{
			// Formats exactly like CareerLevelController_YoureSoClose, and the two differ only in
			// wording. Choosing between them happens in the caller; nothing here compares the
			// number.
			get { return "你還需要 {0:n0}R 才能解鎖下一個項目。繼續奮戰吧！"; }
		}

		/// <summary>
		/// Most CareerProgress labels end in a full-width colon. CareerProgress_CareerProgress,
		/// CareerProgress_Faults and CareerProgress_Perfect do not, so they read as headings or
		/// standalone words rather than prefixes.
		/// </summary>
		public string CareerProgress_AchievementBonus
		{
			get { return "成就獎勵："; }
		}

		public string CareerProgress_BackToBackBonus
		{
			get { return "連擊獎勵："; }
		}

		public string CareerProgress_BallsHitBonus
		{
			get { return "命中獎勵："; }
		}

		public string CareerProgress_CareerProgress
		{
			get { return "職業進展"; }
		}

		public string CareerProgress_EventFinish
		{
			get { return "項目排名："; }
		}

		public string CareerProgress_Faults
		{
			get { return "犯規"; }
		}

		public string CareerProgress_LongestRallyBonus
		{
			get { return "最長回合獎勵："; }
		}

		public string CareerProgress_NoFaultBonus
		{
			get { return "零犯規獎勵："; }
		}

		public string CareerProgress_Perfect
		{
			get { return "完美！"; }
		}

		public string CareerProgress_ReputationEarned
		{
			get { return "獲得聲望："; }
		}

		public string CareerProgress_ReturnsBonus
		{
			get { return "回球獎勵："; }
		}

		public string CareerProgress_TotalReputation
		{
			get { return "總聲望："; }
		}

		public string CareerQuitLegacyDialog_Body
		{
			get { return "如果你現在退出，你將會遺失本項目的進度，並且得不到任何聲望。"; }
		}

		/// <summary>
		/// Carries no placeholder. It only contrasts restarting the current match with restarting
		/// the whole event.
		/// </summary>
		public string CareerTournamentRestartLegacyDialog_Body
		{
			get { return "你將會重新開始這場比賽，而不是整個賽事。"; }
		}

		public string Common_Back
		{
			get { return "返回"; }
		}

		public string Common_Cancel
		{
			get { return "取消"; }
		}

		public string Common_Demo
		{
			get { return "示範"; }
		}

		public string Common_Feedback
		{
			get { return "回饋"; }
		}

		/// <summary>
		/// Common_First through Common_Sixth return bare ASCII digits, while the matching Place
		/// keys wrap the digit in the ordinal phrase. For example, Common_Fifth gives "5" and
		/// Common_FifthPlace gives "第 5 名".
		/// </summary>
		public string Common_Fifth
		{
			get { return "5"; }
		}

		public string Common_FifthPlace
		{
			get { return "第 5 名"; }
		}

		public string Common_Finalist
		{
			get { return "決賽者"; }
		}

		public string Common_First
		{
			get { return "1"; }
		}

		public string Common_ForthPlace
		{
			get { return "第 4 名"; }
		}

		public string Common_Forum
		{
			get { return "論壇"; }
		}

		public string Common_Fourth
		{
			get { return "4"; }
		}

		public string Common_Loading
		{
			get { return "載入中…"; }
		}

		public string Common_Ok
		{
			// The Latin "OK" is returned unchanged in this language rather than translated.
			get { return "OK"; }
		}

		/// <summary>
		/// Returns the same literal as quarter_final. Common_SemiFinalist and semi_final return
		/// different texts, though, so the Common keys and the lower-case round keys cannot be
		/// treated as interchangeable.
		/// </summary>
		public string Common_QuarterFinalist
		{
			get { return "八強賽"; }
		}

		public string Common_Resume
		{
			get { return "繼續遊戲"; }
		}

		public string Common_Second
		{
			get { return "2"; }
		}

		public string Common_SecondPlace
		{
			get { return "第 2 名"; }
		}

		public string Common_Select
		{
			get { return "選取"; }
		}

		public string Common_SemiFinalist
		{
			get { return "四強賽"; }
		}

		public string Common_Sixth
		{
			get { return "6"; }
		}

		public string Common_SixthPlace
		{
			get { return "第 6 名"; }
		}

		public string Common_Third
		{
			get { return "3"; }
		}

		public string Common_ThirdPlace
		{
			get { return "第 3 名"; }
		}

		public string Common_Try
		{
			get { return "試試看"; }
		}

		public string Common_UpdateNow
		{
			get { return "立即更新"; }
		}

		public string Common_Waiting
		{
			get { return "等待"; }
		}

		/// <summary>
		/// Like skill_CN, speed_CN and stamina_CN, this text ends in a full-width colon, giving
		/// label-style text.
		/// </summary>
		public string control_CN
		{
			get { return "控制："; }
		}

		/// <summary>
		/// The ControlsSheet keys form Title/Body pairs for grip, offset, opacity and touch, plus
		/// option labels for the grip (penhold or western) and the touch mode (absolute or
		/// relative). Each literal stands alone and takes no arguments.
		/// </summary>
		public string ControlsSheet_GripBody
		{
			get { return "你想要的握拍方式。"; }
		}

		public string ControlsSheet_GripPenhold
		{
			get { return "直握拍"; }
		}

		public string ControlsSheet_GripTitle
		{
			get { return "握拍"; }
		}

		public string ControlsSheet_GripWestern
		{
			get { return "西方式"; }
		}

		public string ControlsSheet_OffsetBody
		{
			get { return "球拍放置你手指下方的位置。"; }
		}

		public string ControlsSheet_OffsetTitle
		{
			get { return "偏移"; }
		}

		public string ControlsSheet_OpacityBody
		{
			get { return "球拍的能見度。"; }
		}

		public string ControlsSheet_OpacityTitle
		{
			get { return "不透明度"; }
		}

		public string ControlsSheet_Ticker
		{
			get { return "調整球拍控制。"; }
		}

		public string ControlsSheet_Title
		{
			get { return "控制"; }
		}

		public string ControlsSheet_TouchAbsolute
		{
			get { return "絕對"; }
		}

		public string ControlsSheet_TouchBody
		{
			get { return "球拍如何遵循你的手指。"; }
		}

		public string ControlsSheet_TouchRelative
		{
			get { return "相對"; }
		}

		public string ControlsSheet_TouchTitle
		{
			get { return "觸控"; }
		}

		/// <summary>
		/// Country keys are ordered alphabetically by their English key, not by the Chinese text.
		/// The block also holds non-country entries such as Country_Pirate, Country_TableTennis and
		/// Country_UnitedNationsOfMiletix, which a caller listing real countries would have to
		/// skip.
		/// </summary>
		public string Country_Argentina
		{
			get { return "阿根廷"; }
		}

		public string Country_Australia
		{
			get { return "澳大利亞"; }
		}

		public string Country_Austria
		{
			get { return "奧地利"; }
		}

		public string Country_Azerbaijan
		{
			get { return "亞塞拜然"; }
		}

		public string Country_Belarus
		{
			get { return "白俄羅斯"; }
		}

		public string Country_Belgium
		{
			get { return "比利時"; }
		}

		public string Country_Brazil
		{
			get { return "巴西"; }
		}

		public string Country_Bulgaria
		{
			get { return "保加利亞"; }
		}

		public string Country_Canada
		{
			get { return "加拿大"; }
		}

		public string Country_Chile
		{
			get { return "智利"; }
		}

		public string Country_China
		{
			get { return "中國"; }
		}

		public string Country_Colombia
		{
			get { return "哥倫比亞"; }
		}

		public string Country_CostaRica
		{
			get { return "哥斯大黎加"; }
		}

		public string Country_Croatia
		{
			get { return "克羅埃西亞"; }
		}

		public string Country_Cyprus
		{
			get { return "賽普勒斯"; }
		}

		public string Country_CzechRepublic
		{
			get { return "捷克"; }
		}

		public string Country_Denmark
		{
			get { return "丹麥"; }
		}

		public string Country_Ecuador
		{
			get { return "厄瓜多"; }
		}

		public string Country_Egypt
		{
			get { return "埃及"; }
		}

		public string Country_England
		{
			get { return "英國"; }
		}

		public string Country_Estonia
		{
			get { return "愛沙尼亞"; }
		}

		public string Country_Finland
		{
			get { return "芬蘭"; }
		}

		public string Country_France
		{
			get { return "法國"; }
		}

		public string Country_Germany
		{
			get { return "德國"; }
		}

		public string Country_Greece
		{
			get { return "希臘"; }
		}

		public string Country_HongKong
		{
			get { return "香港"; }
		}

		public string Country_Hungary
		{
			get { return "匈牙利"; }
		}

		public string Country_Iceland
		{
			get { return "冰島"; }
		}

		public string Country_India
		{
			get { return "印度"; }
		}

		public string Country_Indonesia
		{
			get { return "印尼"; }
		}

		public string Country_Ireland
		{
			get { return "愛爾蘭"; }
		}

		public string Country_Israel
		{
			get { return "以色列"; }
		}

		public string Country_Italy
		{
			get { return "義大利"; }
		}

		public string Country_Japan
		{
			get { return "日本"; }
		}

		public string Country_Kazakhstan
		{
			get { return "哈薩克"; }
		}

		public string Country_Kuwait
		{
			get { return "科威特"; }
		}

		public string Country_Latvia
		{
			get { return "拉脫維亞"; }
		}

		public string Country_Lebanon
		{
			get { return "黎巴嫩"; }
		}

		public string Country_Lithuania
		{
			get { return "立陶宛"; }
		}

		public string Country_Luxembourg
		{
			get { return "盧森堡"; }
		}

		public string Country_Malaysia
		{
			get { return "馬來西亞"; }
		}

		public string Country_Malta
		{
			get { return "馬爾他"; }
		}

		public string Country_Mexico
		{
			get { return "墨西哥"; }
		}

		public string Country_Netherlands
		{
			get { return "荷蘭"; }
		}

		public string Country_NewZealand
		{
			get { return "新西蘭"; }
		}

		public string Country_Norway
		{
			get { return "挪威"; }
		}

		public string Country_Pakistan
		{
			get { return "巴基斯坦"; }
		}

		public string Country_Paraguay
		{
			get { return "巴拉圭"; }
		}

		public string Country_Peru
		{
			get { return "秘魯"; }
		}

		public string Country_Philippines
		{
			get { return "菲律賓"; }
		}

		public string Country_Pirate
		{
			get { return "海盜"; }
		}

		public string Country_Poland
		{
			get { return "波蘭"; }
		}

		public string Country_Portugal
		{
			get { return "葡萄牙"; }
		}

		public string Country_Qatar
		{
			get { return "卡達"; }
		}

		public string Country_Romania
		{
			get { return "羅馬尼亞"; }
		}

		public string Country_Russia
		{
			get { return "俄國"; }
		}

		public string Country_SaudiArabia
		{
			get { return "沙烏地阿拉伯"; }
		}

		public string Country_Scotland
		{
			get { return "蘇格蘭"; }
		}

		public string Country_Singapore
		{
			get { return "新加坡"; }
		}

		public string Country_Slovakia
		{
			get { return "斯洛伐克"; }
		}

		public string Country_Slovenia
		{
			get { return "斯洛維尼亞"; }
		}

		public string Country_SouthAfrica
		{
			get { return "南非"; }
		}

		public string Country_SouthKorea
		{
			get { return "韓國"; }
		}

		public string Country_Spain
		{
			get { return "西班牙"; }
		}

		public string Country_Sweden
		{
			get { return "瑞典"; }
		}

		public string Country_Switzerland
		{
			get { return "瑞士"; }
		}

		public string Country_TableTennis
		{
			get { return "乒乓球"; }
		}

		public string Country_Taiwan
		{
			get { return "台灣"; }
		}

		public string Country_Thailand
		{
			get { return "泰國"; }
		}

		public string Country_Turkey
		{
			get { return "土耳其"; }
		}

		public string Country_Ukraine
		{
			get { return "烏克蘭"; }
		}

		public string Country_UnitedArabEmirates
		{
			get { return "阿拉伯聯合大公國"; }
		}

		/// <summary>
		/// Country_England and Country_UnitedKingdom are separate keys with different texts, and
		/// Scotland and Wales have their own keys too, so each key must be chosen explicitly.
		/// </summary>
		public string Country_UnitedKingdom
		{
			get { return "聯合王國"; }
		}

		public string Country_UnitedNationsOfMiletix
		{
			get { return "咕朵聯合國"; }
		}

		public string Country_UnitedStates
		{
			get { return "美國"; }
		}

		public string Country_Uruguay
		{
			get { return "烏拉圭"; }
		}

		public string Country_Vietnam
		{
			get { return "越南"; }
		}

		public string Country_Wales
		{
			get { return "威爾斯"; }
		}

		public string Default_Name
		{
			// The default name ends in a space followed by the ASCII digit 1.
			// BatSkinSelector_SkinPurchasedBody shows how it reads when spliced into a sentence.
			get { return "玩家 1"; }
		}

		public string DisconnectConfirm_Body
		{
			get { return "你確定要離線並返回主畫面？"; }
		}

		public string DisconnectConfirm_Title
		{
			get { return "離線？"; }
		}

		public string DisqualificationSplash_P1Disqualification
		{
			// Takes no argument, while the P2 variant below places one argument in {0} at the
			// start of the sentence.
			get { return "你出局了！"; }
		}

		public string DisqualificationSplash_P2Disqualification
		{
			get { return "{0} 被取消資格了！"; }
		}

		public string Email_Body
		{
			// Holds a greeting, a blank line from the double CRLF, then one sentence with four
			// slots, {0} to {3}. All four indices must be supplied, because a call with only three
			// arguments throws FormatException on {3}. The parentheses around {2} are ASCII, and
			// the game's title is literal text, not a slot.
			get { return "嗨，夥伴們\r\n\r\n我剛剛玩了 Table Tennis Touch 版本{0}，使用裝置是 {1} ({2}) 軟體版本 {3} ，以下是我的感想…"; }
		}

		public string EventDescription_00
		{
			// Descriptions exist only for event indices 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22
			// and 25, which is twelve keys. EventName runs from 00 to 26 with no gaps.
			get { return "韋瓦負責發球，而你要儘可能把球打到指定區域。簡單吧！"; }
		}

		public string EventDescription_02
		{
			// The 90 seconds here and in EventDescription_04 and _07 is fixed text, not a
			// placeholder. A different event length would not show up in these strings unless they
			// are edited.
			get { return "在 90 秒內儘可能擊倒球瓶，越多越好。"; }
		}

		public string EventDescription_04
		{
			get { return "拉鋸戰！在 90 秒內儘可能成功回球，越多越好。"; }
		}

		public string EventDescription_07
		{
			get { return "在 90 秒內盡其所能將發球打進房子裡。"; }
		}

		public string EventDescription_09
		{
			get { return "和卑鄙的對手展開攻防戰。時間夠嗎？"; }
		}

		public string EventDescription_11
		{
			get { return "小桌子上的拉鋸戰！你能守住那面金牌嗎？"; }
		}

		public string EventDescription_13
		{
			get { return "在摺疊桌上控制擊球目標，成為控球大師！"; }
		}

		public string EventDescription_16
		{
			get { return "韋瓦已經升級了，現在你將面對更嚴峻的保齡球挑戰。"; }
		}

		public string EventDescription_18
		{
			get { return "目標越來越小，球速越來越快。"; }
		}

		public string EventDescription_20
		{
			get { return "在小桌子上使出旋轉球對抗對手！"; }
		}

		public string EventDescription_22
		{
			get { return "半張桌子更難了－－圓圈不會一直出現！"; }
		}

		public string EventDescription_25
		{
			get { return "加快速度發球進房子以爭取更多的時間。"; }
		}

		public string EventDetails_ArenaTitle
		{
			get { return "場地："; }
		}

		public string EventDetails_Challenge
		{
			get { return "挑戰："; }
		}

		public string EventDetails_Challenger
		{
			get { return "挑戰者："; }
		}

		public string EventDetails_EventType
		{
			get { return "項目類別："; }
		}

		public string EventDetails_GameStyle
		{
			get { return "比賽形式："; }
		}

		public string EventDetails_MiniGame
		{
			get { return "迷你遊戲"; }
		}

		public string EventDetails_SessionCoach
		{
			get { return "活動教練："; }
		}

		public string EventDetails_SessionDetails
		{
			get { return "活動詳情："; }
		}

		public string EventDetails_SpecialGuest
		{
			get { return "特別嘉賓："; }
		}

		public string EventDetails_Throwdown
		{
			get { return "頂尖對決"; }
		}

		public string EventDetails_TopPrize
		{
			get { return "首獎："; }
		}

		public string EventDetails_Tournament
		{
			get { return "錦標賽"; }
		}

		public string EventDetails_Training
		{
			get { return "訓練"; }
		}

		/// <summary>
		/// In the numbered names, repeated event families carry an "II" suffix, while the separate
		/// *1Title keys further down add " I". So EventName_00 shows the base name,
		/// EventName_AccuracyZones1Title shows it with " I", and EventName_18 shows it with " II".
		/// </summary>
		public string EventName_00
		{
			get { return "命中區"; }
		}

		public string EventName_01
		{
			// Several event names keep a Latin phrase followed by a Chinese suffix. The Latin part
			// is literal text and is not filled from an argument.
			get { return "Rubber Vision 開啟"; }
		}

		public string EventName_02
		{
			get { return "保齡球"; }
		}

		public string EventName_03
		{
			get { return "Chaudhary 戰帖"; }
		}

		public string EventName_04
		{
			get { return "最多回球"; }
		}

		public string EventName_05
		{
			get { return "Vasquez 優勢"; }
		}

		public string EventName_06
		{
			get { return "Completely Batty 聯賽"; }
		}

		public string EventName_07
		{
			get { return "小房子"; }
		}

		public string EventName_08
		{
			get { return "俱樂部冠軍"; }
		}

		public string EventName_09
		{
			get { return "最多回球 II"; }
		}

		public string EventName_10
		{
			get { return "Spin Doctors 衛星聯賽"; }
		}

		public string EventName_11
		{
			get { return "方寸之間"; }
		}

		public string EventName_12
		{
			get { return "Halvorsen 藏身處"; }
		}

		public string EventName_13
		{
			get { return "半桌"; }
		}

		public string EventName_14
		{
			get { return "Bengtsson 衝突"; }
		}

		public string EventName_15
		{
			get { return "Short Back And Sides 聯賽"; }
		}

		public string EventName_16
		{
			get { return "保齡球 II"; }
		}

		public string EventName_17
		{
			get { return "國家評級"; }
		}

		public string EventName_18
		{
			get { return "命中區 II"; }
		}

		public string EventName_19
		{
			get { return "Slick Dangerous 邀請賽"; }
		}

		public string EventName_20
		{
			get { return "方寸之間 II"; }
		}

		public string EventName_21
		{
			get { return "Ferreira 挑戰"; }
		}

		public string EventName_22
		{
			get { return "半桌 II"; }
		}

		public string EventName_23
		{
			get { return "Schulz 出征"; }
		}

		public string EventName_24
		{
			get { return "High Hits Hyper 聯賽"; }
		}

		public string EventName_25
		{
			get { return "小房子 II"; }
		}

		public string EventName_26
		{
			get { return "世界冠軍賽"; }
		}

		/// <summary>
		/// Each *1Title key pairs with two numbered names: AccuracyZones with 00 and 18, Skittles
		/// with 02 and 16, MostReturns with 04 and 09, LittleHouses with 07 and 25, Squares with 11
		/// and 20, and HalfTable with 13 and 22.
		/// </summary>
		public string EventName_AccuracyZones1Title
		{
			get { return "命中區 I"; }
		}

		public string EventName_HalfTable1Title
		{
			get { return "半桌 I"; }
		}

		public string EventName_LittleHouses1Title
		{
			get { return "小房子 I"; }
		}

		public string EventName_MostReturns1Title
		{
			get { return "最多回球 I"; }
		}

		public string EventName_Skittles1Title
		{
			get { return "保齡球 I"; }
		}

		public string EventName_Squares1Title
		{
			get { return "方寸之間 I"; }
		}

		public string EventSheet_InAFirstToMatch
		{
			// {0} goes on the first line and {1} on the second, after the CRLF. Formatting with 11
			// and a format name puts "參加 11 分制" on the first line and the name followed by "比賽" on
			// the second.
			get { return "參加 {0} 分制\r\n{1} 比賽"; }
		}

		public string EventSheet_Next
		{
			get { return "下一個"; }
		}

		public string EventSheet_P1VsP2GoodLuck
		{
			get { return "{0} vs {1}\u3000祝你好運！"; }
		}

		public string EventSheet_Title
		{
			get { return "競賽"; }
		}

		public string EventTypeSelect_FooterGuest
		{
			// The guest ticker puts its one argument mid-sentence, while the host ticker below
			// opens with it. Each takes exactly one argument.
			get { return "等待 {0} 選擇比賽形式"; }
		}

		public string EventTypeSelect_FooterHost
		{
			get { return "{0}，你是主場！現在由你選擇比賽形式…"; }
		}

		public string fault_EM
		{
			get { return "犯規！"; }
		}

		public string final
		{
			get { return "決賽"; }
		}

		/// <summary>
		/// Five fixed match-format labels, each stating a point target and a set count. The numbers
		/// are literal text, so these labels never depend on arguments.
		/// </summary>
		public string First_to_11_Best_of_3
		{
			get { return "11分制，三局兩勝"; }
		}

		public string First_to_11_Best_of_5
		{
			get { return "11分制，五局三勝"; }
		}

		public string First_to_11_Single_Set
		{
			get { return "11分制，直落盤"; }
		}

		public string First_to_5_Best_of_3
		{
			get { return "5分制，三局兩勝"; }
		}

		public string First_to_5_Single_Set
		{
			get { return "5分制，直落盤"; }
		}

		public string ForfeitConfirm_Body
		{
			get { return "如果你現在退出，你將無法獲得運動家精神聲望獎勵。"; }
		}

		public string ForfeitConfirm_Title
		{
			get { return "棄權？"; }
		}

		public string ForfeitSplash_Text
		{
			get { return "{0} 棄權了！"; }
		}

		public string Game_Service_Play
		{
			get { return "玩遊戲"; }
		}

		public string GameResults_BestOfFive
		{
			// The full-width parentheses are part of all three BestOf literals, so callers append
			// them directly without adding brackets.
			get { return "（五局三勝）"; }
		}

		public string GameResults_BestOfOne
		{
			get { return "（一局決勝）"; }
		}

		public string GameResults_BestOfThree
		{
			get { return "（三局兩勝）"; }
		}

		public string GameResults_Title
		{
			// Takes one argument, placed between the word for match and a full-width exclamation
			// mark.
			get { return "比賽 {0}！"; }
		}

		public string GameService_AreYouSignedInToGameCenter
		{
			// Game Center is named literally in this key and in GameService_YoureNotSignedIn, with
			// no placeholder for the service name.
			get { return "你要登入 Game Center 嗎？"; }
		}

		public string GameService_SignIn
		{
			get { return "登入"; }
		}

		public string GameService_UpgradeRequired
		{
			get { return "需要更新"; }
		}

		public string GameService_YouNeedToUpgradeYourGooglePlay
		{
			// Three CRLF pairs split the text into four lines: the opening clause, the app line,
			// an empty line, and the question.
			get { return "你需要更新你的\r\nGoogle Play 應用程式。\r\n\r\n你想立即更新嗎？"; }
		}

		public string GameService_YoureNotSignedIn
		{
			get { return "你尚未登入 Game Center。請先登入再回來遊戲！"; }
		}

		public string GameServiceMenuView_Achievements
		{
			get { return "成就"; }
		}

		public string GameServiceMenuView_Goodbye
		{
			get { return "再會！"; }
		}

		public string GameServiceMenuView_Leaderboards
		{
			get { return "排行榜"; }
		}

		public string GameServiceMenuView_WelcomePlayer
		{
			get { return "歡迎，{0}"; }
		}

		public string get_ready_EM
		{
			get { return "預備！"; }
		}

		public string GlassTable_ExtraTime
		{
			get { return "額外時間"; }
		}

		public string Group_Based_Knockout
		{
			get { return "分組淘汰賽"; }
		}

		public string group_stage
		{
			get { return "分組賽階段"; }
		}

		public string GroupBasedKnockoutEvent_ChampionshipPoint
		{
			get { return "冠軍賽積分"; }
		}

		public string GroupBasedKnockoutEvent_GroupStageExit2Of4
		{
			// The three GroupStageExit keys are fixed literals for finishing second, third or
			// fourth in a group. Neither the group size of four nor the position is a placeholder.
			get { return "分組賽出局（4居2）"; }
		}

		public string GroupBasedKnockoutEvent_GroupStageExit3Of4
		{
			get { return "分組賽出局（4居3）"; }
		}

		public string GroupBasedKnockoutEvent_GroupStageExit4Of4
		{
			get { return "分組賽出局（4居4）"; }
		}

		public string High_Score
		{
			get { return "高分"; }
		}

		public string HowToPlay_AccuracyZones1Description2
		{
			// The HowToPlay keys come in 1 and 2 Description2 pairs for each of the six event
			// families, matching the six *1Title names. Only Description2 keys exist here.
			get { return "變換你的擊球方向以命中所有區域。"; }
		}

		public string HowToPlay_AccuracyZones2Description2
		{
			get { return "持之以恆是成功的關鍵！"; }
		}

		public string HowToPlay_HalfTable1Description2
		{
			get { return "專注於連擊數以獲得高分。"; }
		}

		public string HowToPlay_HalfTable2Description2
		{
			get { return "沒錯，這很難！堅持成功連擊，而不只是那些高分的目標。"; }
		}

		public string HowToPlay_HowToPlay
		{
			get { return "如何玩"; }
		}

		public string HowToPlay_LittleHouses1Description2
		{
			get { return "你需要讓球旋轉進去，記得學過的進階發球技巧！"; }
		}

		public string HowToPlay_LittleHouses2Description2
		{
			get { return "時間就是金錢，所以你一定要快！"; }
		}

		public string HowToPlay_MostReturns1Description2
		{
			get { return "耐力和專注力是此處的關鍵。"; }
		}

		public string HowToPlay_MostReturns2Description2
		{
			get { return "讓球越過對手可以贏得時間獎勵。但不會太多！"; }
		}

		public string HowToPlay_Skittles1Description2
		{
			get { return "從球這端畫一直線到球瓶。"; }
		}

		public string HowToPlay_Skittles2Description2
		{
			get { return "又長又快的打擊可以帶給球更多威力。"; }
		}

		public string HowToPlay_Squares1Description2
		{
			get { return "放鬆、深呼吸，然後集中注意力。"; }
		}

		public string HowToPlay_Squares2Description2
		{
			get { return "這看起來似乎不可能。別慌，逐步成功回擊！"; }
		}

		public string InGameNotifications_Ace01
		{
			// The in-game notifications are numbered variants per category, such as Fantastic01 to
			// 07 and Good01 to 14. In this group, only BadServe01 and Good05 contain a {0} slot.
			get { return "愛司！"; }
		}

		public string InGameNotifications_BadServe01
		{
			// Formatting this without an argument throws FormatException, unlike the other
			// BadServe variants.
			get { return "{0}，專注！"; }
		}

		public string InGameNotifications_BadServe02
		{
			get { return "一個詭異的發球"; }
		}

		public string InGameNotifications_BadServe03
		{
			get { return "保持專注"; }
		}

		public string InGameNotifications_BadServe04
		{
			get { return "這不是你平常的發球法"; }
		}

		public string InGameNotifications_CpuAttackedBasicServe01
		{
			get { return "你需要更有威力的發球！"; }
		}

		public string InGameNotifications_CpuAttackedBasicServe02
		{
			get { return "回想你的進階發球技巧！"; }
		}

		public string InGameNotifications_Fantastic01
		{
			get { return "厲害！"; }
		}

		public string InGameNotifications_Fantastic02
		{
			get { return "傑出！"; }
		}

		public string InGameNotifications_Fantastic03
		{
			get { return "一流！"; }
		}

		public string InGameNotifications_Fantastic04
		{
			get { return "無可挑剔！"; }
		}

		public string InGameNotifications_Fantastic05
		{
			get { return "太完美了！"; }
		}

		public string InGameNotifications_Fantastic06
		{
			get { return "優秀！"; }
		}

		public string InGameNotifications_Fantastic07
		{
			get { return "世界級！"; }
		}

		public string InGameNotifications_Good01
		{
			get { return "值得期待！"; }
		}

		public string InGameNotifications_Good02
		{
			get { return "乒乓達人！"; }
		}

		public string InGameNotifications_Good03
		{
			get { return "牛仔！"; }
		}

		public string InGameNotifications_Good04
		{
			get { return "值回票價！"; }
		}

		public string InGameNotifications_Good05
		{
			// A caller formatting every Good variant the same way must pass an argument for this
			// one. The other variants have no slot, so they ignore it.
			get { return "經典 {0}！"; }
		}

		public string InGameNotifications_Good06
		{
			get { return "吃我一球！"; }
		}

		public string InGameNotifications_Good07
		{
			get { return "令人印象深刻！"; }
		}

		public string InGameNotifications_Good08
		{
			get { return "可愛的小咚咚！"; }
		}

		public string InGameNotifications_Good09
		{
			get { return "親我一下！"; }
		}

		public string InGameNotifications_Good10
		{
			get { return "攻擊好手！"; }
		}

		public string InGameNotifications_Good11
		{
			get { return "做得好！"; }
		}

		public string InGameNotifications_Good12
		{
			get { return "打擊手！"; }
		}

		public string InGameNotifications_Good13
		{
			get { return "驚人的打法！"; }
		}

		public string InGameNotifications_Good14
		{
			get { return "棒極了！"; }
		}

		public string InGameNotifications_Great01
		{
			get { return "經典表現！"; }
		}

		public string InGameNotifications_Great02
		{
			get { return "流暢的打法！"; }
		}

		public string InGameNotifications_Great03
		{
			get { return "神之手！"; }
		}

		public string InGameNotifications_Long01
		{
			get { return "很長！"; }
		}

		public string InGameNotifications_LostLongRally01
		{
			get { return "終究！"; }
		}

		public string InGameNotifications_LostLongRally02
		{
			get { return "辛苦了！"; }
		}

		public string InGameNotifications_LostLongRally03
		{
			get { return "這個人的氣場很強大"; }
		}

		public string InGameNotifications_LostLongRally04
		{
			get { return "難以突破！"; }
		}

		public string InGameNotifications_LostLongRally05
		{
			get { return "運氣不好！"; }
		}

		public string InGameNotifications_LostOnEdge01
		{
			get { return "幸運的角落"; }
		}

		public string InGameNotifications_LostOnEdge02
		{
			get { return "打進來！"; }
		}

		public string InGameNotifications_LostOnEdge03
		{
			get { return "就在邊上！"; }
		}

		public string InGameNotifications_LostOnNet01
		{
			get { return "留意網子！"; }
		}

		public string InGameNotifications_LostOnNet02
		{
			get { return "觸網球！"; }
		}

		public string InGameNotifications_LostOnNet03
		{
			get { return "觸網！"; }
		}

		public string InGameNotifications_LostPoint01
		{
			get { return "倒楣！"; }
		}

		public string InGameNotifications_MissedServe01
		{
			get { return "噢！"; }
		}

		public string InGameNotifications_MissedServe02
		{
			get { return "哦不！"; }
		}

		public string InGameNotifications_Placement01
		{
			get { return "落得漂亮！"; }
		}

		public string InGameNotifications_SideSpin01
		{
			get { return "漂亮的側旋！"; }
		}

		public string InGameNotifications_SideSpin02
		{
			get { return "好腕力！"; }
		}

		public string InGameNotifications_SmashGood01
		{
			get { return "可怕的威力！"; }
		}

		public string InGameNotifications_SmashGood02
		{
			get { return "好極了！"; }
		}

		public string InGameNotifications_SmashGreat01
		{
			get { return "天哪！"; }
		}

		public string InGameNotifications_SmashGreat02
		{
			get { return "原動力！"; }
		}

		public string InGameNotifications_SmashGreat03
		{
			get { return "贏家只有一個！"; }
		}

		public string InGameNotifications_Stamina01
		{
			get { return "精彩回合！"; }
		}

		public string InGameNotifications_Stamina02
		{
			get { return "難以置信的毅力！"; }
		}

		public string InGameNotifications_Stamina03
		{
			get { return "馬拉松戰！"; }
		}

		public string InGameNotifications_Volley01
		{
			get { return "讓球反彈！"; }
		}

		public string InGameNotifications_Volley02
		{
			get { return "先讓球反彈再打！"; }
		}

		public string King_Pong
		{
			// Returns the same literal as PlayerCards_AllGoldLevelBody. The two are separate
			// copies, so both must be edited together to stay identical.
			get { return "乒乓王"; }
		}

		public string Knockout
		{
			get { return "淘汰賽"; }
		}

		public string KnockoutEvent_FirstRoundExit
		{
			get { return "第 1 輪出局"; }
		}

		public string KnockoutEvent_SecondRoundExit
		{
			get { return "第 2 輪出局"; }
		}

		public string KnockoutEvent_TournamentPoint
		{
			get { return "錦標賽積分"; }
		}

		public string KnockoutHorizontal_Quarters
		{
			// Ends in a full-width period, while KnockoutVertical_Quarters has none. Each takes
			// the event name in {0}.
			get { return "{0} 八強賽。"; }
		}

		public string KnockoutHorizontal_Round2
		{
			// Writes the round number "2" as fixed text next to {0}, with no spaces around it,
			// unlike round_2.
			get { return "{0} 第2輪"; }
		}

		public string KnockoutHorizontal_Start
		{
			get { return "歡迎參加 {0}。祝你好運！"; }
		}

		public string KnockoutVertical_Quarters
		{
			get { return "{0} 八強賽"; }
		}

		public string KnockoutVertical_Start
		{
			get { return "{0} 將以分組賽開始。祝你好運！"; }
		}

		public string League
		{
			get { return "聯賽"; }
		}

		public string LeagueTable_GamesPlayed
		{
			// The LeagueTable column keys for games played, goals conceded, goals scored, losses
			// and wins return single lowercase Latin letters untranslated, while LeagueTable_Pts
			// uses a Chinese word.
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

		public string LeagueTable_GroupStageSummaryTicker
		{
			// {0} has a space before it but none after, so formatting with 2 gives "第 2名".
			get { return "你完成分組賽位居第 {0}名。"; }
		}

		public string LeagueTable_GroupStageTicker
		{
			// Slot {1} comes first in the text, and the argument order does not change because of
			// that. Formatting with 2 and an event name puts the name first, then "分組賽中 3 場比賽的第 2
			// 場。". The 3 is fixed text.
			get { return "{1} 分組賽中 3 場比賽的第 {0} 場。"; }
		}

		public string LeagueTable_KnockoutsTicker
		{
			get { return "前往淘汰賽！"; }
		}

		public string LeagueTable_LeagueStandings
		{
			get { return "聯賽積分榜"; }
		}

		public string LeagueTable_Losses
		{
			get { return "l"; }
		}

		public string LeagueTable_MatchesCompleted
		{
			get { return "比賽完成"; }
		}

		public string LeagueTable_MatchesFinished
		{
			// Takes three arguments. Formatting with a name, 2 and 8 gives the name, then "位居第
			// 2（總參賽者 8）" in full-width parentheses.
			get { return "{0} 位居第 {1}（總參賽者 {2}）"; }
		}

		public string LeagueTable_Pts
		{
			get { return "積分"; }
		}

		public string LeagueTable_StandingsSummaryCongratulationsTicker
		{
			get { return "恭喜！"; }
		}

		public string LeagueTable_StandingsSummaryTicker
		{
			// As in LeagueTable_GroupStageTicker, {1} comes before {0} in the text, so argument 0
			// is still the position and argument 1 still the event.
			get { return "你在 {1} 位居第 {0}。"; }
		}

		public string LeagueTable_StandingsTicker
		{
			// The five-match total is fixed text, while argument 0 fills the match number and
			// argument 1 the event placed before it.
			get { return "{1} 5 場比賽中的第 {0} 場。"; }
		}

		public string LeagueTable_StandingsTickerLastMatch
		{
			get { return "這是在 {0} 的最後一場比賽。祝你好運！"; }
		}

		public string LeagueTable_VS
		{
			// Two CRLF pairs stack the first argument, an ASCII "vs.", and the second argument on
			// three lines.
			get { return "{0}\r\nvs.\r\n{1}"; }
		}

		public string LeagueTable_Wins
		{
			get { return "w"; }
		}

		public string LeagueWonAfterLosingLastMatchAnimator_But
		{
			get { return "但"; }
		}

		public string LeagueWonAfterLosingLastMatchAnimator_YouLost
		{
			get { return "你輸了！"; }
		}

		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
		{
			get { return "你贏得聯賽！"; }
		}

		public string Lessons_AdvancedServe
		{
			get { return "進階發球"; }
		}

		public string Lessons_Serve
		{
			get { return "發球"; }
		}

		public string Lessons_Spin
		{
			get { return "旋轉"; }
		}

		public string Lessons_Title
		{
			get { return "教程"; }
		}

		public string Level_Unlocked
		{
			get { return "關卡解鎖"; }
		}

		public string LittleHouseLegacyDialog_Body
		{
			// The body opens with an ellipsis that continues LittleHouseLegacyDialog_Title, which
			// ends in one. A double CRLF separates its two paragraphs.
			get { return "…即使是電腦！\r\n\r\n你需要使用你的進階發球技巧來擊出這一球。快回想起之前的訓練（雙擊發球）。"; }
		}

		public string LittleHouseLegacyDialog_Title
		{
			get { return "這簡直不可能…"; }
		}

		public string Lobby_AcceptRequestBody
		{
			get { return "你和 {0} 對戰嗎？"; }
		}

		public string Lobby_AcceptRequestTitle
		{
			get { return "接受邀請？"; }
		}

		public string Lobby_ConnectingP2Body
		{
			get { return "我們剛為你連上了。"; }
		}

		public string Lobby_ConnectingP2Title
		{
			get { return "現在為你連線…"; }
		}

		public string Lobby_ConnectionFailBody
		{
			get { return "我們現在無法為你連線，請檢查所有設置並再試一次！"; }
		}

		public string Lobby_ConnectionFailTitle
		{
			get { return "連線失敗！"; }
		}

		public string Lobby_Discovering
		{
			get { return "在你的本地網域尋找對手。"; }
		}

		public string Lobby_FailedHandshakingBody
		{
			get { return "你的對手不喜歡搭理人。抱歉。"; }
		}

		public string Lobby_FailedHandshakingTitle
		{
			get { return "握手失敗"; }
		}

		public string Lobby_GameCenterFailBody
		{
			// If passed through string.Format, the doubled braces come out as single literal
			// braces around the word for server, as they do in Lobby_GameCenterFailTitle,
			// LostConnectionGameCenter_Body and ModeSelect_Footer. A single brace here would make
			// the formatting call throw FormatException.
			get { return "{{伺服器}}發生一點問題。請稍後再試一次。"; }
		}

		public string Lobby_GameCenterFailTitle
		{
			get { return "{{伺服器}}發生錯誤！"; }
		}

		public string Lobby_Inbox
		{
			get { return "收件箱"; }
		}

		public string Lobby_InviteExpiredBody
		{
			get { return "這個邀請失效了。抱歉。"; }
		}

		public string Lobby_InviteExpiredTitle
		{
			get { return "邀請已過期"; }
		}

		public string Lobby_NetworkErrorBody
		{
			get { return "檢查你的網路連線，然後再試一次。"; }
		}

		public string Lobby_NetworkErrorTitle
		{
			get { return "網路失敗！"; }
		}

		public string Lobby_NoInternetBody
		{
			get { return "請檢查你的裝置是否已連上網路，並確認未開啟飛航模式。"; }
		}

		public string Lobby_NoWifiBody
		{
			get { return "請檢查你的裝置已連線本地WiFi，且不是在飛航模式中。"; }
		}

		public string Lobby_P1NeedsToUpgradeBody
		{
			// Takes the other player's name in {0} at the end of the sentence, and
			// Lobby_P2NeedsToUpgradeBody takes it at the start. In both, the game's title is
			// literal text.
			get { return "你需要更新最新版的 Table Tennis Touch，就像 {0}！"; }
		}

		public string Lobby_P1NeedsToUpgradeButton
		{
			get { return "免費更新"; }
		}

		public string Lobby_P1NeedsToUpgradeTitle
		{
			get { return "需要更新"; }
		}

		public string Lobby_P2NeedsToUpgradeBody
		{
			// The CRLF breaks the sentence after the word for version. Formatting with a name
			// gives that name plus the first clause on line one, and the game title and the rest
			// on line two.
			get { return "{0} 需要更新至和你一樣\r\n版本的 Table Tennis Touch。"; }
		}

		public string Lobby_P2NeedsToUpgradeTitle
		{
			get { return "你的朋友太落伍了"; }
		}

		public string Lobby_PlayAFriend
		{
			get { return "與朋友對打"; }
		}

		public string Lobby_Presenting
		{
			get { return "你連上了！開始玩吧！"; }
		}

		public string Lobby_QuickGame
		{
			get { return "快速遊戲"; }
		}

		public string Lobby_RequestDeclinedBody
		{
			get { return "尷尬。"; }
		}

		public string Lobby_RequestDeclinedTitle
		{
			get { return "你的朋友說：不"; }
		}

		public string Lobby_RequestSentBody
		{
			get { return "等待 {0} 接受。"; }
		}

		public string Lobby_RequestSentTitle
		{
			get { return "邀請已傳送"; }
		}

		public string Lobby_SearchingTicker
		{
			get { return "大廳現在空無一人，但我們會持續廣播…"; }
		}

		public string Lobby_SearchTheLobby
		{
			get { return "搜尋大廳"; }
		}

		public string Lobby_SelectOption
		{
			get { return "選擇選項："; }
		}

		public string Lobby_SendInvite
		{
			get { return "傳送邀請"; }
		}

		public string Lobby_StatusAcceptingInvitation
		{
			get { return "接受中…"; }
		}

		public string Lobby_StatusRoomConnected
		{
			get { return "連線中…"; }
		}

		public string Lobby_StatusSendingInvitation
		{
			get { return "等待中…"; }
		}

		public string Lobby_TimedOutBody
		{
			// The timed-out body takes one argument, while Lobby_TimedOutHandshakingBody is fixed
			// text. The two keys belong to different failure screens.
			get { return "{0} 沒有回應。"; }
		}

		public string Lobby_TimedOutHandshakingBody
		{
			get { return "你的對手沒有及時回復。抱歉。"; }
		}

		public string Lobby_TimedOutHandshakingTitle
		{
			get { return "連線超時"; }
		}

		public string Lobby_TimedOutTitle
		{
			get { return "無回應"; }
		}

		public string Lobby_TypeTicker
		{
			get { return "為避免大廳等候時間，不妨邀請朋友來玩吧！"; }
		}

		public string LostConnection_Body
		{
			get { return "對於講求速度的遊戲來說，你和對手之間的連線太微弱了。\r\n\r\n對手的網路訊號可能不好，或是距離真的太遙遠。"; }
		}

		public string LostConnection_Body_LocalOnly
		{
			// Repeats the first paragraph of LostConnection_Body on its own, without the double
			// CRLF and the second paragraph.
			get { return "對於講求速度的遊戲來說，你和對手之間的連線太微弱了。"; }
		}

		public string LostConnection_Title
		{
			get { return "連線不穩"; }
		}

		public string LostConnectionGameCenter_Body
		{
			get { return "{{伺服器}}已結束你的連線。糟糕。"; }
		}

		public string MainMenu_Arcade
		{
			get { return "遊樂中心"; }
		}

		public string MainMenu_Audio
		{
			get { return "音效"; }
		}

		public string MainMenu_Career
		{
			get { return "職業模式"; }
		}

		public string MainMenu_Controls
		{
			get { return "控制"; }
		}

		public string MainMenu_Language
		{
			get { return "語言"; }
		}

		public string MainMenu_Multiplayer
		{
			get { return "多人遊戲"; }
		}

		public string MainMenu_Options
		{
			get { return "設定"; }
		}

		public string MainMenu_QuickGame
		{
			get { return "快速遊戲"; }
		}

		public string MainMenu_Tutorial
		{
			get { return "教程"; }
		}

		public string MainMenuView_AreYouSureYouWantToLeaveTTT
		{
			get { return "你確定要離開 Table Tennis Touch？"; }
		}

		public string MainMenuView_LetsHitSomeBalls
		{
			get { return "嗨，{0}，一起來打球吧！"; }
		}

		public string match_point
		{
			get { return "賽末點"; }
		}

		public string match_results
		{
			get { return "比賽結果"; }
		}

		public string MatchIntroduction_FirstTo
		{
			// Argument 0 is the point target and argument 1 is appended after a full-width comma,
			// so formatting with 11 and a set label gives "11 分制，" followed by that label.
			get { return "{0} 分制，{1}"; }
		}

		public string MatchMakingCard_Select
		{
			get { return "選擇邀請："; }
		}

		public string MatchResults_GameResults
		{
			get { return "比賽結果"; }
		}

		public string MatchResults_MatchStatistics
		{
			get { return "比賽統計"; }
		}

		public string MatchResults_PointsAgainst
		{
			// Three labels on three lines separated by CRLF. MatchResults_PointsForWinning below
			// uses the same three-line layout.
			get { return "失分：\r\n非受迫性失誤：\r\n發球犯規："; }
		}

		public string MatchResults_PointsForWinning
		{
			get { return "得分：\r\n絕殺：\r\n愛司："; }
		}

		public string MatchStatus_Go
		{
			get { return "開始"; }
		}

		public string MatchStatus_LetSubtitle
		{
			get { return "重新發球"; }
		}

		public string MatchStatus_LetTitle
		{
			get { return "觸網進球"; }
		}

		public string MatchStatus_SuddenDeathSubtitle
		{
			get { return "關鍵一分！"; }
		}

		public string MatchStatus_SuddenDeathTitle
		{
			get { return "驟死賽"; }
		}

		public string MatchStatus_TieBreakSubtitle
		{
			get { return "連得 2 分以取勝！"; }
		}

		public string MatchStatus_TieBreakTitle
		{
			get { return "平局決勝"; }
		}

		public string MatchStatus_YouReceiveTitle
		{
			get { return "你接發球"; }
		}

		public string MatchStatus_YourServeTitle
		{
			get { return "你發球"; }
		}

		public string Max_Multiplier
		{
			get { return "最大乘數"; }
		}

		public string MiniGameSelect_GlassTableTitle
		{
			get { return "玻璃桌"; }
		}

		public string MiniGameSelect_SessionDetails
		{
			get { return "這是兼具命中率和高分的比賽。用連續擊球加乘吧！"; }
		}

		public string MiniGameSelect_TickerGuest
		{
			// The guest ticker takes the host's name in {0}, while the host version below takes no
			// argument.
			get { return "等待 {0} 按下開始"; }
		}

		public string MiniGameSelect_TickerHost
		{
			get { return "按下開始進入比賽"; }
		}

		public string minis
		{
			get { return "迷你"; }
		}

		public string ModeSelect_Footer
		{
			get { return "選擇用你的本地WiFi遊戲或連線{{伺服器}}。"; }
		}

		public string ModeSelect_Local
		{
			get { return "本地"; }
		}

		public string ModeSelect_Online
		{
			get { return "連線"; }
		}

		public string MostReturns_Bonus
		{
			// Bonus and penalty each take a seconds value with no format specifier, so 5 gives "獎勵
			// 5 秒" or "罰扣 5 秒".
			get { return "獎勵 {0} 秒"; }
		}

		public string MostReturns_Penalty
		{
			get { return "罰扣 {0} 秒"; }
		}

		public string MultiplayerMatchResults_Aborted
		{
			// The CRLF stacks the two words of this status on separate lines.
			get { return "比賽\r\n中止"; }
		}

		public string MultiplayerMatchResults_Disqualification
		{
			get { return "取消資格"; }
		}

		public string MultiplayerMatchResults_Forfeit
		{
			get { return "棄權"; }
		}

		public string MultiplayerMatchResults_GoodSport
		{
			get { return "運動家精神"; }
		}

		public string MultiplayerMatchResults_LevelBonus
		{
			get { return "關卡獎勵"; }
		}

		public string MultiplayerMatchResults_LuckyDip
		{
			get { return "抽抽樂"; }
		}

		public string MultiplayerMatchResults_New
		{
			// Combines the Latin word NEW with a full-width exclamation mark.
			get { return "NEW！"; }
		}

		public string MultiplayerMatchResults_Rematch
		{
			get { return "重賽"; }
		}

		public string MultiplayerMatchResults_Total
		{
			get { return "總計"; }
		}

		public string MultiplayerMatchResults_Winner
		{
			get { return "優勝者"; }
		}

		public string MultiplayerMatchResults_WonByDefault
		{
			get { return "不戰而勝"; }
		}

		public string MultiplayerMatchResultsSplash_Lose
		{
			get { return "你輸了！"; }
		}

		public string New_Event_Unlocked
		{
			get { return "新項目已解鎖"; }
		}

		public string New_Skin
		{
			get { return "新外皮"; }
		}

		public string New_Weapon
		{
			get { return "新武器"; }
		}

		public string no
		{
			get { return "否"; }
		}

		public string No_network_found
		{
			get { return "無網路訊號"; }
		}

		public string OpponentQuit_Body
		{
			get { return "你的朋友離開了。難道你說了什麼嗎？"; }
		}

		public string OpponentQuit_Title
		{
			get { return "{0} 退出了！"; }
		}

		public string OptionsController_ChangeTheGameLanguage
		{
			get { return "變更遊戲語言。"; }
		}

		public string OptionsController_Restore
		{
			get { return "恢復購買"; }
		}

		public string OptionsController_TailorTheGameToSuitYou
		{
			get { return "量身訂做你的專屬遊戲！"; }
		}

		public string OptionsCredits_Strap
		{
			get { return "路過拜訪，說聲嗨！"; }
		}

		public string OptionsCredits_Title
		{
			get { return "製作團隊"; }
		}

		public string OptionsCredits_Version
		{
			get { return "版本 {0}"; }
		}

		public string OptionsLanguage_Apply
		{
			get { return "應用"; }
		}

		public string OptionsLanguage_LanguageDialogueBody
		{
			get { return "Table Tennis Touch 將以選定的語言重新啟動。"; }
		}

		public string OptionsLanguage_LanguageDialogueTitle
		{
			get { return "變更語言？"; }
		}

		public string OptionsLanguage_Title
		{
			get { return "語言"; }
		}

		public string OverlayMessages_ChangeEnds
		{
			get { return "交換方位"; }
		}

		public string OverlayMessages_GamePoint
		{
			get { return "局點"; }
		}

		public string OverlayMessages_ReplayPoint
		{
			get { return "重賽一分"; }
		}

		public string OverlayMessages_WaitingForPlayerToServe
		{
			get { return "等待 {0} 發球"; }
		}

		public string OverlayMessages_YouLose
		{
			get { return "你輸了！"; }
		}

		public string OverlayMessages_YouNeedToServe
		{
			get { return "該你發球！"; }
		}

		public string OverlayMessages_YouWin
		{
			get { return "你贏了！"; }
		}

		public string PH_wins_EM
		{
			get { return "{0} 贏了！"; }
		}

		public string play
		{
			get { return "開始"; }
		}

		public string PlayerCards_AllGoldLevelBody
		{
			// The PlayerCards level bodies repeat the literals of King_Pong, Binder_Club,
			// Binder_International, Binder_National and World_Champion as separate copies, so
			// those keys can drift apart if only one copy is edited.
			get { return "乒乓王"; }
		}

		public string PlayerCards_ClubLevelBody
		{
			get { return "俱樂部"; }
		}

		public string PlayerCards_InternationalLevelBody
		{
			get { return "國際"; }
		}

		public string PlayerCards_LevelTitle
		{
			get { return "關卡："; }
		}

		public string PlayerCards_NationalLevelBody
		{
			get { return "國家"; }
		}

		public string PlayerCards_RatingTitle
		{
			get { return "評級："; }
		}

		public string PlayerCards_WorldChampLevelBody
		{
			get { return "世界冠軍"; }
		}

		public string PointOfSale_BlockWhilstConnectingToStoreBody
		{
			get { return "（請確保網路正常連線）"; }
		}

		public string PointOfSale_BlockWhilstConnectingToStoreTitle
		{
			// In the PointOfSale titles and the transaction-failed body, {0} takes the store name.
			// The no-transactions body below names its service literally instead.
			get { return "連線到 {0}…"; }
		}

		public string PointOfSale_NoTransactionsToRestoreBody
		{
			// Names iTunes and Apple ID as fixed text, with no placeholder. A caller using this
			// key on another store would show those names regardless.
			get { return "iTunes 回應此 Apple ID 沒有購買紀錄。"; }
		}

		public string PointOfSale_NoTransactionsToRestoreTitle
		{
			get { return "無法恢復購買"; }
		}

		public string PointOfSale_StoreUnavailableBody
		{
			get { return "無法連線至商店。請檢查你的網路連線再試一次。"; }
		}

		public string PointOfSale_StoreUnavailableTitle
		{
			get { return "{0} 不可用"; }
		}

		public string PointOfSale_TransactionFailedBody
		{
			get { return "{0} 無法處理你的訂單，請稍後再試。"; }
		}

		public string PointOfSale_TransactionFailedTitle
		{
			get { return "{0} 拒絕"; }
		}

		public string PointOfSale_TransactionsRestoredBody
		{
			get { return "你之前購買的物品已經恢復昔日榮耀。"; }
		}

		public string PointOfSale_TransactionsRestoredTitle
		{
			get { return "購買已恢復！"; }
		}

		public string PrestigeExplained_Body
		{
			get { return "在多人遊戲中贏得聲望。獲得足夠的 P 就有機會從抽抽樂抽到外皮！"; }
		}

		public string PrestigeExplained_FooterText
		{
			get { return "下回抽抽樂："; }
		}

		public string PrestigeExplained_Title
		{
			get { return "多人遊戲聲望"; }
		}

		public string quarter_final
		{
			get { return "八強賽"; }
		}

		public string quick_tips
		{
			get { return "小提示"; }
		}

		public string QuickGame_Ticker
		{
			// Takes three arguments with two ASCII spaces before the set part. Formatting with A,
			// B and 3 gives "A vs B  採 3 局制".
			get { return "{0} vs {1}  採 {2} 局制"; }
		}

		public string QuickGameQuitterLegacyDialog_Body
		{
			get { return "你確定你要退出？"; }
		}

		public string QuickGameRestartLegacyDialog_Body
		{
			get { return "你確定要重新開始？"; }
		}

		public string QuickTips_0
		{
			// Eight tips, QuickTips_0 to QuickTips_7. The Latin word BOOST in tip 2 also appears
			// in the TrophyData keys about boosts.
			get { return "你的手指滑動越快，就能越快打到球。加快速度擊敗對手！"; }
		}

		public string QuickTips_1
		{
			get { return "進階發球技巧訣竅，手指在桌子基線下方簡單地雙擊來拋球。"; }
		}

		public string QuickTips_2
		{
			get { return "你可以在比賽中使用 BOOST。它會幫助你更快地擊球，並增加更多旋轉。"; }
		}

		public string QuickTips_3
		{
			get { return "若要增加球的旋轉力，在擊球之後迅速滑動手指拖移至想旋轉的方向。"; }
		}

		public string QuickTips_4
		{
			get { return "嘗試改變長度、角度、速度和旋轉變化，讓你的對手無法捉摸！"; }
		}

		public string QuickTips_5
		{
			// The count of nine bats is fixed text. It matches the nine BatData_Description keys.
			get { return "有 9 支球拍可以使用。在職業模式中贏得聲望積點以解鎖更好的球拍。"; }
		}

		public string QuickTips_6
		{
			get { return "別忘了得先讓球反彈才能打。兵乓球不允許截球！"; }
		}

		public string QuickTips_7
		{
			get { return "若你沒有在比賽中贏得金牌，你可以再次參加並搜集所有聲望。"; }
		}

		public string quit
		{
			get { return "退出"; }
		}

		public string Quit_QM
		{
			get { return "退出？"; }
		}

		public string RateUs_Body
		{
			// Two paragraphs separated by a double CRLF, with the store name in {0} at the end.
			// The game title is literal text.
			get { return "我們希望你能盡情享受 Table Tennis Touch 的快感！\r\n\r\n如果你也喜歡，請前往 {0} 幫我們評分。"; }
		}

		public string RateUs_Email
		{
			get { return "電子郵件"; }
		}

		public string RateUs_Never
		{
			get { return "絕不"; }
		}

		public string RateUs_RateUs
		{
			get { return "評分"; }
		}

		public string RateUs_TitleLongMessage
		{
			// The long and short titles both take one argument and differ only in the greeting
			// word.
			get { return "你好，{0}！"; }
		}

		public string RateUs_TitleShortMessage
		{
			get { return "嗨，{0}！"; }
		}

		public string Ready
		{
			get { return "準備就緒"; }
		}

		public string ReputationExplained_Body
		{
			get { return "聲望記錄著你的職業生涯進展。贏得 R 是排名進步的唯一途徑，並能解鎖活動項目、球拍和對手。"; }
		}

		public string ReputationExplained_FooterAll
		{
			get { return "你已解鎖所有活動項目！"; }
		}

		public string ReputationExplained_FooterText
		{
			get { return "解鎖下一場職業活動還需要："; }
		}

		public string ReputationExplained_Title
		{
			get { return "職業聲望"; }
		}

		public string restart
		{
			get { return "重新開始"; }
		}

		public string Restart_QM
		{
			get { return "重新開始？"; }
		}

		public string returns
		{
			get { return "回球"; }
		}

		public string round_1
		{
			get { return "第 1 輪"; }
		}

		public string round_2
		{
			get { return "第 2 輪"; }
		}

		public string Searching_EL
		{
			get { return "搜尋中…"; }
		}

		public string semi_final
		{
			get { return "準決賽"; }
		}

		public string sign_out
		{
			get { return "登出"; }
		}

		public string single_set
		{
			get { return "直落盤"; }
		}

		public string skill_CN
		{
			get { return "技巧："; }
		}

		public string skins
		{
			get { return "外皮"; }
		}

		public string SlowDown_InternationalBinder
		{
			get { return "你還需要更多聲望才能獲得你的國際卡。繼續奮戰吧！"; }
		}

		public string SlowDown_NationalBinder
		{
			get { return "你還需要更多聲望才能獲得你的國家卡。繼續加油吧！"; }
		}

		public string SlowDown_Title
		{
			get { return "慢一點！"; }
		}

		public string speed_CN
		{
			get { return "速度："; }
		}

		public string stamina_CN
		{
			get { return "耐力："; }
		}

		public string The_Final_of_the_PH_FS_Good_luck_EM
		{
			get { return "{0} 的決賽。祝你好運！"; }
		}

		public string The_Semi_Finals_of_the_PH_FS
		{
			get { return "{0} 的準決賽。祝你好運！"; }
		}

		public string Time_Out
		{
			// Contains a space between its two words, unlike TimeOut_Title and times_up_EM. All
			// three are separate literals.
			get { return "時間 到"; }
		}

		public string TimedEventsCommon_Faults
		{
			get { return "犯規"; }
		}

		public string TimedEventsCommon_HousesHit
		{
			get { return "房子"; }
		}

		public string TimedEventsCommon_PersonalBest
		{
			get { return "個人最佳紀錄！"; }
		}

		public string TimedEventsCommon_Score
		{
			get { return "得分"; }
		}

		public string TimedEventsCommon_Skittles
		{
			get { return "保齡球"; }
		}

		public string TimedEventsCommon_ZonesHit
		{
			get { return "區域"; }
		}

		public string TimeOut_Ticker
		{
			// The word inside the full-width quotes matches the text of the Ready key, so
			// relabelling Ready means editing this literal as well. The space before the closing
			// quote is part of the text.
			get { return "時間到了！按下“準備就緒 ”以繼續。"; }
		}

		public string TimeOut_Title
		{
			get { return "時間到"; }
		}

		public string times_up_EM
		{
			get { return "時間到！"; }
		}

		public string TimesUp_BackToBack
		{
			get { return "連擊："; }
		}

		public string TimesUp_BallsHit
		{
			get { return "擊球數："; }
		}

		public string TimesUp_BronzeMedal
		{
			// Each medal result is two lines split by CRLF: the medal name, then a line of praise.
			// TimesUp_GoldMedal and TimesUp_SilverMedal follow the same layout.
			get { return "銅牌！\r\n努力不懈，做得好！"; }
		}

		public string TimesUp_Faults
		{
			get { return "犯規："; }
		}

		public string TimesUp_Game
		{
			get { return "本次遊戲："; }
		}

		public string TimesUp_GoldMedal
		{
			get { return "金牌！\r\n非凡卓越，世界級！"; }
		}

		public string TimesUp_LongestRally
		{
			get { return "最長回合："; }
		}

		public string TimesUp_NewPersonalBest
		{
			get { return "刷新個人最佳紀錄："; }
		}

		public string TimesUp_NewRecord
		{
			get { return "新紀錄"; }
		}

		public string TimesUp_NoMedal
		{
			get { return "這次沒有獎牌。再接再厲！"; }
		}

		public string TimesUp_PersonalBest
		{
			get { return "個人最佳："; }
		}

		public string TimesUp_PersonalBestNoMedal
		{
			get { return "這次沒有獎牌。但你創下個人最佳紀錄！"; }
		}

		public string TimesUp_PreviousRecord
		{
			get { return "前次紀錄："; }
		}

		public string TimesUp_Retry
		{
			get { return "重試"; }
		}

		public string TimesUp_SecondsSaved
		{
			get { return "節省秒數："; }
		}

		public string TimesUp_SilverMedal
		{
			get { return "銀牌！\r\n太出色了，繼續努力！"; }
		}

		public string TournamentType_GroupBasedKnockout
		{
			get { return "分組淘汰賽"; }
		}

		public string TournamentWonAnimator_TheAsPrefix
		{
			// Contains only {0}, so formatting returns the argument's text unchanged. For example,
			// "X" formats to "X", and this language adds no words around it.
			get { return "{0}"; }
		}

		public string TrophiesView_Awards
		{
			get { return "獎項"; }
		}

		public string TrophiesView_TrophiesWonTrophiesRemaining
		{
			// Two labels on two lines, each ending in a full-width colon, with no placeholders for
			// the counts.
			get { return "獲得獎盃：\r\n剩餘獎盃："; }
		}

		public string TrophiesWon_WonMultipleAchievements
		{
			// Takes the achievement count in {0}, while the single-achievement key below is fixed
			// text. Picking between the two by count happens in the caller.
			get { return "你贏得了 {0} 項成就！"; }
		}

		public string TrophiesWon_WonSingleAchievement
		{
			get { return "你贏得一項成就！"; }
		}

		public string TrophyData_TrophyData_000
		{
			// Thirty-seven trophy texts follow, numbered 000 to 036. Thresholds such as 500, 13,
			// 75 or the BOOST counts are literal text, not slots, so they stay as written whatever
			// the game checks.
			get { return "完成你的第一場錦標賽"; }
		}

		public string TrophyData_TrophyData_001
		{
			get { return "贏得你的第一場活動項目"; }
		}

		public string TrophyData_TrophyData_002
		{
			get { return "完成 5 場錦標賽"; }
		}

		public string TrophyData_TrophyData_003
		{
			get { return "以直落盤數獲勝"; }
		}

		public string TrophyData_TrophyData_004
		{
			get { return "以平局決勝獲勝"; }
		}

		public string TrophyData_TrophyData_005
		{
			get { return "以 11-0 獲勝"; }
		}

		public string TrophyData_TrophyData_006
		{
			get { return "以 0-11 落敗"; }
		}

		public string TrophyData_TrophyData_007
		{
			get { return "在錦標賽中獲得第 1"; }
		}

		public string TrophyData_TrophyData_008
		{
			get { return "在定時訓練比賽中贏得金牌"; }
		}

		public string TrophyData_TrophyData_009
		{
			get { return "連續贏得兩場比賽"; }
		}

		public string TrophyData_TrophyData_010
		{
			get { return "贏得一場頂尖對決比賽"; }
		}

		public string TrophyData_TrophyData_011
		{
			get { return "贏得一場小房子比賽"; }
		}

		public string TrophyData_TrophyData_012
		{
			get { return "贏得一場保齡球比賽"; }
		}

		public string TrophyData_TrophyData_013
		{
			get { return "在 0-10 的絕境反撲獲勝"; }
		}

		public string TrophyData_TrophyData_014
		{
			get { return "贏得一場方寸之間比賽"; }
		}

		public string TrophyData_TrophyData_015
		{
			get { return "贏得一場半桌比賽"; }
		}

		public string TrophyData_TrophyData_016
		{
			get { return "打開國家文件夾"; }
		}

		public string TrophyData_TrophyData_017
		{
			get { return "在半桌中獲得 a x50 乘數"; }
		}

		public string TrophyData_TrophyData_018
		{
			get { return "贏得所有對決"; }
		}

		public string TrophyData_TrophyData_019
		{
			get { return "打贏範圍內的每支球拍"; }
		}

		public string TrophyData_TrophyData_020
		{
			get { return "打 500 回合"; }
		}

		public string TrophyData_TrophyData_021
		{
			get { return "參加 500 場比賽"; }
		}

		public string TrophyData_TrophyData_022
		{
			get { return "打開國際文件夾"; }
		}

		public string TrophyData_TrophyData_023
		{
			// The comma in 100,000 is typed into the literal rather than produced by a format
			// specifier, so it does not change with the culture, unlike the {0:N0} slots.
			get { return "達到 100,000 點聲望"; }
		}

		public string TrophyData_TrophyData_024
		{
			get { return "贏得所有職業比賽"; }
		}

		public string TrophyData_TrophyData_025
		{
			get { return "贏得世界冠軍賽"; }
		}

		public string TrophyData_TrophyData_026
		{
			get { return "達到 250,000 點聲望"; }
		}

		public string TrophyData_TrophyData_027
		{
			get { return "連續參加相同比賽 3 次"; }
		}

		public string TrophyData_TrophyData_028
		{
			get { return "參加 13 場比賽"; }
		}

		public string TrophyData_TrophyData_029
		{
			get { return "達到 50,000 點聲望"; }
		}

		public string TrophyData_TrophyData_030
		{
			get { return "打 75 回合"; }
		}

		public string TrophyData_TrophyData_031
		{
			get { return "贏得一場比賽且不使用 BOOST"; }
		}

		public string TrophyData_TrophyData_032
		{
			get { return "贏得一場錦標賽且不使用 BOOST"; }
		}

		public string TrophyData_TrophyData_033
		{
			get { return "贏得世界冠軍賽且不使用 BOOST"; }
		}

		public string TrophyData_TrophyData_034
		{
			get { return "累積使用 20 個 BOOST"; }
		}

		public string TrophyData_TrophyData_035
		{
			get { return "累積使用 35 個 BOOST"; }
		}

		public string TrophyData_TrophyData_036
		{
			get { return "累積使用 70 個 BOOST"; }
		}

		public string Tutorial_AdvancedServeScreenInstruction
		{
			get { return "這種發球會引爆快速且大量的側旋。在桌子下方雙擊拋球，然後在球落下時向上滑動擊出球。"; }
		}

		public string Tutorial_ALittleMoreSpinPlease
		{
			get { return "再多一點旋轉！"; }
		}

		public string Tutorial_DoubleTapBelowTheTable
		{
			get { return "在桌子下方雙擊"; }
		}

		public string Tutorial_GoodTossBadTiming
		{
			get { return "拋得好，可惜沒抓準時機！"; }
		}

		public string Tutorial_HelloThere
		{
			get { return "你好！"; }
		}

		public string Tutorial_MoreSpinNeeded
		{
			get { return "再用力點旋轉！"; }
		}

		public string Tutorial_NameEntryScreen
		{
			// The coach's name here also appears as literal text in EventDescription_00,
			// EventDescription_16 and Wiff_Waff_says_CN, so renaming the character means editing
			// each of them.
			get { return "我是韋瓦，你的專屬教練機器人。快輸入你的名字讓我們開始吧！"; }
		}

		public string Tutorial_Nearly
		{
			get { return "差一點點！"; }
		}

		public string Tutorial_NiceSpin
		{
			get { return "轉得漂亮！"; }
		}

		public string Tutorial_OneMoreTry
		{
			get { return "再試一次！"; }
		}

		public string Tutorial_ReturnsScreenInstruction
		{
			get { return "將你的手指放在靠近螢幕底部的地方，然後用手指滑出你想要球前進的方向。"; }
		}

		public string Tutorial_ServeScreenInstruction
		{
			get { return "為了安全發球，請將球拍放在桌子下方並向上擊出球。"; }
		}

		public string Tutorial_ShowMeOneMore
		{
			get { return "再讓我多瞧瞧！"; }
		}

		public string Tutorial_SoClose
		{
			get { return "很接近了！"; }
		}

		public string Tutorial_SpinScreenInstruction
		{
			get { return "在你打到球的那一刻，將手指快速移動到另一邊以增加旋轉。"; }
		}

		public string Tutorial_ThatsTheOne
		{
			get { return "就是這樣！"; }
		}

		public string Tutorial_TryAgain
		{
			get { return "再試一次！"; }
		}

		public string Tutorial_WellDonePlayer
		{
			// Takes one argument, placed between the praise word and a full-width exclamation
			// mark.
			get { return "幹得好，{0}！"; }
		}

		public string Tutorial_WhatWasThat
		{
			get { return "好像不是"; }
		}

		public string UnlicensedMessageScreen_Content
		{
			// Two double CRLFs split the text into three paragraphs. Google Play is named
			// literally, with no placeholder.
			get { return "Google Play 回應你並未購買此遊戲。\r\n\r\n請檢查你是否已登入用來購買此遊戲的帳號。\r\n\r\n若你認為此訊息不正確，請聯繫 Google Play 商店。"; }
		}

		public string UnlicensedMessageScreen_Title
		{
			get { return "抱歉…"; }
		}

		public string VersusConfig_BestOf
		{
			get { return "局數"; }
		}

		public string VersusConfig_TickerGuest
		{
			get { return "{0} 正在設定比賽"; }
		}

		public string VersusConfig_TickerHost
		{
			// Opens with the name in {0}. The quoted word after the space matches the text of play
			// and MatchStatus_Go, so relabelling that button means editing this literal too.
			get { return "{0}，設定比賽然後按下“ 開始”。"; }
		}

		public string VersusConfig_Title
		{
			// VersusConfig_Title and vs return Latin text unchanged, upper-case here and
			// lower-case in vs.
			get { return "VS"; }
		}

		public string vs
		{
			get { return "vs"; }
		}

		public string Wiff_Waff_says_CN
		{
			// Ends in a full-width colon, like the other keys with this suffix. The coach's name
			// is literal text.
			get { return "韋瓦說："; }
		}

		public string WiffWaffSays_AccuracyZones_Bronze
		{
			// The coach feedback keys give each event family a Bronze, Silver and Gold text.
			// League and Tournament have _00 and _01 variants per medal, and Throwdown splits into
			// Loser and Winner with _00 to _02 each.
			get { return "盯著那些逐漸越小的區域，專注準確度並保持冷靜。"; }
		}

		public string WiffWaffSays_AccuracyZones_Gold
		{
			get { return "這些區域不斷被擊中－－你簡直稱霸這場比賽！"; }
		}

		public string WiffWaffSays_AccuracyZones_Silver
		{
			get { return "還有很多可以努力的地方，你今天很接近金牌了！"; }
		}

		public string WiffWaffSays_HalfTable_Bronze
		{
			get { return "在摺疊桌上遊戲並不容易。你快成功了，持續努力練習！"; }
		}

		public string WiffWaffSays_HalfTable_Gold
		{
			get { return "你完全戰勝了目標。成績優異，了不起！"; }
		}

		public string WiffWaffSays_HalfTable_Silver
		{
			get { return "一個穩紮穩打的結果。可惜不是金牌，別太失望！"; }
		}

		public string WiffWaffSays_League_Bronze_00
		{
			get { return "持續練習你的擊球，更快的速度、更多的旋轉變化可以讓你拔得頭籌。"; }
		}

		public string WiffWaffSays_League_Bronze_01
		{
			get { return "你今天雖然不是勝利者，但你已經證明了自己。再試一次吧！"; }
		}

		public string WiffWaffSays_League_Gold_00
		{
			get { return "其他人根本沒有機會。你太強了！"; }
		}

		public string WiffWaffSays_League_Gold_01
		{
			get { return "你完全掌控了比賽，秀出你金牌！"; }
		}

		public string WiffWaffSays_League_Silver_00
		{
			get { return "你差一點就能得到金牌…不過第二名已經很棒了。"; }
		}

		public string WiffWaffSays_League_Silver_01
		{
			get { return "我真不敢相信你只差一點點，只差一步就能獲得金牌！"; }
		}

		public string WiffWaffSays_LittleHouse_Bronze
		{
			get { return "該清理球拍上的灰塵了。多增加旋轉才能獲勝！"; }
		}

		public string WiffWaffSays_LittleHouse_Gold
		{
			get { return "能這樣發球簡直是天才！你的潛力無限，金牌得主！"; }
		}

		public string WiffWaffSays_LittleHouse_Silver
		{
			get { return "很顯然地，你知道該怎麼做。再多打進目標就能獲得金牌！"; }
		}

		public string WiffWaffSays_MostReturns_Bronze
		{
			get { return "成功是靠不斷練習累積來的…有志者，事竟成。多打些球吧！"; }
		}

		public string WiffWaffSays_MostReturns_Gold
		{
			get { return "哇，你真的很懂得打球。最高榮譽－－金牌！"; }
		}

		public string WiffWaffSays_MostReturns_Silver
		{
			get { return "你的努力大家都看見了。只要再多加練習就有機會獲得金牌。"; }
		}

		public string WiffWaffSays_Skittles_Bronze
		{
			get { return "你已經抓到竅門了，只是你的落球位置需要再提高準確度。"; }
		}

		public string WiffWaffSays_Skittles_Gold
		{
			get { return "太驚人了，你完全稱霸這個項目！那些球瓶潰不成軍！"; }
		}

		public string WiffWaffSays_Skittles_Silver
		{
			get { return "你擊倒球瓶的表現太令人印象深刻了。銀牌得主！"; }
		}

		public string WiffWaffSays_SpecialEvent_Bronze
		{
			get { return "這是今天一場很棒的比賽，不過你和最大獎擦身而過了，再去贏一場吧！"; }
		}

		public string WiffWaffSays_SpecialEvent_Gold
		{
			get { return "你是本日賽事中的最佳球員，展現出令人難以置信的球技！"; }
		}

		public string WiffWaffSays_SpecialEvent_Silver
		{
			get { return "真是令人刮目相看…一場頂級的錦標賽，而你獲得銀牌。幹得好！"; }
		}

		public string WiffWaffSays_Squares_Bronze
		{
			get { return "別讓縮小的目標區域混淆你，保持一致性將讓你有機會獲得金牌！"; }
		}

		public string WiffWaffSays_Squares_Gold
		{
			get { return "難道你不曾失誤嗎？這真是不可思議，值得一看再看！"; }
		}

		public string WiffWaffSays_Squares_Silver
		{
			get { return "看來今天金牌沒有站在你這一邊…再努力試一次！"; }
		}

		public string WiffWaffSays_Throwdown_Loser_00
		{
			// The three Loser and three Winner variants are independent literals with no
			// placeholders, so any of them can be shown without arguments.
			get { return "這次不走運，但我相信你已經抓到擊敗他的竅門了。"; }
		}

		public string WiffWaffSays_Throwdown_Loser_01
		{
			get { return "今天不是你的好日子，去拍掉你身上的霉運再回來吧。"; }
		}

		public string WiffWaffSays_Throwdown_Loser_02
		{
			get { return "你或許失去了獎勵，但你依然保有驕傲！"; }
		}

		public string WiffWaffSays_Throwdown_Winner_00
		{
			get { return "哇，了不起的結果、了不起的比賽！厲害！"; }
		}

		public string WiffWaffSays_Throwdown_Winner_01
		{
			get { return "漂亮的勝利…我為你感到驕傲！"; }
		}

		public string WiffWaffSays_Throwdown_Winner_02
		{
			get { return "他今天已經全力以赴了，但你完全居於主導地位！"; }
		}

		public string WiffWaffSays_Tournament_Bronze_00
		{
			get { return "只能說今天不是你的日子。我相信你下次一定能贏回來…"; }
		}

		public string WiffWaffSays_Tournament_Bronze_01
		{
			get { return "這是一場苦戰，不過只要有足夠的練習，你一定能贏…"; }
		}

		public string WiffWaffSays_Tournament_Gold_00
		{
			get { return "你苦過、你笑過，現在你完全摧毀了他們！幹得好！"; }
		}

		public string WiffWaffSays_Tournament_Gold_01
		{
			get { return "哇，現在他們知道誰是老大了！不可思議的結果！"; }
		}

		public string WiffWaffSays_Tournament_Silver_00
		{
			get { return "這是一場艱困的決賽，但結果依然很棒－－第 2 名！"; }
		}

		public string WiffWaffSays_Tournament_Silver_01
		{
			get { return "可惜你與金牌無緣，但銀牌也很亮眼！"; }
		}

		public string World_Champion
		{
			get { return "世界冠軍"; }
		}

		public string yes
		{
			// Pairs with the no key. Both return a single character and take no arguments.
			get { return "是"; }
		}
	}
}
