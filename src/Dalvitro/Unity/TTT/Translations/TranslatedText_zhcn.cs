/*
 * Supplies the Simplified Chinese text for the game's menus, dialogs, tickers, in-match
 * notifications, event names and trophy descriptions by implementing IText with one read-only
 * string property per message key. Every getter returns a fixed string literal, so the class has
 * no fields, no state and no required call order, and any instance gives the same answers as any
 * other. Much of the text carries composite-format placeholders such as {0}, {1} or {0:N0}, plus a
 * few doubled braces and CRLF line breaks, so what finally appears depends on whether and how
 * callers pass each string to string.Format. Property names are the keys shared with the
 * interface, so the text can change freely but the names cannot.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Translations {
	/// <summary>
	/// Implementing IText means the compiler requires a public string property here for every
	/// property the interface declares, with exactly the same name. Renaming or deleting one of
	/// these properties fails the build instead of failing at run time. Because each getter only
	/// returns a literal, reads allocate nothing, the same interned string instance comes back on
	/// every call, and instances can be read from several threads without coordination.
	/// </summary>
	public class TranslatedText_zhcn : IText
    {
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit. The
        /// name must still match the interface member character for character, so the underscore
        /// cannot simply be dropped.
        /// </summary>
        public string _1st_Place { get { return "第 1 名"; } }
        public string _continue { get { return "继续"; } }
        public string arcade { get { return "游乐中心"; } }
        /// <summary>
        /// The {0} argument is inserted between the opening quotation mark and a space that sits
        /// before the closing mark. For example, string.Format(text, "X") puts "X " inside the
        /// quotes. Code that prints this text without formatting shows the raw {0}.
        /// </summary>
        public string ArcadeLockedEventDetails_Body { get { return "在职业模式解锁“{0} ”。动起来！"; } }
        public string ArcadeLockedEventDetails_Locked { get { return "未解锁"; } }
        public string ArcadeQuitLegacyDialog_Body { get { return "如果你现在退出，你将会丢失本项目进度。"; } }
        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames { get { return "恭喜！你已解锁所有迷你游戏！"; } }
        /// <summary>
        /// The "R" here is a literal letter, not a placeholder, because it has no braces. Passing
        /// this text through string.Format with arguments still returns it unchanged, since Format
        /// ignores arguments that no placeholder refers to.
        /// </summary>
        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames { get { return "在职业模式中获得 R 以解锁所有迷你游戏。"; } }
        public string Arena_ArtsCentre { get { return "礼堂"; } }
        public string Arena_ChurchHall { get { return "教堂大厅"; } }
        public string Arena_DanceStudio { get { return "舞蹈室"; } }
        public string Arena_Garage { get { return "车库"; } }
        public string Arena_Nightclub { get { return "夜店"; } }
        public string Arena_Random { get { return "随机"; } }
        public string Arena_SportsComplex { get { return "体育馆"; } }
        public string Arena_TableTennisClub { get { return "乒乓球俱乐部"; } }
        public string Arena_VillageHall { get { return "小区中心"; } }
        public string armed_with { get { return "装备"; } }
        public string AudioSheet_Ambient { get { return "环境音"; } }
        public string AudioSheet_Ball { get { return "球声"; } }
        public string AudioSheet_Music { get { return "音乐"; } }
        public string AudioSheet_Ticker { get { return "让游戏声音依照你想要的方式播放。"; } }
        public string AudioSheet_Title { get { return "音效"; } }
        /// <summary>
        /// Nine bat descriptions, numbered 000 through 008 with no gaps. QuickTips_5 writes the
        /// number 9 into its own text, so adding or removing a bat here does not change that tip on
        /// its own.
        /// </summary>
        public string BatData_Description_000 { get { return "哇！你是从哪里挖到这支老古董？…你该换一支更好的！"; } }
        public string BatData_Description_001 { get { return "Rapid 5 是一款基本的三夹板球拍，具有低旋度胶皮，但比较好控制球的方向。"; } }
        public string BatData_Description_002 { get { return "Attack 60 是具有高旋度胶皮的三夹板球拍，可提升攻击性。"; } }
        public string BatData_Description_003 { get { return "具有凹槽的五夹板以及更优质的胶皮，让你打起来更上一层楼。"; } }
        public string BatData_Description_004 { get { return "这是一款五夹板高旋度球拍，能击出适中的速度并可控制得宜。"; } }
        public string BatData_Description_005 { get { return "快看那球的攻击力道！五夹板，这是所有攻击者的梦想，但得牺牲旋转度。"; } }
        public string BatData_Description_006 { get { return "专业的七夹板球拍，具有超级纹状胶皮可以击败你的对手。"; } }
        public string BatData_Description_007 { get { return "一支充满威力的七夹板球拍，而且名不虚传－－杀得对方措手不及！"; } }
        public string BatData_Description_008 { get { return "如获神力的球拍－－七夹板、最高速、高旋转、好控制。漂亮！"; } }
        public string BatSelector_ItemLocked { get { return "物品未解锁"; } }
        public string BatSelector_Spin { get { return "旋转："; } }
        public string BatSelector_Ticker { get { return "选择可用的球拍。"; } }
        public string BatSkinData_NoSkin { get { return "无外皮"; } }
        public string BatSkinSelector_BuyNow { get { return "立刻购买"; } }
        /// <summary>
        /// The \r\n splits the text into two lines, and the second line is a prompt to buy.
        /// BatSkinSelector_SkinLockedNoBuyOptionBody holds the same first line without the second,
        /// so a change to the first sentence must be made in both properties.
        /// </summary>
        public string BatSkinSelector_SkinLockedBody { get { return "在多人游戏获得 P 就有机会赢得。\r\n或立即取得！"; } }
        public string BatSkinSelector_SkinLockedNoBuyOptionBody { get { return "在多人游戏获得 P 就有机会赢得。"; } }
        public string BatSkinSelector_SkinLockedTitle { get { return "外皮未解锁"; } }
        /// <summary>
        /// The argument goes into the first line, before the comma, and \r\n starts the second
        /// line. Formatting with no argument throws FormatException, because Format needs at least
        /// one argument for {0}.
        /// </summary>
        public string BatSkinSelector_SkinPurchasedBody { get { return "明智的选择，{0}。\r\n这款外皮现在成为你收藏的一部分了。好好利用！"; } }
        /// <summary>
        /// The number and the letter P have no space between them. string.Format(text, 500) gives
        /// "只需要 500P 就可以在抽抽乐中获得外皮！". A custom format such as {0:N0} is not used here, so 1500 comes
        /// out as "1500P" with no grouping.
        /// </summary>
        public string BatSkinSelector_Ticker { get { return "只需要 {0}P 就可以在抽抽乐中获得外皮！"; } }
        public string BatSkinSelector_TickerInTab { get { return "在多人游戏中获得声望以赢得更多的外皮！"; } }
        /// <summary>
        /// string.Format(best_of_PH, 3) gives "3 局制". This is a short label form; the longer
        /// match-format labels near First_to_11_Best_of_3 carry their numbers as fixed text and
        /// take no argument.
        /// </summary>
        public string best_of_PH { get { return "{0} 局制"; } }
        public string Binder_Club { get { return "俱乐部"; } }
        public string Binder_International { get { return "国际"; } }
        public string Binder_National { get { return "国家"; } }
        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer { get { return "通过赢得职业生涯的成就以获得更多。"; } }
        public string BoostUnavailableDialogController_ItsAllGone { get { return "全都没了！"; } }
        /// <summary>
        /// Each CareerController ticker from here to ProgressYourClubCareerTicker puts {0} at or
        /// near the start of a sentence addressed to the player.
        /// </summary>
        public string CareerController_CareerIsCompleteTicker { get { return "干得好，{0}！你的职业生涯完成了！"; } }
        public string CareerController_ChampionshipsTicker { get { return "{0}，前进世界冠军赛！"; } }
        public string CareerController_InternationalSuperstarTicker { get { return "{0}，你是国际巨星！"; } }
        public string CareerController_NationalStarTicker { get { return "{0}，你是民族之光，继续奋战吧！"; } }
        public string CareerController_OpenTheClubBinderTicker { get { return "{0}，打开俱乐部文件开始吧。祝你好运！"; } }
        public string CareerController_ProgressYourClubCareerTicker { get { return "{0}，发展你的俱乐部生涯。动起来！"; } }
        /// <summary>
        /// This ticker has no placeholder, unlike the tickers around it. If a caller formats every
        /// ticker with the same single argument, this text comes back unchanged, and no exception
        /// is raised.
        /// </summary>
        public string CareerController_WinGoldInEventsTicker { get { return "太神了！现在你能在所有活动项目赢得金牌吗？"; } }
        public string CareerEventInGame_BigWinner { get { return "大赢家！"; } }
        public string CareerEventInGame_BronzeMedalist { get { return "铜牌得主"; } }
        public string CareerEventInGame_Defeated { get { return "落败"; } }
        public string CareerEventInGame_FinishHim { get { return "解决他！"; } }
        public string CareerEventInGame_GoldMedalist { get { return "金牌得主"; } }
        public string CareerEventInGame_HitSelectToSetAPersonalBest { get { return "点击选取准备创下个人最佳纪录！"; } }
        public string CareerEventInGame_OutOfMedals { get { return "没有奖牌"; } }
        public string CareerEventInGame_SilverMedalist { get { return "银牌得主"; } }
        /// <summary>
        /// N0 is the standard numeric format with grouping and zero decimals. A numeric 123456
        /// becomes "123,456" under the invariant culture, and the separator follows the current
        /// culture. If a string is passed instead of a number, the N0 is ignored and the string is
        /// inserted as is, because string does not implement IFormattable.
        /// </summary>
        public string CareerEventInGame_YourPersonalBestIs { get { return "你的个人最佳成绩是 {0:N0}。"; } }
        public string CareerEventRestartLegacyDialog_Body { get { return "如果你重新开始，你将会丢失本项目进度。"; } }
        public string CareerEventsSquares_MyBad { get { return "我的错！"; } }
        /// <summary>
        /// Only the \r\n separates the two two-character words, so a label that shows this text
        /// gets two short lines instead of one wide line. If the \r\n is removed, both words go on
        /// a single line.
        /// </summary>
        public string CareerEventsSquares_WinnerBonus { get { return "优胜\r\n奖励"; } }
        public string CareerLevelController_TapAnyEventToEnter { get { return "点击任意活动项目开始参加。祝你好运！"; } }
        public string CareerLevelController_YouDidIt { get { return "你办到了！你已解锁所有活动项目。干得好！"; } }
        /// <summary>
        /// The lowercase n0 is treated the same as N0, because .NET standard format letters are not
        /// case-sensitive. string.Format(text, 2500) gives "再 2,500R" under a comma-grouping
        /// culture, and the R follows the number directly.
        /// </summary>
        public string CareerLevelController_YoureSoClose { get { return "你快办到了！再 {0:n0}R 就能解锁下一个项目。"; } }
        /// <summary>
        /// The same n0 format and R suffix apply here as in CareerLevelController_YoureSoClose. The
        /// two texts differ only in their wording around the number.
        /// </summary>
        public string CareerLevelController_YourNextEventUnlocks { get { return "你还需要 {0:n0}R 才能解锁下一个项目。继续奋战吧！"; } }
        public string CareerProgress_AchievementBonus { get { return "成就奖励："; } }
        public string CareerProgress_BackToBackBonus { get { return "连击奖励："; } }
        public string CareerProgress_BallsHitBonus { get { return "命中奖励："; } }
        public string CareerProgress_CareerProgress { get { return "职业进展"; } }
        public string CareerProgress_EventFinish { get { return "项目排名："; } }
        public string CareerProgress_Faults { get { return "犯规"; } }
        public string CareerProgress_LongestRallyBonus { get { return "最长回合奖励："; } }
        public string CareerProgress_NoFaultBonus { get { return "零犯规奖励："; } }
        public string CareerProgress_Perfect { get { return "完美！"; } }
        public string CareerProgress_ReputationEarned { get { return "获得声望："; } }
        public string CareerProgress_ReturnsBonus { get { return "回球奖励："; } }
        public string CareerProgress_TotalReputation { get { return "总声望："; } }
        public string CareerQuitLegacyDialog_Body { get { return "如果你现在退出，你将会丢失本项目的进度，并且得不到任何声望。"; } }
        public string CareerTournamentRestartLegacyDialog_Body { get { return "你将会重新开始这场比赛，而不是整个赛事。"; } }
        public string Common_Back { get { return "返回"; } }
        public string Common_Cancel { get { return "取消"; } }
        public string Common_Demo { get { return "示范"; } }
        public string Common_Feedback { get { return "反馈"; } }
        /// <summary>
        /// The Common_ ordinal properties from First to Sixth return bare digits, and the matching
        /// *Place properties wrap the same digit in 第 … 名. int.Parse(Common_Fifth) gives 5, but the
        /// Place forms do not parse as numbers.
        /// </summary>
        public string Common_Fifth { get { return "5"; } }
        public string Common_FifthPlace { get { return "第 5 名"; } }
        public string Common_Finalist { get { return "决赛者"; } }
        public string Common_First { get { return "1"; } }
        /// <summary>
        /// The key is spelled "Forth" and the interface member must be spelled the same way. The
        /// text itself follows the same pattern as the other Place entries.
        /// </summary>
        public string Common_ForthPlace { get { return "第 4 名"; } }
        public string Common_Forum { get { return "论坛"; } }
        public string Common_Fourth { get { return "4"; } }
        public string Common_Loading { get { return "载入中…"; } }
        /// <summary>
        /// Left as the Latin "OK" rather than translated. It is an ordinary literal, with no
        /// placeholder or line break.
        /// </summary>
        public string Common_Ok { get { return "OK"; } }
        public string Common_QuarterFinalist { get { return "八强赛"; } }
        public string Common_Resume { get { return "继续游戏"; } }
        public string Common_Second { get { return "2"; } }
        public string Common_SecondPlace { get { return "第 2 名"; } }
        public string Common_Select { get { return "选取"; } }
        public string Common_SemiFinalist { get { return "四强赛"; } }
        public string Common_Sixth { get { return "6"; } }
        public string Common_SixthPlace { get { return "第 6 名"; } }
        public string Common_Third { get { return "3"; } }
        public string Common_ThirdPlace { get { return "第 3 名"; } }
        public string Common_Try { get { return "试试看"; } }
        public string Common_UpdateNow { get { return "立即更新"; } }
        public string Common_Waiting { get { return "等待"; } }
        /// <summary>
        /// Like skill_CN, speed_CN and stamina_CN, this label already ends in a full-width colon
        /// (U+FF1A). Code that joins a label with a value should add only the value, not a second
        /// colon.
        /// </summary>
        public string control_CN { get { return "控制："; } }
        public string ControlsSheet_GripBody { get { return "你想要的握拍方式。"; } }
        public string ControlsSheet_GripPenhold { get { return "直握拍"; } }
        public string ControlsSheet_GripTitle { get { return "握拍"; } }
        public string ControlsSheet_GripWestern { get { return "西方式"; } }
        public string ControlsSheet_OffsetBody { get { return "球拍放置你手指下方的位置。"; } }
        public string ControlsSheet_OffsetTitle { get { return "偏移"; } }
        public string ControlsSheet_OpacityBody { get { return "球拍的能见度。"; } }
        public string ControlsSheet_OpacityTitle { get { return "不透明度"; } }
        public string ControlsSheet_Ticker { get { return "调整球拍控制。"; } }
        public string ControlsSheet_Title { get { return "控制"; } }
        public string ControlsSheet_TouchAbsolute { get { return "绝对"; } }
        public string ControlsSheet_TouchBody { get { return "球拍如何遵循你的手指。"; } }
        public string ControlsSheet_TouchRelative { get { return "相对"; } }
        public string ControlsSheet_TouchTitle { get { return "触控"; } }
        /// <summary>
        /// Country keys are in alphabetical order of their English suffix. Two properties with the
        /// same name would not compile, and keeping the order makes a gap easy to spot. A few
        /// entries in this group, such as Country_Pirate and Country_TableTennis, are not nations,
        /// but they follow the same pattern.
        /// </summary>
        public string Country_Argentina { get { return "阿根廷"; } }
        public string Country_Australia { get { return "澳大利亚"; } }
        public string Country_Austria { get { return "奥地利"; } }
        public string Country_Azerbaijan { get { return "阿塞拜疆"; } }
        public string Country_Belarus { get { return "白俄罗斯"; } }
        public string Country_Belgium { get { return "比利时"; } }
        public string Country_Brazil { get { return "巴西"; } }
        public string Country_Bulgaria { get { return "保加利亚"; } }
        public string Country_Canada { get { return "加拿大"; } }
        public string Country_Chile { get { return "智利"; } }
        public string Country_China { get { return "中国"; } }
        public string Country_Colombia { get { return "哥伦比亚"; } }
        public string Country_CostaRica { get { return "哥斯达黎加"; } }
        public string Country_Croatia { get { return "克罗地亚"; } }
        public string Country_Cyprus { get { return "塞浦路斯"; } }
        public string Country_CzechRepublic { get { return "捷克"; } }
        public string Country_Denmark { get { return "丹麦"; } }
        public string Country_Ecuador { get { return "厄瓜多"; } }
        public string Country_Egypt { get { return "埃及"; } }
        /// <summary>
        /// England, Scotland, Wales and UnitedKingdom are separate keys with separate text. Editing
        /// one does not affect the others.
        /// </summary>
        public string Country_England { get { return "英国"; } }
        public string Country_Estonia { get { return "爱沙尼亚"; } }
        public string Country_Finland { get { return "芬兰"; } }
        public string Country_France { get { return "法国"; } }
        public string Country_Germany { get { return "德国"; } }
        public string Country_Greece { get { return "希腊"; } }
        public string Country_HongKong { get { return "香港"; } }
        public string Country_Hungary { get { return "匈牙利"; } }
        public string Country_Iceland { get { return "冰岛"; } }
        public string Country_India { get { return "印度"; } }
        public string Country_Indonesia { get { return "印度尼西亚"; } }
        public string Country_Ireland { get { return "爱尔兰"; } }
        public string Country_Israel { get { return "以色列"; } }
        public string Country_Italy { get { return "意大利"; } }
        public string Country_Japan { get { return "日本"; } }
        public string Country_Kazakhstan { get { return "哈萨克斯坦"; } }
        public string Country_Kuwait { get { return "科威特"; } }
        public string Country_Latvia { get { return "拉脱维亚"; } }
        public string Country_Lebanon { get { return "黎巴嫩"; } }
        public string Country_Lithuania { get { return "立陶宛"; } }
        public string Country_Luxembourg { get { return "卢森堡"; } }
        public string Country_Malaysia { get { return "马来西亚"; } }
        public string Country_Malta { get { return "马耳他"; } }
        public string Country_Mexico { get { return "墨西哥"; } }
        public string Country_Netherlands { get { return "荷兰"; } }
        public string Country_NewZealand { get { return "新西兰"; } }
        public string Country_Norway { get { return "挪威"; } }
        public string Country_Pakistan { get { return "巴基斯坦"; } }
        public string Country_Paraguay { get { return "巴拉圭"; } }
        public string Country_Peru { get { return "秘鲁"; } }
        public string Country_Philippines { get { return "菲律宾"; } }
        public string Country_Pirate { get { return "海盗"; } }
        public string Country_Poland { get { return "波兰"; } }
        public string Country_Portugal { get { return "葡萄牙"; } }
        public string Country_Qatar { get { return "卡塔尔"; } }
        public string Country_Romania { get { return "罗马尼亚"; } }
        public string Country_Russia { get { return "俄国"; } }
        public string Country_SaudiArabia { get { return "沙特阿拉伯"; } }
        public string Country_Scotland { get { return "苏格兰"; } }
        public string Country_Singapore { get { return "新加坡"; } }
        public string Country_Slovakia { get { return "斯洛伐克"; } }
        public string Country_Slovenia { get { return "斯洛文尼亚"; } }
        public string Country_SouthAfrica { get { return "南非"; } }
        public string Country_SouthKorea { get { return "韩国"; } }
        public string Country_Spain { get { return "西班牙"; } }
        public string Country_Sweden { get { return "瑞典"; } }
        public string Country_Switzerland { get { return "瑞士"; } }
        public string Country_TableTennis { get { return "乒乓球"; } }
        public string Country_Taiwan { get { return "台湾"; } }
        public string Country_Thailand { get { return "泰国"; } }
        public string Country_Turkey { get { return "土耳其"; } }
        public string Country_Ukraine { get { return "乌克兰"; } }
        public string Country_UnitedArabEmirates { get { return "阿拉伯联合酋长国"; } }
        public string Country_UnitedKingdom { get { return "联合王国"; } }
        public string Country_UnitedNationsOfMiletix { get { return "咕朵联合国"; } }
        public string Country_UnitedStates { get { return "美国"; } }
        public string Country_Uruguay { get { return "乌拉圭"; } }
        public string Country_Vietnam { get { return "越南"; } }
        public string Country_Wales { get { return "韦尔斯"; } }
        /// <summary>
        /// The digit 1 here is literal text, not a placeholder. Formatting this string with any
        /// argument returns it unchanged.
        /// </summary>
        public string Default_Name { get { return "玩家 1"; } }
        public string DisconnectConfirm_Body { get { return "你确定要脱机并返回主画面？"; } }
        public string DisconnectConfirm_Title { get { return "脱机？"; } }
        /// <summary>
        /// The P1 form speaks to the local player and takes no argument. The P2 form below names
        /// the other player through {0}, so only the P2 text needs formatting.
        /// </summary>
        public string DisqualificationSplash_P1Disqualification { get { return "你出局了！"; } }
        public string DisqualificationSplash_P2Disqualification { get { return "{0} 被取消资格了！"; } }
        /// <summary>
        /// This text uses four placeholders, {0} through {3}, so string.Format needs at least four
        /// arguments or it throws FormatException. The \r\n\r\n leaves a blank line after the
        /// greeting. The text ends with an ellipsis, so the message stops where the sender would
        /// continue writing.
        /// </summary>
        public string Email_Body { get { return "嗨，伙伴们\r\n\r\n我刚刚玩了 Table Tennis Touch 版本{0}，使用装置是 {1} ({2}) 软件版本 {3} ，以下是我的感想…"; } }
        /// <summary>
        /// The EventDescription_ suffixes skip numbers: 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22,
        /// 25. EventName_ runs from 00 to 26 with no gaps, so a description built from an event's
        /// number exists only for these twelve suffixes.
        /// </summary>
        public string EventDescription_00 { get { return "韦瓦负责发球，而你要尽可能把球打到指定区域。简单吧！"; } }
        /// <summary>
        /// The 90-second limit here, and in the next two descriptions, is fixed text rather than a
        /// placeholder. A change to the event's actual duration does not update these sentences.
        /// </summary>
        public string EventDescription_02 { get { return "在 90 秒内尽可能击倒球瓶，越多越好。"; } }
        public string EventDescription_04 { get { return "拉锯战！在 90 秒内尽可能成功回球，越多越好。"; } }
        public string EventDescription_07 { get { return "在 90 秒内尽其所能将发球打进房子里。"; } }
        public string EventDescription_09 { get { return "和卑鄙的对手展开攻防战。时间够吗？"; } }
        public string EventDescription_11 { get { return "小桌子上的拉锯战！你能守住那面金牌吗？"; } }
        public string EventDescription_13 { get { return "在折迭桌上控制击球目标，成为控球大师！"; } }
        public string EventDescription_16 { get { return "韦瓦已经升级了，现在你将面对更严峻的保龄球挑战。"; } }
        public string EventDescription_18 { get { return "目标越来越小，球速越来越快。"; } }
        public string EventDescription_20 { get { return "在小桌子上使出旋转球对抗对手！"; } }
        public string EventDescription_22 { get { return "半张桌子更难了－－圆圈不会一直出现！"; } }
        public string EventDescription_25 { get { return "加快速度发球进房子以争取更多的时间。"; } }
        public string EventDetails_ArenaTitle { get { return "场地："; } }
        public string EventDetails_Challenge { get { return "挑战："; } }
        public string EventDetails_Challenger { get { return "挑战者："; } }
        public string EventDetails_EventType { get { return "项目类别："; } }
        public string EventDetails_GameStyle { get { return "比赛形式："; } }
        public string EventDetails_MiniGame { get { return "迷你游戏"; } }
        public string EventDetails_SessionCoach { get { return "活动教练："; } }
        public string EventDetails_SessionDetails { get { return "活动详情："; } }
        public string EventDetails_SpecialGuest { get { return "特别嘉宾："; } }
        public string EventDetails_Throwdown { get { return "顶尖对决"; } }
        public string EventDetails_TopPrize { get { return "首奖："; } }
        public string EventDetails_Tournament { get { return "锦标赛"; } }
        public string EventDetails_Training { get { return "训练"; } }
        /// <summary>
        /// The EventName_ series runs from 00 to 26 with no gaps, 27 entries in all. Several names
        /// keep their Latin part and add a Chinese word after it. A "II" name reuses the base name
        /// of an earlier entry, for example EventName_18 after EventName_00.
        /// </summary>
        public string EventName_00 { get { return "命中区"; } }
        public string EventName_01 { get { return "Rubber Vision 开启"; } }
        public string EventName_02 { get { return "保龄球"; } }
        public string EventName_03 { get { return "Chaudhary 战帖"; } }
        public string EventName_04 { get { return "最多回球"; } }
        public string EventName_05 { get { return "Vasquez 优势"; } }
        public string EventName_06 { get { return "Completely Batty 联赛"; } }
        public string EventName_07 { get { return "小房子"; } }
        public string EventName_08 { get { return "俱乐部冠军"; } }
        public string EventName_09 { get { return "最多回球 II"; } }
        public string EventName_10 { get { return "Spin Doctors 卫星联赛"; } }
        public string EventName_11 { get { return "方寸之间"; } }
        public string EventName_12 { get { return "Halvorsen 藏身处"; } }
        public string EventName_13 { get { return "半桌"; } }
        public string EventName_14 { get { return "Bengtsson 冲突"; } }
        public string EventName_15 { get { return "Short Back And Sides 联赛"; } }
        public string EventName_16 { get { return "保龄球 II"; } }
        public string EventName_17 { get { return "国家评级"; } }
        public string EventName_18 { get { return "命中区 II"; } }
        public string EventName_19 { get { return "Slick Dangerous 邀请赛"; } }
        public string EventName_20 { get { return "方寸之间 II"; } }
        public string EventName_21 { get { return "Ferreira 挑战"; } }
        public string EventName_22 { get { return "半桌 II"; } }
        public string EventName_23 { get { return "Schulz 出征"; } }
        public string EventName_24 { get { return "High Hits Hyper 联赛"; } }
        public string EventName_25 { get { return "小房子 II"; } }
        public string EventName_26 { get { return "世界冠军赛"; } }
        /// <summary>
        /// Each *1Title property is the matching plain event name with " I" added, for example
        /// EventName_00 followed by " I". The plain name and the numbered title are separate
        /// literals, so renaming an event means editing both.
        /// </summary>
        public string EventName_AccuracyZones1Title { get { return "命中区 I"; } }
        public string EventName_HalfTable1Title { get { return "半桌 I"; } }
        public string EventName_LittleHouses1Title { get { return "小房子 I"; } }
        public string EventName_MostReturns1Title { get { return "最多回球 I"; } }
        public string EventName_Skittles1Title { get { return "保龄球 I"; } }
        public string EventName_Squares1Title { get { return "方寸之间 I"; } }
        /// <summary>
        /// This string has two placeholders with a \r\n between them, so {0} stays on the first
        /// line and {1} starts the second. string.Format(text, 11, "X") gives "参加 11 分制" on one
        /// line and "X 比赛" on the next.
        /// </summary>
        public string EventSheet_InAFirstToMatch { get { return "参加 {0} 分制\r\n{1} 比赛"; } }
        public string EventSheet_Next { get { return "下一个"; } }
        /// <summary>
        /// The gap before 祝你好运 is an ideographic space (U+3000), not an ASCII space, so it shows as
        /// one full-width gap. Replacing it with a normal space narrows the gap.
        /// </summary>
        public string EventSheet_P1VsP2GoodLuck { get { return "{0} vs {1}　祝你好运！"; } }
        public string EventSheet_Title { get { return "竞赛"; } }
        /// <summary>
        /// The guest and host footers both take the other side's or the player's name in {0}. The
        /// host text addresses {0} directly, and the guest text waits on {0}.
        /// </summary>
        public string EventTypeSelect_FooterGuest { get { return "等待 {0} 选择比赛形式"; } }
        public string EventTypeSelect_FooterHost { get { return "{0}，你是主场！现在由你选择比赛形式…"; } }
        public string fault_EM { get { return "犯规！"; } }
        public string final { get { return "决赛"; } }
        /// <summary>
        /// These five match-format labels carry their point targets and game counts as fixed text
        /// with no placeholders. Changing a match rule does not change these strings.
        /// </summary>
        public string First_to_11_Best_of_3 { get { return "11分制，三局两胜"; } }
        public string First_to_11_Best_of_5 { get { return "11分制，五局三胜"; } }
        public string First_to_11_Single_Set { get { return "11分制，直落盘"; } }
        public string First_to_5_Best_of_3 { get { return "5分制，三局两胜"; } }
        public string First_to_5_Single_Set { get { return "5分制，直落盘"; } }
        public string ForfeitConfirm_Body { get { return "如果你现在退出，你将无法获得运动家精神声望奖励。"; } }
        public string ForfeitConfirm_Title { get { return "弃权？"; } }
        public string ForfeitSplash_Text { get { return "{0} 弃权了！"; } }
        public string Game_Service_Play { get { return "玩游戏"; } }
        public string GameResults_BestOfFive { get { return "（五局三胜）"; } }
        public string GameResults_BestOfOne { get { return "（一局决胜）"; } }
        public string GameResults_BestOfThree { get { return "（三局两胜）"; } }
        /// <summary>
        /// string.Format(text, "X") gives "比赛 X！", with the argument placed between the word and
        /// the full-width exclamation mark.
        /// </summary>
        public string GameResults_Title { get { return "比赛 {0}！"; } }
        public string GameService_AreYouSignedInToGameCenter { get { return "你要登入 Game Center 吗？"; } }
        public string GameService_SignIn { get { return "登入"; } }
        public string GameService_UpgradeRequired { get { return "需要更新"; } }
        /// <summary>
        /// The \r\n breaks put the platform name on its own line and leave a blank line before the
        /// question. Code that trims or collapses whitespace would merge these lines.
        /// </summary>
        public string GameService_YouNeedToUpgradeYourGooglePlay { get { return "你需要更新你的\r\nGoogle Play 应用程序。\r\n\r\n你想立即更新吗？"; } }
        public string GameService_YoureNotSignedIn { get { return "你尚未登入 Game Center。请先登入再回来游戏！"; } }
        public string GameServiceMenuView_Achievements { get { return "成就"; } }
        public string GameServiceMenuView_Goodbye { get { return "再会！"; } }
        public string GameServiceMenuView_Leaderboards { get { return "排行榜"; } }
        public string GameServiceMenuView_WelcomePlayer { get { return "欢迎，{0}"; } }
        public string get_ready_EM { get { return "预备！"; } }
        public string GlassTable_ExtraTime { get { return "额外时间"; } }
        public string Group_Based_Knockout { get { return "分组淘汰赛"; } }
        public string group_stage { get { return "分组赛阶段"; } }
        public string GroupBasedKnockoutEvent_ChampionshipPoint { get { return "冠军赛积分"; } }
        /// <summary>
        /// The digits in these three group-stage exit labels are literal, not placeholders. They
        /// state a position out of a group of four, and formatting leaves them unchanged.
        /// </summary>
        public string GroupBasedKnockoutEvent_GroupStageExit2Of4 { get { return "分组赛出局（4居2）"; } }
        public string GroupBasedKnockoutEvent_GroupStageExit3Of4 { get { return "分组赛出局（4居3）"; } }
        public string GroupBasedKnockoutEvent_GroupStageExit4Of4 { get { return "分组赛出局（4居4）"; } }
        public string High_Score { get { return "高分"; } }
        public string HowToPlay_AccuracyZones1Description2 { get { return "变换你的击球方向以命中所有区域。"; } }
        public string HowToPlay_AccuracyZones2Description2 { get { return "持之以恒是成功的关键！"; } }
        public string HowToPlay_HalfTable1Description2 { get { return "专注于连击数以获得高分。"; } }
        public string HowToPlay_HalfTable2Description2 { get { return "没错，这很难！坚持成功连击，而不只是那些高分的目标。"; } }
        public string HowToPlay_HowToPlay { get { return "如何玩"; } }
        public string HowToPlay_LittleHouses1Description2 { get { return "你需要让球旋转进去，记得学过的进阶发球技巧！"; } }
        public string HowToPlay_LittleHouses2Description2 { get { return "时间就是金钱，所以你一定要快！"; } }
        public string HowToPlay_MostReturns1Description2 { get { return "耐力和专注力是此处的关键。"; } }
        public string HowToPlay_MostReturns2Description2 { get { return "让球越过对手可以赢得时间奖励。但不会太多！"; } }
        public string HowToPlay_Skittles1Description2 { get { return "从球这端画一直线到球瓶。"; } }
        public string HowToPlay_Skittles2Description2 { get { return "又长又快的打击可以带给球更多威力。"; } }
        public string HowToPlay_Squares1Description2 { get { return "放松、深呼吸，然后集中注意力。"; } }
        public string HowToPlay_Squares2Description2 { get { return "这看起来似乎不可能。别慌，逐步成功回击！"; } }
        public string InGameNotifications_Ace01 { get { return "爱司！"; } }
        /// <summary>
        /// BadServe01 is the only BadServe variant with a placeholder. If a caller picks one
        /// variant and always formats it with the player name, BadServe02 through 04 ignore the
        /// argument without error. If a caller does not format it, the literal {0} shows.
        /// </summary>
        public string InGameNotifications_BadServe01 { get { return "{0}，专注！"; } }
        public string InGameNotifications_BadServe02 { get { return "一个诡异的发球"; } }
        public string InGameNotifications_BadServe03 { get { return "保持专注"; } }
        public string InGameNotifications_BadServe04 { get { return "这不是你平常的发球法"; } }
        public string InGameNotifications_CpuAttackedBasicServe01 { get { return "你需要更有威力的发球！"; } }
        public string InGameNotifications_CpuAttackedBasicServe02 { get { return "回想你的进阶发球技巧！"; } }
        /// <summary>
        /// The Fantastic variants run 01 to 07 and the Good variants 01 to 14, each series without
        /// gaps. Adding a variant means continuing its two-digit number.
        /// </summary>
        public string InGameNotifications_Fantastic01 { get { return "厉害！"; } }
        public string InGameNotifications_Fantastic02 { get { return "杰出！"; } }
        public string InGameNotifications_Fantastic03 { get { return "一流！"; } }
        public string InGameNotifications_Fantastic04 { get { return "无可挑剔！"; } }
        public string InGameNotifications_Fantastic05 { get { return "太完美了！"; } }
        public string InGameNotifications_Fantastic06 { get { return "优秀！"; } }
        public string InGameNotifications_Fantastic07 { get { return "世界级！"; } }
        public string InGameNotifications_Good01 { get { return "值得期待！"; } }
        public string InGameNotifications_Good02 { get { return "乒乓达人！"; } }
        public string InGameNotifications_Good03 { get { return "牛仔！"; } }
        public string InGameNotifications_Good04 { get { return "值回票价！"; } }
        /// <summary>
        /// Good05 is the only Good variant with {0}; string.Format(text, "X") gives "经典 X！". Its
        /// thirteen siblings take no argument.
        /// </summary>
        public string InGameNotifications_Good05 { get { return "经典 {0}！"; } }
        public string InGameNotifications_Good06 { get { return "吃我一球！"; } }
        public string InGameNotifications_Good07 { get { return "令人印象深刻！"; } }
        public string InGameNotifications_Good08 { get { return "可爱的小咚咚！"; } }
        public string InGameNotifications_Good09 { get { return "亲我一下！"; } }
        public string InGameNotifications_Good10 { get { return "攻击好手！"; } }
        public string InGameNotifications_Good11 { get { return "做得好！"; } }
        public string InGameNotifications_Good12 { get { return "打击手！"; } }
        public string InGameNotifications_Good13 { get { return "惊人的打法！"; } }
        public string InGameNotifications_Good14 { get { return "棒极了！"; } }
        /// <summary>
        /// The Great variants run 01 to 03. Other families follow the same two-digit pattern with
        /// their own counts: LostLongRally 01 to 05, LostOnEdge and LostOnNet 01 to 03 each,
        /// SmashGreat and Stamina 01 to 03 each.
        /// </summary>
        public string InGameNotifications_Great01 { get { return "经典表现！"; } }
        public string InGameNotifications_Great02 { get { return "流畅的打法！"; } }
        public string InGameNotifications_Great03 { get { return "神之手！"; } }
        public string InGameNotifications_Long01 { get { return "很长！"; } }
        public string InGameNotifications_LostLongRally01 { get { return "终究！"; } }
        public string InGameNotifications_LostLongRally02 { get { return "辛苦了！"; } }
        public string InGameNotifications_LostLongRally03 { get { return "这个人的气场很强大"; } }
        public string InGameNotifications_LostLongRally04 { get { return "难以突破！"; } }
        public string InGameNotifications_LostLongRally05 { get { return "运气不好！"; } }
        public string InGameNotifications_LostOnEdge01 { get { return "幸运的角落"; } }
        public string InGameNotifications_LostOnEdge02 { get { return "打进来！"; } }
        public string InGameNotifications_LostOnEdge03 { get { return "就在边上！"; } }
        public string InGameNotifications_LostOnNet01 { get { return "留意网子！"; } }
        public string InGameNotifications_LostOnNet02 { get { return "触网球！"; } }
        public string InGameNotifications_LostOnNet03 { get { return "触网！"; } }
        public string InGameNotifications_LostPoint01 { get { return "倒霉！"; } }
        public string InGameNotifications_MissedServe01 { get { return "噢！"; } }
        public string InGameNotifications_MissedServe02 { get { return "哦不！"; } }
        public string InGameNotifications_Placement01 { get { return "落得漂亮！"; } }
        public string InGameNotifications_SideSpin01 { get { return "漂亮的侧旋！"; } }
        public string InGameNotifications_SideSpin02 { get { return "好腕力！"; } }
        public string InGameNotifications_SmashGood01 { get { return "可怕的威力！"; } }
        public string InGameNotifications_SmashGood02 { get { return "好极了！"; } }
        public string InGameNotifications_SmashGreat01 { get { return "天哪！"; } }
        public string InGameNotifications_SmashGreat02 { get { return "原动力！"; } }
        public string InGameNotifications_SmashGreat03 { get { return "赢家只有一个！"; } }
        public string InGameNotifications_Stamina01 { get { return "精彩回合！"; } }
        public string InGameNotifications_Stamina02 { get { return "难以置信的毅力！"; } }
        public string InGameNotifications_Stamina03 { get { return "马拉松战！"; } }
        /// <summary>
        /// The two Volley messages are a short and a long form of the same reminder. QuickTips_6
        /// states the same rule in a full sentence.
        /// </summary>
        public string InGameNotifications_Volley01 { get { return "让球反弹！"; } }
        public string InGameNotifications_Volley02 { get { return "先让球反弹再打！"; } }
        public string King_Pong { get { return "乒乓王"; } }
        public string Knockout { get { return "淘汰赛"; } }
        /// <summary>
        /// The round numbers in these exit labels are literal text. round_1 and round_2 further
        /// down hold the same labels without the exit wording.
        /// </summary>
        public string KnockoutEvent_FirstRoundExit { get { return "第 1 轮出局"; } }
        public string KnockoutEvent_SecondRoundExit { get { return "第 2 轮出局"; } }
        public string KnockoutEvent_TournamentPoint { get { return "锦标赛积分"; } }
        /// <summary>
        /// The Quarters text differs between the horizontal and vertical keys: the horizontal one
        /// ends with a full-width full stop and the vertical one does not. Each takes a single {0}.
        /// </summary>
        public string KnockoutHorizontal_Quarters { get { return "{0} 八强赛。"; } }
        public string KnockoutHorizontal_Round2 { get { return "{0} 第2轮"; } }
        public string KnockoutHorizontal_Start { get { return "欢迎参加 {0}。祝你好运！"; } }
        public string KnockoutVertical_Quarters { get { return "{0} 八强赛"; } }
        /// <summary>
        /// The only argument is {0}, and the text goes on to say the event opens with a group
        /// stage. That is fixed wording, not derived from the event.
        /// </summary>
        public string KnockoutVertical_Start { get { return "{0} 将以分组赛开始。祝你好运！"; } }
        public string League { get { return "联赛"; } }
        /// <summary>
        /// The league-table column headers are single lowercase Latin letters rather than Chinese
        /// words, so they keep the same width as in a Latin-script table: p, a, f, l and w.
        /// </summary>
        public string LeagueTable_GamesPlayed { get { return "p"; } }
        public string LeagueTable_GoalsConceded { get { return "a"; } }
        public string LeagueTable_GoalsScored { get { return "f"; } }
        /// <summary>
        /// There is no space between {0} and 名, so string.Format(text, 2) gives "你完成分组赛位居第 2名。".
        /// </summary>
        public string LeagueTable_GroupStageSummaryTicker { get { return "你完成分组赛位居第 {0}名。"; } }
        /// <summary>
        /// {1} comes before {0} in the text, and arguments are matched by index, not by position in
        /// the sentence. string.Format(text, 2, "X") gives "X 分组赛中 3 场比赛的第 2 场。". The total of 3
        /// matches is fixed text.
        /// </summary>
        public string LeagueTable_GroupStageTicker { get { return "{1} 分组赛中 3 场比赛的第 {0} 场。"; } }
        public string LeagueTable_KnockoutsTicker { get { return "前往淘汰赛！"; } }
        public string LeagueTable_LeagueStandings { get { return "联赛积分榜"; } }
        public string LeagueTable_Losses { get { return "l"; } }
        public string LeagueTable_MatchesCompleted { get { return "比赛完成"; } }
        /// <summary>
        /// This text takes three arguments, {0}, {1} and {2}, so string.Format needs at least three
        /// or it throws FormatException. {2} fills the total-entrants figure inside full-width
        /// parentheses.
        /// </summary>
        public string LeagueTable_MatchesFinished { get { return "{0} 位居第 {1}（总参赛者 {2}）"; } }
        public string LeagueTable_Pts { get { return "积分"; } }
        public string LeagueTable_StandingsSummaryCongratulationsTicker { get { return "恭喜！"; } }
        /// <summary>
        /// {1} comes before {0} here as well, so argument order and text order differ.
        /// string.Format(text, 1, "X") gives "你在 X 位居第 1。".
        /// </summary>
        public string LeagueTable_StandingsSummaryTicker { get { return "你在 {1} 位居第 {0}。"; } }
        /// <summary>
        /// The same reversed order applies as in GroupStageTicker, and the total of 5 matches is
        /// fixed text. string.Format(text, 4, "X") gives "X 5 场比赛中的第 4 场。".
        /// </summary>
        public string LeagueTable_StandingsTicker { get { return "{1} 5 场比赛中的第 {0} 场。"; } }
        public string LeagueTable_StandingsTickerLastMatch { get { return "这是在 {0} 的最后一场比赛。祝你好运！"; } }
        /// <summary>
        /// The three lines come out as {0}, "vs." and {1}, separated by CRLF, so the two names are
        /// stacked with the vs. line between them.
        /// </summary>
        public string LeagueTable_VS { get { return "{0}\r\nvs.\r\n{1}"; } }
        public string LeagueTable_Wins { get { return "w"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_But { get { return "但"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_YouLost { get { return "你输了！"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague { get { return "你赢得联赛！"; } }
        public string Lessons_AdvancedServe { get { return "进阶发球"; } }
        public string Lessons_Serve { get { return "发球"; } }
        public string Lessons_Spin { get { return "旋转"; } }
        public string Lessons_Title { get { return "教程"; } }
        public string Level_Unlocked { get { return "关卡解锁"; } }
        /// <summary>
        /// This body starts with an ellipsis and its title, the next property, ends with one, so
        /// the body reads as a continuation of the title. The \r\n\r\n sets the hint apart in a
        /// separate paragraph.
        /// </summary>
        public string LittleHouseLegacyDialog_Body { get { return "…即使是计算机！\r\n\r\n你需要使用你的进阶发球技巧来击出这一球。快回想起之前的训练（双击发球）。"; } }
        public string LittleHouseLegacyDialog_Title { get { return "这简直不可能…"; } }
        public string Lobby_AcceptRequestBody { get { return "你和 {0} 对战吗？"; } }
        public string Lobby_AcceptRequestTitle { get { return "接受邀请？"; } }
        public string Lobby_ConnectingP2Body { get { return "我们刚为你连上了。"; } }
        public string Lobby_ConnectingP2Title { get { return "现在为你联机…"; } }
        public string Lobby_ConnectionFailBody { get { return "我们现在无法为你联机，请检查所有设置并再试一次！"; } }
        public string Lobby_ConnectionFailTitle { get { return "联机失败！"; } }
        public string Lobby_Discovering { get { return "在你的本地网域寻找对手。"; } }
        public string Lobby_FailedHandshakingBody { get { return "你的对手不喜欢搭理人。抱歉。"; } }
        public string Lobby_FailedHandshakingTitle { get { return "握手失败"; } }
        /// <summary>
        /// In a composite format string, {{ and }} are escapes for a single brace. If this text
        /// goes through string.Format, the output contains one pair of braces around the word and
        /// no argument is needed. If it is displayed without formatting, the doubled braces show as
        /// written.
        /// </summary>
        public string Lobby_GameCenterFailBody { get { return "{{服务器}}发生一点问题。请稍后再试一次。"; } }
        public string Lobby_GameCenterFailTitle { get { return "{{服务器}}发生错误！"; } }
        public string Lobby_Inbox { get { return "收件箱"; } }
        public string Lobby_InviteExpiredBody { get { return "这个邀请失效了。抱歉。"; } }
        public string Lobby_InviteExpiredTitle { get { return "邀请已过期"; } }
        public string Lobby_NetworkErrorBody { get { return "检查你的网络联机，然后再试一次。"; } }
        public string Lobby_NetworkErrorTitle { get { return "网络失败！"; } }
        public string Lobby_NoInternetBody { get { return "请检查你的装置是否已连上网络，并确认未开启飞航模式。"; } }
        public string Lobby_NoWifiBody { get { return "请检查你的装置已联机本地WiFi，且不是在飞航模式中。"; } }
        public string Lobby_P1NeedsToUpgradeBody { get { return "你需要更新最新版的 Table Tennis Touch，就像 {0}！"; } }
        public string Lobby_P1NeedsToUpgradeButton { get { return "免费更新"; } }
        public string Lobby_P1NeedsToUpgradeTitle { get { return "需要更新"; } }
        /// <summary>
        /// The \r\n falls in the middle of the sentence, after 一样, so the line break is part of the
        /// text's layout. {0} is the first thing on the first line.
        /// </summary>
        public string Lobby_P2NeedsToUpgradeBody { get { return "{0} 需要更新至和你一样\r\n版本的 Table Tennis Touch。"; } }
        public string Lobby_P2NeedsToUpgradeTitle { get { return "你的朋友太落伍了"; } }
        public string Lobby_PlayAFriend { get { return "与朋友对打"; } }
        public string Lobby_Presenting { get { return "你连上了！开始玩吧！"; } }
        public string Lobby_QuickGame { get { return "快速游戏"; } }
        public string Lobby_RequestDeclinedBody { get { return "尴尬。"; } }
        public string Lobby_RequestDeclinedTitle { get { return "你的朋友说：不"; } }
        public string Lobby_RequestSentBody { get { return "等待 {0} 接受。"; } }
        public string Lobby_RequestSentTitle { get { return "邀请已传送"; } }
        public string Lobby_SearchingTicker { get { return "大厅现在空无一人，但我们会持续广播…"; } }
        public string Lobby_SearchTheLobby { get { return "搜寻大厅"; } }
        public string Lobby_SelectOption { get { return "选择选项："; } }
        public string Lobby_SendInvite { get { return "传送邀请"; } }
        public string Lobby_StatusAcceptingInvitation { get { return "接受中…"; } }
        public string Lobby_StatusRoomConnected { get { return "联机中…"; } }
        public string Lobby_StatusSendingInvitation { get { return "等待中…"; } }
        public string Lobby_TimedOutBody { get { return "{0} 没有回应。"; } }
        public string Lobby_TimedOutHandshakingBody { get { return "你的对手没有及时回复。抱歉。"; } }
        public string Lobby_TimedOutHandshakingTitle { get { return "联机超时"; } }
        public string Lobby_TimedOutTitle { get { return "无回应"; } }
        public string Lobby_TypeTicker { get { return "为避免大厅等候时间，不妨邀请朋友来玩吧！"; } }
        /// <summary>
        /// The LocalOnly variant below is exactly the first paragraph of this body, before the
        /// \r\n\r\n. Editing the shared sentence in one property leaves the other unchanged.
        /// </summary>
        public string LostConnection_Body { get { return "对于讲求速度的游戏来说，你和对手之间的联机太微弱了。\r\n\r\n对手的网络讯号可能不好，或是距离真的太遥远。"; } }
        public string LostConnection_Body_LocalOnly { get { return "对于讲求速度的游戏来说，你和对手之间的联机太微弱了。"; } }
        public string LostConnection_Title { get { return "联机不稳"; } }
        /// <summary>
        /// This is the same doubled-brace escape as in Lobby_GameCenterFailBody. It yields single
        /// braces only when the text goes through string.Format.
        /// </summary>
        public string LostConnectionGameCenter_Body { get { return "{{服务器}}已结束你的联机。糟糕。"; } }
        /// <summary>
        /// This text is the same as the text of the arcade property. The two are separate keys, so
        /// they can diverge if one is edited. MainMenu_QuickGame and Lobby_QuickGame are also the
        /// same text as each other.
        /// </summary>
        public string MainMenu_Arcade { get { return "游乐中心"; } }
        public string MainMenu_Audio { get { return "音效"; } }
        public string MainMenu_Career { get { return "职业模式"; } }
        public string MainMenu_Controls { get { return "控制"; } }
        public string MainMenu_Language { get { return "语言"; } }
        public string MainMenu_Multiplayer { get { return "多人游戏"; } }
        public string MainMenu_Options { get { return "设定"; } }
        public string MainMenu_QuickGame { get { return "快速游戏"; } }
        public string MainMenu_Tutorial { get { return "教程"; } }
        public string MainMenuView_AreYouSureYouWantToLeaveTTT { get { return "你确定要离开 Table Tennis Touch？"; } }
        public string MainMenuView_LetsHitSomeBalls { get { return "嗨，{0}，一起来打球吧！"; } }
        public string match_point { get { return "赛末点"; } }
        public string match_results { get { return "比赛结果"; } }
        /// <summary>
        /// Two placeholders: string.Format(text, 11, "X") gives "11 分制，X". This string does not
        /// hold the second part of the match format itself.
        /// </summary>
        public string MatchIntroduction_FirstTo { get { return "{0} 分制，{1}"; } }
        public string MatchMakingCard_Select { get { return "选择邀请："; } }
        public string MatchResults_GameResults { get { return "比赛结果"; } }
        public string MatchResults_MatchStatistics { get { return "比赛统计"; } }
        /// <summary>
        /// Three labels are separated by CRLF with nothing after each colon. Each colon is a
        /// full-width character. PointsForWinning below has the same three-line layout.
        /// </summary>
        public string MatchResults_PointsAgainst { get { return "失分：\r\n非受迫性失误：\r\n发球犯规："; } }
        public string MatchResults_PointsForWinning { get { return "得分：\r\n绝杀：\r\n爱司："; } }
        public string MatchStatus_Go { get { return "开始"; } }
        public string MatchStatus_LetSubtitle { get { return "重新发球"; } }
        public string MatchStatus_LetTitle { get { return "触网进球"; } }
        public string MatchStatus_SuddenDeathSubtitle { get { return "关键一分！"; } }
        public string MatchStatus_SuddenDeathTitle { get { return "骤死赛"; } }
        /// <summary>
        /// The "2" is fixed text, not a placeholder, so this subtitle does not change with the
        /// scoring rules.
        /// </summary>
        public string MatchStatus_TieBreakSubtitle { get { return "连得 2 分以取胜！"; } }
        public string MatchStatus_TieBreakTitle { get { return "平局决胜"; } }
        public string MatchStatus_YouReceiveTitle { get { return "你接发球"; } }
        public string MatchStatus_YourServeTitle { get { return "你发球"; } }
        public string Max_Multiplier { get { return "最大乘数"; } }
        public string MiniGameSelect_GlassTableTitle { get { return "玻璃桌"; } }
        public string MiniGameSelect_SessionDetails { get { return "这是兼具命中率和高分的比赛。用连续击球加乘吧！"; } }
        public string MiniGameSelect_TickerGuest { get { return "等待 {0} 按下开始"; } }
        public string MiniGameSelect_TickerHost { get { return "按下开始进入比赛"; } }
        public string minis { get { return "迷你"; } }
        /// <summary>
        /// This is the doubled-brace escape again, here in the middle of a sentence. Only
        /// string.Format reduces it to single braces.
        /// </summary>
        public string ModeSelect_Footer { get { return "选择用你的本地WiFi游戏或联机{{服务器}}。"; } }
        public string ModeSelect_Local { get { return "本地"; } }
        public string ModeSelect_Online { get { return "联机"; } }
        /// <summary>
        /// string.Format(MostReturns_Bonus, 5) gives "奖励 5 秒", and the Penalty text builds the same
        /// way. Neither adds a sign, so a negative value would show its own minus sign.
        /// </summary>
        public string MostReturns_Bonus { get { return "奖励 {0} 秒"; } }
        public string MostReturns_Penalty { get { return "罚扣 {0} 秒"; } }
        /// <summary>
        /// The \r\n splits the label into two short lines, in the same way as
        /// CareerEventsSquares_WinnerBonus.
        /// </summary>
        public string MultiplayerMatchResults_Aborted { get { return "比赛\r\n中止"; } }
        public string MultiplayerMatchResults_Disqualification { get { return "取消资格"; } }
        public string MultiplayerMatchResults_Forfeit { get { return "弃权"; } }
        public string MultiplayerMatchResults_GoodSport { get { return "运动家精神"; } }
        public string MultiplayerMatchResults_LevelBonus { get { return "关卡奖励"; } }
        public string MultiplayerMatchResults_LuckyDip { get { return "抽抽乐"; } }
        /// <summary>
        /// A Latin word with a full-width exclamation mark; it is a plain literal with no
        /// placeholder.
        /// </summary>
        public string MultiplayerMatchResults_New { get { return "NEW！"; } }
        public string MultiplayerMatchResults_Rematch { get { return "重赛"; } }
        public string MultiplayerMatchResults_Total { get { return "总计"; } }
        public string MultiplayerMatchResults_Winner { get { return "优胜者"; } }
        public string MultiplayerMatchResults_WonByDefault { get { return "不战而胜"; } }
        public string MultiplayerMatchResultsSplash_Lose { get { return "你输了！"; } }
        public string New_Event_Unlocked { get { return "新项目已解锁"; } }
        public string New_Skin { get { return "新外皮"; } }
        public string New_Weapon { get { return "新武器"; } }
        public string no { get { return "否"; } }
        public string No_network_found { get { return "无网络讯号"; } }
        public string OpponentQuit_Body { get { return "你的朋友离开了。难道你说了什么吗？"; } }
        public string OpponentQuit_Title { get { return "{0} 退出了！"; } }
        public string OptionsController_ChangeTheGameLanguage { get { return "变更游戏语言。"; } }
        public string OptionsController_Restore { get { return "恢复购买"; } }
        public string OptionsController_TailorTheGameToSuitYou { get { return "量身订做你的专属游戏！"; } }
        public string OptionsCredits_Strap { get { return "路过拜访，说声嗨！"; } }
        public string OptionsCredits_Title { get { return "制作团队"; } }
        /// <summary>
        /// string.Format(text, "X") gives "版本 X". The argument is inserted as given, with no
        /// numeric formatting.
        /// </summary>
        public string OptionsCredits_Version { get { return "版本 {0}"; } }
        public string OptionsLanguage_Apply { get { return "应用"; } }
        public string OptionsLanguage_LanguageDialogueBody { get { return "Table Tennis Touch 将以选定的语言重新启动。"; } }
        public string OptionsLanguage_LanguageDialogueTitle { get { return "变更语言？"; } }
        public string OptionsLanguage_Title { get { return "语言"; } }
        public string OverlayMessages_ChangeEnds { get { return "交换方位"; } }
        public string OverlayMessages_GamePoint { get { return "局点"; } }
        public string OverlayMessages_ReplayPoint { get { return "重赛一分"; } }
        public string OverlayMessages_WaitingForPlayerToServe { get { return "等待 {0} 发球"; } }
        public string OverlayMessages_YouLose { get { return "你输了！"; } }
        public string OverlayMessages_YouNeedToServe { get { return "该你发球！"; } }
        public string OverlayMessages_YouWin { get { return "你赢了！"; } }
        public string PH_wins_EM { get { return "{0} 赢了！"; } }
        public string play { get { return "开始"; } }
        /// <summary>
        /// The level-body texts repeat other keys word for word: AllGold matches King_Pong, Club,
        /// International and National match the Binder_ entries, and WorldChamp matches
        /// World_Champion. Each is a separate literal, so each must be edited separately.
        /// </summary>
        public string PlayerCards_AllGoldLevelBody { get { return "乒乓王"; } }
        public string PlayerCards_ClubLevelBody { get { return "俱乐部"; } }
        public string PlayerCards_InternationalLevelBody { get { return "国际"; } }
        public string PlayerCards_LevelTitle { get { return "关卡："; } }
        public string PlayerCards_NationalLevelBody { get { return "国家"; } }
        public string PlayerCards_RatingTitle { get { return "评级："; } }
        public string PlayerCards_WorldChampLevelBody { get { return "世界冠军"; } }
        public string PointOfSale_BlockWhilstConnectingToStoreBody { get { return "（请确保网络正常联机）"; } }
        /// <summary>
        /// The PointOfSale titles and TransactionFailedBody take the store's name in {0}.
        /// NoTransactionsToRestoreBody has no placeholder and names its services as fixed text.
        /// </summary>
        public string PointOfSale_BlockWhilstConnectingToStoreTitle { get { return "联机到 {0}…"; } }
        public string PointOfSale_NoTransactionsToRestoreBody { get { return "iTunes 回应此 Apple ID 没有购买纪录。"; } }
        public string PointOfSale_NoTransactionsToRestoreTitle { get { return "无法恢复购买"; } }
        public string PointOfSale_StoreUnavailableBody { get { return "无法联机至商店。请检查你的网络联机再试一次。"; } }
        public string PointOfSale_StoreUnavailableTitle { get { return "{0} 不可用"; } }
        public string PointOfSale_TransactionFailedBody { get { return "{0} 无法处理你的订单，请稍后再试。"; } }
        public string PointOfSale_TransactionFailedTitle { get { return "{0} 拒绝"; } }
        public string PointOfSale_TransactionsRestoredBody { get { return "你之前购买的物品已经恢复昔日荣耀。"; } }
        public string PointOfSale_TransactionsRestoredTitle { get { return "购买已恢复！"; } }
        public string PrestigeExplained_Body { get { return "在多人游戏中赢得声望。获得足够的 P 就有机会从抽抽乐抽到外皮！"; } }
        public string PrestigeExplained_FooterText { get { return "下回抽抽乐："; } }
        public string PrestigeExplained_Title { get { return "多人游戏声望"; } }
        public string quarter_final { get { return "八强赛"; } }
        public string quick_tips { get { return "小提示"; } }
        /// <summary>
        /// There are two ASCII spaces before 采. string.Format(text, "A", "B", 3) gives "A vs B  采 3
        /// 局制", so all three arguments are required.
        /// </summary>
        public string QuickGame_Ticker { get { return "{0} vs {1}  采 {2} 局制"; } }
        public string QuickGameQuitterLegacyDialog_Body { get { return "你确定你要退出？"; } }
        public string QuickGameRestartLegacyDialog_Body { get { return "你确定要重新开始？"; } }
        /// <summary>
        /// The tips are numbered 0 to 7 with no gaps, eight in all. None has a placeholder.
        /// QuickTips_5 fixes the bat count at 9 in its text.
        /// </summary>
        public string QuickTips_0 { get { return "你的手指滑动越快，就能越快打到球。加快速度击败对手！"; } }
        public string QuickTips_1 { get { return "进阶发球技巧诀窍，手指在桌子基线下方简单地双击来抛球。"; } }
        public string QuickTips_2 { get { return "你可以在比赛中使用 BOOST。它会帮助你更快地击球，并增加更多旋转。"; } }
        public string QuickTips_3 { get { return "若要增加球的旋转力，在击球之后迅速滑动手指拖移至想旋转的方向。"; } }
        public string QuickTips_4 { get { return "尝试改变长度、角度、速度和旋转变化，让你的对手无法捉摸！"; } }
        public string QuickTips_5 { get { return "有 9 支球拍可以使用。在职业模式中赢得声望积点以解锁更好的球拍。"; } }
        public string QuickTips_6 { get { return "别忘了得先让球反弹才能打。兵乓球不允许截球！"; } }
        public string QuickTips_7 { get { return "若你没有在比赛中赢得金牌，你可以再次参加并搜集所有声望。"; } }
        public string quit { get { return "退出"; } }
        public string Quit_QM { get { return "退出？"; } }
        /// <summary>
        /// {0} sits in the second paragraph, after the \r\n\r\n break, and takes the name of the
        /// place to rate.
        /// </summary>
        public string RateUs_Body { get { return "我们希望你能尽情享受 Table Tennis Touch 的快感！\r\n\r\n如果你也喜欢，请前往 {0} 帮我们评分。"; } }
        public string RateUs_Email { get { return "电子邮件"; } }
        public string RateUs_Never { get { return "绝不"; } }
        public string RateUs_RateUs { get { return "评分"; } }
        /// <summary>
        /// The long-message and short-message titles both take {0} and differ only in their
        /// greeting word.
        /// </summary>
        public string RateUs_TitleLongMessage { get { return "你好，{0}！"; } }
        public string RateUs_TitleShortMessage { get { return "嗨，{0}！"; } }
        public string Ready { get { return "准备就绪"; } }
        public string ReputationExplained_Body { get { return "声望记录着你的职业生涯进展。赢得 R 是排名进步的唯一途径，并能解锁活动项目、球拍和对手。"; } }
        public string ReputationExplained_FooterAll { get { return "你已解锁所有活动项目！"; } }
        public string ReputationExplained_FooterText { get { return "解锁下一场职业活动还需要："; } }
        public string ReputationExplained_Title { get { return "职业声望"; } }
        public string restart { get { return "重新开始"; } }
        public string Restart_QM { get { return "重新开始？"; } }
        public string returns { get { return "回球"; } }
        public string round_1 { get { return "第 1 轮"; } }
        public string round_2 { get { return "第 2 轮"; } }
        public string Searching_EL { get { return "搜寻中…"; } }
        public string semi_final { get { return "准决赛"; } }
        public string sign_out { get { return "注销"; } }
        public string single_set { get { return "直落盘"; } }
        public string skill_CN { get { return "技巧："; } }
        public string skins { get { return "外皮"; } }
        public string SlowDown_InternationalBinder { get { return "你还需要更多声望才能获得你的国际卡。继续奋战吧！"; } }
        public string SlowDown_NationalBinder { get { return "你还需要更多声望才能获得你的国家卡。继续加油吧！"; } }
        public string SlowDown_Title { get { return "慢一点！"; } }
        public string speed_CN { get { return "速度："; } }
        public string stamina_CN { get { return "耐力："; } }
        /// <summary>
        /// Despite the names, both this final text and the semi-final text below end with the same
        /// good-luck phrase, and each takes only {0}.
        /// </summary>
        public string The_Final_of_the_PH_FS_Good_luck_EM { get { return "{0} 的决赛。祝你好运！"; } }
        public string The_Semi_Finals_of_the_PH_FS { get { return "{0} 的准决赛。祝你好运！"; } }
        /// <summary>
        /// The time-out text appears under three keys: Time_Out, with a space inside it,
        /// TimeOut_Title and times_up_EM. They are separate literals.
        /// </summary>
        public string Time_Out { get { return "时间 到"; } }
        public string TimedEventsCommon_Faults { get { return "犯规"; } }
        public string TimedEventsCommon_HousesHit { get { return "房子"; } }
        public string TimedEventsCommon_PersonalBest { get { return "个人最佳纪录！"; } }
        public string TimedEventsCommon_Score { get { return "得分"; } }
        public string TimedEventsCommon_Skittles { get { return "保龄球"; } }
        public string TimedEventsCommon_ZonesHit { get { return "区域"; } }
        /// <summary>
        /// The quoted button label, with a space before the closing quote, repeats the text of
        /// Ready rather than referring to it. Editing Ready does not change this ticker.
        /// </summary>
        public string TimeOut_Ticker { get { return "时间到了！按下“准备就绪 ”以继续。"; } }
        public string TimeOut_Title { get { return "时间到"; } }
        public string times_up_EM { get { return "时间到！"; } }
        /// <summary>
        /// The TimesUp value labels end in a full-width colon, as the control_CN labels do, so
        /// callers append only the value.
        /// </summary>
        public string TimesUp_BackToBack { get { return "连击："; } }
        public string TimesUp_BallsHit { get { return "击球数："; } }
        /// <summary>
        /// The three medal texts are each two lines joined by \r\n: the medal name first, then the
        /// encouragement.
        /// </summary>
        public string TimesUp_BronzeMedal { get { return "铜牌！\r\n努力不懈，做得好！"; } }
        public string TimesUp_Faults { get { return "犯规："; } }
        public string TimesUp_Game { get { return "本次游戏："; } }
        public string TimesUp_GoldMedal { get { return "金牌！\r\n非凡卓越，世界级！"; } }
        public string TimesUp_LongestRally { get { return "最长回合："; } }
        public string TimesUp_NewPersonalBest { get { return "刷新个人最佳纪录："; } }
        public string TimesUp_NewRecord { get { return "新纪录"; } }
        public string TimesUp_NoMedal { get { return "这次没有奖牌。再接再厉！"; } }
        public string TimesUp_PersonalBest { get { return "个人最佳："; } }
        public string TimesUp_PersonalBestNoMedal { get { return "这次没有奖牌。但你创下个人最佳纪录！"; } }
        public string TimesUp_PreviousRecord { get { return "前次纪录："; } }
        public string TimesUp_Retry { get { return "重试"; } }
        public string TimesUp_SecondsSaved { get { return "节省秒数："; } }
        public string TimesUp_SilverMedal { get { return "银牌！\r\n太出色了，继续努力！"; } }

        public string TournamentType_GroupBasedKnockout { get { return "分组淘汰赛"; } }
        /// <summary>
        /// The whole string is the single placeholder, so string.Format(text, "X") returns "X" with
        /// no prefix added. Displaying it without formatting shows "{0}".
        /// </summary>
        public string TournamentWonAnimator_TheAsPrefix { get { return "{0}"; } }
        public string TrophiesView_Awards { get { return "奖项"; } }
        /// <summary>
        /// Two labels are separated by CRLF, each ending in a full-width colon, with no values. The
        /// counts have to be placed next to the lines.
        /// </summary>
        public string TrophiesView_TrophiesWonTrophiesRemaining { get { return "获得奖杯：\r\n剩余奖杯："; } }
        /// <summary>
        /// The multiple form takes the count in {0}: string.Format(text, 3) gives "你赢得了 3 项成就！".
        /// The single form below has no placeholder and spells out "one" in words.
        /// </summary>
        public string TrophiesWon_WonMultipleAchievements { get { return "你赢得了 {0} 项成就！"; } }
        public string TrophiesWon_WonSingleAchievement { get { return "你赢得一项成就！"; } }
        /// <summary>
        /// The trophy descriptions are numbered 000 to 036 with no gaps, 37 entries in all. The
        /// numbers inside them are fixed text: "100,000" already carries its comma and does not
        /// come from N0 formatting.
        /// </summary>
        public string TrophyData_TrophyData_000 { get { return "完成你的第一场锦标赛"; } }
        public string TrophyData_TrophyData_001 { get { return "赢得你的第一场活动项目"; } }
        public string TrophyData_TrophyData_002 { get { return "完成 5 场锦标赛"; } }
        public string TrophyData_TrophyData_003 { get { return "以直落盘数获胜"; } }
        public string TrophyData_TrophyData_004 { get { return "以平局决胜获胜"; } }
        public string TrophyData_TrophyData_005 { get { return "以 11-0 获胜"; } }
        public string TrophyData_TrophyData_006 { get { return "以 0-11 落败"; } }
        public string TrophyData_TrophyData_007 { get { return "在锦标赛中获得第 1"; } }
        public string TrophyData_TrophyData_008 { get { return "在定时训练比赛中赢得金牌"; } }
        public string TrophyData_TrophyData_009 { get { return "连续赢得两场比赛"; } }
        public string TrophyData_TrophyData_010 { get { return "赢得一场顶尖对决比赛"; } }
        public string TrophyData_TrophyData_011 { get { return "赢得一场小房子比赛"; } }
        public string TrophyData_TrophyData_012 { get { return "赢得一场保龄球比赛"; } }
        public string TrophyData_TrophyData_013 { get { return "在 0-10 的绝境反扑获胜"; } }
        public string TrophyData_TrophyData_014 { get { return "赢得一场方寸之间比赛"; } }
        public string TrophyData_TrophyData_015 { get { return "赢得一场半桌比赛"; } }
        public string TrophyData_TrophyData_016 { get { return "打开国家活页夹"; } }
        /// <summary>
        /// "a x50" is literal text. The x50 multiplier is not a placeholder and does not change
        /// with the game's own multiplier value.
        /// </summary>
        public string TrophyData_TrophyData_017 { get { return "在半桌中获得 a x50 乘数"; } }
        public string TrophyData_TrophyData_018 { get { return "赢得所有对决"; } }
        public string TrophyData_TrophyData_019 { get { return "打赢范围内的每支球拍"; } }
        public string TrophyData_TrophyData_020 { get { return "打 500 回合"; } }
        public string TrophyData_TrophyData_021 { get { return "参加 500 场比赛"; } }
        public string TrophyData_TrophyData_022 { get { return "打开国际活页夹"; } }
        public string TrophyData_TrophyData_023 { get { return "达到 100,000 点声望"; } }
        public string TrophyData_TrophyData_024 { get { return "赢得所有职业比赛"; } }
        public string TrophyData_TrophyData_025 { get { return "赢得世界冠军赛"; } }
        public string TrophyData_TrophyData_026 { get { return "达到 250,000 点声望"; } }
        public string TrophyData_TrophyData_027 { get { return "连续参加相同比赛 3 次"; } }
        public string TrophyData_TrophyData_028 { get { return "参加 13 场比赛"; } }
        public string TrophyData_TrophyData_029 { get { return "达到 50,000 点声望"; } }
        public string TrophyData_TrophyData_030 { get { return "打 75 回合"; } }
        public string TrophyData_TrophyData_031 { get { return "赢得一场比赛且不使用 BOOST"; } }
        public string TrophyData_TrophyData_032 { get { return "赢得一场锦标赛且不使用 BOOST"; } }
        public string TrophyData_TrophyData_033 { get { return "赢得世界冠军赛且不使用 BOOST"; } }
        public string TrophyData_TrophyData_034 { get { return "累积使用 20 个 BOOST"; } }
        public string TrophyData_TrophyData_035 { get { return "累积使用 35 个 BOOST"; } }
        public string TrophyData_TrophyData_036 { get { return "累积使用 70 个 BOOST"; } }

        /// <summary>
        /// The double-tap and upward-swipe steps are described entirely in fixed text. QuickTips_1
        /// and Tutorial_DoubleTapBelowTheTable repeat the double-tap step in their own words.
        /// </summary>
        public string Tutorial_AdvancedServeScreenInstruction { get { return "这种发球会引爆快速且大量的侧旋。在桌子下方双击抛球，然后在球落下时向上滑动击出球。"; } }
        public string Tutorial_ALittleMoreSpinPlease { get { return "再多一点旋转！"; } }
        public string Tutorial_DoubleTapBelowTheTable { get { return "在桌子下方双击"; } }
        public string Tutorial_GoodTossBadTiming { get { return "抛得好，可惜没抓准时机！"; } }
        public string Tutorial_HelloThere { get { return "你好！"; } }
        public string Tutorial_MoreSpinNeeded { get { return "再用力点旋转！"; } }
        public string Tutorial_NameEntryScreen { get { return "我是韦瓦，你的专属教练机器人。快输入你的名字让我们开始吧！"; } }
        public string Tutorial_Nearly { get { return "差一点点！"; } }
        public string Tutorial_NiceSpin { get { return "转得漂亮！"; } }
        /// <summary>
        /// Tutorial_OneMoreTry and Tutorial_TryAgain have the same text but are separate keys, so
        /// one can change without the other.
        /// </summary>
        public string Tutorial_OneMoreTry { get { return "再试一次！"; } }
        public string Tutorial_ReturnsScreenInstruction { get { return "将你的手指放在靠近屏幕底部的地方，然后用手指滑出你想要球前进的方向。"; } }
        public string Tutorial_ServeScreenInstruction { get { return "为了安全发球，请将球拍放在桌子下方并向上击出球。"; } }
        public string Tutorial_ShowMeOneMore { get { return "再让我多瞧瞧！"; } }
        public string Tutorial_SoClose { get { return "很接近了！"; } }
        public string Tutorial_SpinScreenInstruction { get { return "在你打到球的那一刻，将手指快速移动到另一边以增加旋转。"; } }
        public string Tutorial_ThatsTheOne { get { return "就是这样！"; } }
        public string Tutorial_TryAgain { get { return "再试一次！"; } }
        /// <summary>
        /// string.Format(text, "X") gives "干得好，X！", with a full-width comma and exclamation mark
        /// around the argument.
        /// </summary>
        public string Tutorial_WellDonePlayer { get { return "干得好，{0}！"; } }
        public string Tutorial_WhatWasThat { get { return "好像不是"; } }
        /// <summary>
        /// Three paragraphs are separated by \r\n\r\n. There is no placeholder, and the store is
        /// named as fixed text.
        /// </summary>
        public string UnlicensedMessageScreen_Content { get { return "Google Play 回应你并未购买此游戏。\r\n\r\n请检查你是否已登入用来购买此游戏的账号。\r\n\r\n若你认为此信息不正确，请联系 Google Play 商店。"; } }
        public string UnlicensedMessageScreen_Title { get { return "抱歉…"; } }
        public string VersusConfig_BestOf { get { return "局数"; } }
        public string VersusConfig_TickerGuest { get { return "{0} 正在设定比赛"; } }
        /// <summary>
        /// The quoted button label, with a space after the opening quote, repeats the text of play
        /// rather than referring to it. {0} is the first word of the ticker.
        /// </summary>
        public string VersusConfig_TickerHost { get { return "{0}，设定比赛然后按下“ 开始”。"; } }
        public string VersusConfig_Title { get { return "VS"; } }
        public string vs { get { return "vs"; } }
        public string Wiff_Waff_says_CN { get { return "韦瓦说："; } }
        /// <summary>
        /// The WiffWaffSays keys are in alphabetical order, so within each event Bronze comes
        /// before Gold and Gold before Silver, which is not medal order.
        /// </summary>
        public string WiffWaffSays_AccuracyZones_Bronze { get { return "盯着那些逐渐越小的区域，专注准确度并保持冷静。"; } }
        public string WiffWaffSays_AccuracyZones_Gold { get { return "这些区域不断被击中－－你简直称霸这场比赛！"; } }
        public string WiffWaffSays_AccuracyZones_Silver { get { return "还有很多可以努力的地方，你今天很接近金牌了！"; } }
        public string WiffWaffSays_HalfTable_Bronze { get { return "在折迭桌上游戏并不容易。你快成功了，持续努力练习！"; } }
        public string WiffWaffSays_HalfTable_Gold { get { return "你完全战胜了目标。成绩优异，了不起！"; } }
        public string WiffWaffSays_HalfTable_Silver { get { return "一个稳扎稳打的结果。可惜不是金牌，别太失望！"; } }
        /// <summary>
        /// League and Tournament have _00 and _01 variants for each medal, while Throwdown has _00
        /// to _02 for winners and losers. The single-event keys have one text per medal.
        /// </summary>
        public string WiffWaffSays_League_Bronze_00 { get { return "持续练习你的击球，更快的速度、更多的旋转变化可以让你拔得头筹。"; } }
        public string WiffWaffSays_League_Bronze_01 { get { return "你今天虽然不是胜利者，但你已经证明了自己。再试一次吧！"; } }
        public string WiffWaffSays_League_Gold_00 { get { return "其他人根本没有机会。你太强了！"; } }
        public string WiffWaffSays_League_Gold_01 { get { return "你完全掌控了比赛，秀出你金牌！"; } }
        public string WiffWaffSays_League_Silver_00 { get { return "你差一点就能得到金牌…不过第二名已经很棒了。"; } }
        public string WiffWaffSays_League_Silver_01 { get { return "我真不敢相信你只差一点点，只差一步就能获得金牌！"; } }
        public string WiffWaffSays_LittleHouse_Bronze { get { return "该清理球拍上的灰尘了。多增加旋转才能获胜！"; } }
        public string WiffWaffSays_LittleHouse_Gold { get { return "能这样发球简直是天才！你的潜力无限，金牌得主！"; } }
        public string WiffWaffSays_LittleHouse_Silver { get { return "很显然地，你知道该怎么做。再多打进目标就能获得金牌！"; } }
        public string WiffWaffSays_MostReturns_Bronze { get { return "成功是靠不断练习累积来的…有志者，事竟成。多打些球吧！"; } }
        public string WiffWaffSays_MostReturns_Gold { get { return "哇，你真的很懂得打球。最高荣誉－－金牌！"; } }
        public string WiffWaffSays_MostReturns_Silver { get { return "你的努力大家都看见了。只要再多加练习就有机会获得金牌。"; } }
        public string WiffWaffSays_Skittles_Bronze { get { return "你已经抓到窍门了，只是你的落球位置需要再提高准确度。"; } }
        public string WiffWaffSays_Skittles_Gold { get { return "太惊人了，你完全称霸这个项目！那些球瓶溃不成军！"; } }
        public string WiffWaffSays_Skittles_Silver { get { return "你击倒球瓶的表现太令人印象深刻了。银牌得主！"; } }
        public string WiffWaffSays_SpecialEvent_Bronze { get { return "这是今天一场很棒的比赛，不过你和最大奖擦身而过了，再去赢一场吧！"; } }
        public string WiffWaffSays_SpecialEvent_Gold { get { return "你是本日赛事中的最佳球员，展现出令人难以置信的球技！"; } }
        public string WiffWaffSays_SpecialEvent_Silver { get { return "真是令人刮目相看…一场顶级的锦标赛，而你获得银牌。干得好！"; } }
        public string WiffWaffSays_Squares_Bronze { get { return "别让缩小的目标区域混淆你，保持一致性将让你有机会获得金牌！"; } }
        public string WiffWaffSays_Squares_Gold { get { return "难道你不曾失误吗？这真是不可思议，值得一看再看！"; } }
        public string WiffWaffSays_Squares_Silver { get { return "看来今天金牌没有站在你这一边…再努力试一次！"; } }
        public string WiffWaffSays_Throwdown_Loser_00 { get { return "这次不走运，但我相信你已经抓到击败他的窍门了。"; } }
        public string WiffWaffSays_Throwdown_Loser_01 { get { return "今天不是你的好日子，去拍掉你身上的霉运再回来吧。"; } }
        public string WiffWaffSays_Throwdown_Loser_02 { get { return "你或许失去了奖励，但你依然保有骄傲！"; } }
        public string WiffWaffSays_Throwdown_Winner_00 { get { return "哇，了不起的结果、了不起的比赛！厉害！"; } }
        public string WiffWaffSays_Throwdown_Winner_01 { get { return "漂亮的胜利…我为你感到骄傲！"; } }
        public string WiffWaffSays_Throwdown_Winner_02 { get { return "他今天已经全力以赴了，但你完全居于主导地位！"; } }
        public string WiffWaffSays_Tournament_Bronze_00 { get { return "只能说今天不是你的日子。我相信你下次一定能赢回来…"; } }
        public string WiffWaffSays_Tournament_Bronze_01 { get { return "这是一场苦战，不过只要有足够的练习，你一定能赢…"; } }
        public string WiffWaffSays_Tournament_Gold_00 { get { return "你苦过、你笑过，现在你完全摧毁了他们！干得好！"; } }
        public string WiffWaffSays_Tournament_Gold_01 { get { return "哇，现在他们知道谁是老大了！不可思议的结果！"; } }
        public string WiffWaffSays_Tournament_Silver_00 { get { return "这是一场艰困的决赛，但结果依然很棒－－第 2 名！"; } }
        public string WiffWaffSays_Tournament_Silver_01 { get { return "可惜你与金牌无缘，但银牌也很亮眼！"; } }
        /// <summary>
        /// This text is also returned by PlayerCards_WorldChampLevelBody. They are separate
        /// literals.
        /// </summary>
        public string World_Champion { get { return "世界冠军"; } }
        /// <summary>
        /// The lowercase yes and no keys return single words with no placeholder.
        /// </summary>
        public string yes { get { return "是"; } }
    }
}
