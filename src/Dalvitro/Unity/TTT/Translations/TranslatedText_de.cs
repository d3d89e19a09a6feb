/*
 * Supplies German display text through the IText properties. Each property is get-only and returns
 * one fixed string literal, so nothing is computed, stored or shared between calls, and members
 * can be read in any order and as often as needed. Many values contain composite-format items such
 * as {0}, {1} or {0:N0}. These only take effect when a caller passes the text to string.Format
 * with matching arguments; shown without formatting, the braces appear exactly as written. Line
 * breaks are embedded as \r\n escapes. Several texts repeat word for word under different property
 * names, and each copy must be edited on its own.
 */
namespace Dalvitro.Unity.TTT.Translations
{
	/// <summary>
	/// The class implements IText through plain public properties, and implicit implementation
	/// binds by exact name and return type. Renaming or retyping a property that IText declares
	/// therefore stops the class from compiling.
	/// </summary>
	public class TranslatedText_de : IText
	{
		/// <summary>
		/// The leading underscore is required because a C# identifier cannot begin with a digit.
		/// The name cannot be shortened to start with the 1.
		/// </summary>
		public string _1st_Place
		    {
					// The period after the digit is the German ordinal mark, the same form used by
					// Common_SecondPlace through Common_SixthPlace.
					get { return	    	"1. Platz"; }
			}
		

		public string _continue
		    {
					// Common_Resume returns the same word. The two are separate literals, so
					// changing one leaves the other as it is.
					get { return	    	"Weiter"; }
			}
		

		public string arcade
		    {
					// The text is identical to MainMenu_Arcade, but the two literals are not
					// linked; a wording change has to be made in both members.
					get { return	    	"Arcade"; }
			}
		

		/// <summary>
		/// {0} is the only format item, and it sits inside German quotation marks. For example,
		/// string.Format(value, "Quadrate") gives "Schalte „Quadrate“ im Karrieremodus frei. Nichts
		/// wie los!".
		/// </summary>
		public string ArcadeLockedEventDetails_Body
		    {
					// „ and “ are typographic quote characters, not the ASCII double quote, so
					// they need no backslash escape inside a regular C# string literal.
					get { return	    	"Schalte „{0}“ im Karrieremodus frei. Nichts wie los!"; }
			}
		

		/// <summary>
		/// The text matches BatSelector_ItemLocked, and each literal has to be edited separately.
		/// </summary>
		public string ArcadeLockedEventDetails_Locked
		    {
					get { return	    	"Gesperrt"; }
			}
		

		/// <summary>
		/// There are no braces, so passing this text to string.Format with no arguments returns it
		/// unchanged.
		/// </summary>
		public string ArcadeQuitLegacyDialog_Body
		    {
					get { return	    	"Wenn du jetzt gehst, verlierst du deinen Fortschritt bei diesem Event."; }
			}
		

		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
		    {
					get { return	    	"Glückwunsch, du hast alle Minispiele freigeschaltet!"; }
			}
		

		/// <summary>
		/// R here is plain text, not a format item. Unlike CareerLevelController_YoureSoClose, this
		/// sentence carries no amount, so any argument passed to string.Format is ignored.
		/// </summary>
		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
		    {
					get { return	    	"Verdiene dir R im Karrieremodus, um alle Minispiele freizuschalten."; }
			}
		

		public string Arena_ArtsCentre
		    {
					get { return	    	"Kulturzentrum"; }
			}
		

		public string Arena_ChurchHall
		    {
					get { return	    	"Gemeindehaus"; }
			}
		

		public string Arena_DanceStudio
		    {
					get { return	    	"Tanzstudio"; }
			}
		

		public string Arena_Garage
		    {
					get { return	    	"Garage"; }
			}
		

		public string Arena_Nightclub
		    {
					get { return	    	"Nachtclub"; }
			}
		

		/// <summary>
		/// Arena_Random sits among the named arenas as an ordinary member. Nothing in this class
		/// treats it differently from them.
		/// </summary>
		public string Arena_Random
		    {
					get { return	    	"Zufällig"; }
			}
		

		public string Arena_SportsComplex
		    {
					get { return	    	"Sportanlage"; }
			}
		

		public string Arena_TableTennisClub
		    {
					get { return	    	"Tischtennisclub"; }
			}
		

		/// <summary>
		/// Gemeindezentrum differs from Arena_ChurchHall's Gemeindehaus by a single word part. Keep
		/// the two distinct if both are listed together.
		/// </summary>
		public string Arena_VillageHall
		    {
					get { return	    	"Gemeindezentrum"; }
			}
		

		public string armed_with
		    {
					get { return	    	"mit dem Schläger"; }
			}
		

		/// <summary>
		/// The value is an abbreviation that ends in a period. The period belongs to the returned
		/// text, as in ControlsSheet_OpacityTitle and ControlsSheet_Title.
		/// </summary>
		public string AudioSheet_Ambient
		    {
					get { return	    	"ATMOSP."; }
			}
		

		public string AudioSheet_Ball
		    {
					get { return	    	"BALL"; }
			}
		

		public string AudioSheet_Music
		    {
					get { return	    	"MUSIK"; }
			}
		

		public string AudioSheet_Ticker
		    {
					get { return	    	"Pass den Ton des Spiels an."; }
			}
		

		/// <summary>
		/// The text matches MainMenu_Audio, but the two literals are independent.
		/// </summary>
		public string AudioSheet_Title
		    {
					get { return	    	"Ton"; }
			}
		

		/// <summary>
		/// Nine numbered descriptions exist, 000 through 008. QuickTips_5 writes the figure 9 into
		/// its own text, so changing the number of descriptions leaves that tip's count untouched.
		/// </summary>
		public string BatData_Description_000
		    {
					get { return	    	"Wow! Wo hast du denn dieses Fossil ausgegraben? Du brauchst unbedingt einen besseren Schläger!"; }
			}
		

		public string BatData_Description_001
		    {
					// The layer counts 3, 5 and 7 in these descriptions are typed into the
					// literals, not supplied through format items, so they change only when the
					// text itself is edited.
					get { return	    	"Der Rapid 5 besteht aus 3 Schichten und hat einen Gummibelag für wenig Spin, aber gute Ballkontrolle."; }
			}
		

		public string BatData_Description_002
		    {
					get { return	    	"Der Attack 60 besteht aus 3 Schichten, mit schnellen Gummibelägen für offensives Spiel."; }
			}
		

		public string BatData_Description_003
		    {
					get { return	    	"Begib dich dank 5 Schichten und moderneren Gummibelägen auf ein neues Spielniveau."; }
			}
		

		public string BatData_Description_004
		    {
					get { return	    	"Schicke Sache - ein Schläger mit 5 Schichten und viel Spin bei moderater Geschwindigkeit und Kontrolle."; }
			}
		

		public string BatData_Description_005
		    {
					get { return	    	"Schau, wie der Ball abzischt! 5 Schichten sind traumhaft für Offensivspieler, kosten aber Spin."; }
			}
		

		public string BatData_Description_006
		    {
					get { return	    	"Ein Blatt aus 7 Schichten mit super-spinfreundlichem Gummibelag. Damit rechnen Gegner nicht."; }
			}
		

		public string BatData_Description_007
		    {
					get { return	    	"Ein voll ausstaffierter Schläger aus 7 Lagen - das sieht man auch. Das Teil ist schnell, hau drauf!"; }
			}
		

		public string BatData_Description_008
		    {
					get { return	    	"Der absolute Knaller unter den Schlägern. 7 Schichten, unglaublich schnell, reichlich Spin und gute Ballkontrolle. Stark!"; }
			}
		

		/// <summary>
		/// The text is identical to ArcadeLockedEventDetails_Locked, and the two literals are
		/// independent.
		/// </summary>
		public string BatSelector_ItemLocked
		    {
					get { return	    	"Gesperrt"; }
			}
		

		/// <summary>
		/// The label ends in a colon and has no {0}, so any spin value shown next to it must be
		/// joined on by the caller.
		/// </summary>
		public string BatSelector_Spin
		    {
					get { return	    	"Spin:"; }
			}
		

		public string BatSelector_Ticker
		    {
					get { return	    	"Such dir einen Schläger aus."; }
			}
		

		public string BatSkinData_NoSkin
		    {
					get { return	    	"Kein Skin"; }
			}
		

		public string BatSkinSelector_BuyNow
		    {
					get { return	    	"Kaufen"; }
			}
		

		/// <summary>
		/// \r\n is a carriage return followed by a line feed, which puts the offer to buy on a
		/// second line. P is plain text, not a placeholder.
		/// </summary>
		public string BatSkinSelector_SkinLockedBody
		    {
					get { return	    	"Verdien dir P in Multiplayerspielen, um ihn gewinnen zu können.\r\nOder hol ihn dir jetzt!"; }
			}
		

		/// <summary>
		/// The first sentence of BatSkinSelector_SkinLockedBody, without the buy line. Wording
		/// shared by the two has to be edited in both literals.
		/// </summary>
		public string BatSkinSelector_SkinLockedNoBuyOptionBody
		    {
					get { return	    	"Verdien dir P in Multiplayerspielen, um ihn gewinnen zu können."; }
			}
		

		public string BatSkinSelector_SkinLockedTitle
		    {
					get { return	    	"Skin gesperrt"; }
			}
		

		/// <summary>
		/// {0} takes a name. For example, string.Format(value, "Spieler1") gives "Schicke Wahl,
		/// Spieler1." followed by a line break and the collection sentence.
		/// </summary>
		public string BatSkinSelector_SkinPurchasedBody
		    {
					get { return	    	"Schicke Wahl, {0}.\r\nDer Skin ist jetzt Teil deiner Sammlung. Viel Spaß!"; }
			}
		

		/// <summary>
		/// {0} comes right before the literal P. An int argument uses its default formatting with
		/// no group separator, so 5000 gives "Nur 5000 P erforderlich, ...".
		/// </summary>
		public string BatSkinSelector_Ticker
		    {
					get { return	    	"Nur {0} P erforderlich, um in der Glücksziehung einen Skin zu gewinnen!"; }
			}
		

		/// <summary>
		/// The text has no format item, so the P amount from BatSkinSelector_Ticker does not appear
		/// in this variant.
		/// </summary>
		public string BatSkinSelector_TickerInTab
		    {
					get { return	    	"Verdien dir Prestige im Multiplayer, um mehr Skins zu gewinnen!"; }
			}
		

		/// <summary>
		/// string.Format(value, 5) gives "Best-of-5". First_to_11_Best_of_5 and the related
		/// properties write their counts into the text instead of using an argument.
		/// </summary>
		public string best_of_PH
		    {
					get { return	    	"Best-of-{0}"; }
			}
		

		public string Binder_Club
		    {
					// The text matches PlayerCards_ClubLevelBody; each must be edited on its own.
					get { return	    	"Club"; }
			}
		

		public string Binder_International
		    {
					// The text matches PlayerCards_InternationalLevelBody, and the literals are
					// not linked.
					get { return	    	"International"; }
			}
		

		public string Binder_National
		    {
					// The text matches PlayerCards_NationalLevelBody, and the literals are not
					// linked.
					get { return	    	"National"; }
			}
		

		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
		    {
					get { return	    	"Hol dir mehr, indem du Erfolge in der Karriere erzielst."; }
			}
		

		public string BoostUnavailableDialogController_ItsAllGone
		    {
					get { return	    	"Alles weg!"; }
			}
		

		/// <summary>
		/// Among the CareerController tickers, only this one puts {0} after the opening words; the
		/// following ones start with {0}. Each needs exactly one argument, and the text decides
		/// where the name appears.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker
		    {
					// For example, string.Format(value, "Spieler1") gives "Gut gemacht, Spieler1!
					// Du hast die Karriere abgeschlossen!".
					get { return	    	"Gut gemacht, {0}! Du hast die Karriere abgeschlossen!"; }
			}
		

		public string CareerController_ChampionshipsTicker
		    {
					get { return	    	"{0}, tritt in der Weltmeisterschaft an!"; }
			}
		

		public string CareerController_InternationalSuperstarTicker
		    {
					get { return	    	"{0}, du bist ein internationaler Superstar!"; }
			}
		

		public string CareerController_NationalStarTicker
		    {
					get { return	    	"{0}, du bist ein nationaler Star. Weiter so!"; }
			}
		

		public string CareerController_OpenTheClubBinderTicker
		    {
					get { return	    	"{0}, öffne den Club-Ordner, um loszulegen. Viel Glück!"; }
			}
		

		public string CareerController_ProgressYourClubCareerTicker
		    {
					get { return	    	"{0}, bring deine Clubkarriere weiter. Nichts wie los!"; }
			}
		

		/// <summary>
		/// There is no {0} here, unlike the neighbouring tickers. string.Format ignores an extra
		/// name argument, so passing one is harmless and shows nothing.
		/// </summary>
		public string CareerController_WinGoldInEventsTicker
		    {
					get { return	    	"Toll! Kannst du jetzt in allen Events Gold gewinnen?"; }
			}
		

		public string CareerEventInGame_BigWinner
		    {
					get { return	    	"Großer Sieger!"; }
			}
		

		public string CareerEventInGame_BronzeMedalist
		    {
					get { return	    	"Bronzemedaillenträger"; }
			}
		

		public string CareerEventInGame_Defeated
		    {
					get { return	    	"Besiegt"; }
			}
		

		public string CareerEventInGame_FinishHim
		    {
					get { return	    	"Mach den Sack zu!"; }
			}
		

		/// <summary>
		/// The gold, silver and bronze labels are separate members with no shared stem in code, so
		/// each medal label is edited independently.
		/// </summary>
		public string CareerEventInGame_GoldMedalist
		    {
					get { return	    	"Goldmedaillenträger"; }
			}
		

		public string CareerEventInGame_HitSelectToSetAPersonalBest
		    {
					get { return	    	"Drücke Auswahl, um einen persönlichen Rekord festzulegen!"; }
			}
		

		/// <summary>
		/// This is a plain literal with no number or placeholder, so it reads the same whatever
		/// result led to it.
		/// </summary>
		public string CareerEventInGame_OutOfMedals
		    {
					get { return	    	"Keine Medaille"; }
			}
		

		public string CareerEventInGame_SilverMedalist
		    {
					get { return	    	"Silbermedaillenträger"; }
			}
		

		/// <summary>
		/// {0:N0} formats a number with group separators and no decimal places, using the culture
		/// active at formatting time. 1234567 gives "1.234.567" under de-DE and "1,234,567" under
		/// en-US, and 1234.6 rounds to "1.235" under de-DE.
		/// </summary>
		public string CareerEventInGame_YourPersonalBestIs
		    {
					get { return	    	"Dein persönlicher Rekord ist {0:N0}."; }
			}
		

		public string CareerEventRestartLegacyDialog_Body
		    {
					get { return	    	"Wenn du neu startest, verlierst du deinen Fortschritt bei diesem Event."; }
			}
		

		public string CareerEventsSquares_MyBad
		    {
					get { return	    	"Mein Fehler!"; }
			}
		

		/// <summary>
		/// The \r\n escape is the only separator between the two words. Removing it would join them
		/// into "SiegerBonus" with no space.
		/// </summary>
		public string CareerEventsSquares_WinnerBonus
		    {
					get { return	    	"Sieger\r\nBonus"; }
			}
		

		public string CareerLevelController_TapAnyEventToEnter
		    {
					get { return	    	"Tippe zur Teilnahme auf ein Event. Viel Glück!"; }
			}
		

		public string CareerLevelController_YouDidIt
		    {
					get { return	    	"Geschafft! Du hast alle Events freigeschaltet! Gut gemacht!"; }
			}
		

		/// <summary>
		/// n0 and N0 are the same standard numeric specifier, because case does not matter for N.
		/// For example, 25000 under de-DE gives "Fast! Dein nächstes Event wird mit 25.000 R
		/// verfügbar.".
		/// </summary>
		public string CareerLevelController_YoureSoClose
		    {
					get { return	    	"Fast! Dein nächstes Event wird mit {0:n0} R verfügbar."; }
			}
		

		/// <summary>
		/// The number format is the same as in YoureSoClose. If a string is passed instead of a
		/// number, it is printed as is, because the N specifier only applies to arguments that
		/// support numeric formatting.
		/// </summary>
		public string CareerLevelController_YourNextEventUnlocks
		    {
					get { return	    	"Dein nächstes Event wird mit {0:n0} R verfügbar. Weiter so!"; }
			}
		

		/// <summary>
		/// The bonus labels in this group end with a colon, so a value placed after them is read as
		/// that label's amount.
		/// </summary>
		public string CareerProgress_AchievementBonus
		    {
					get { return	    	"Erfolgsbonus:"; }
			}
		

		public string CareerProgress_BackToBackBonus
		    {
					get { return	    	"Kombobonus:"; }
			}
		

		public string CareerProgress_BallsHitBonus
		    {
					get { return	    	"Trefferbonus:"; }
			}
		

		public string CareerProgress_CareerProgress
		    {
					get { return	    	"Fortschritt"; }
			}
		

		public string CareerProgress_EventFinish
		    {
					get { return	    	"Eventergebnis:"; }
			}
		

		/// <summary>
		/// Unlike the bonus labels around it, this one has no colon. TimesUp_Faults returns the
		/// same word with a colon, and TimedEventsCommon_Faults returns it without one.
		/// </summary>
		public string CareerProgress_Faults
		    {
					get { return	    	"Fehler"; }
			}
		

		public string CareerProgress_LongestRallyBonus
		    {
					get { return	    	"Ballwechsel-Bonus:"; }
			}
		

		public string CareerProgress_NoFaultBonus
		    {
					get { return	    	"Fehlerfrei-Bonus:"; }
			}
		

		/// <summary>
		/// The same word is returned by InGameNotifications_Fantastic04; the two literals are
		/// independent.
		/// </summary>
		public string CareerProgress_Perfect
		    {
					get { return	    	"Perfekt!"; }
			}
		

		public string CareerProgress_ReputationEarned
		    {
					get { return	    	"Verdienter Ruf:"; }
			}
		

		public string CareerProgress_ReturnsBonus
		    {
					get { return	    	"Return-Bonus:"; }
			}
		

		public string CareerProgress_TotalReputation
		    {
					get { return	    	"Ruf gesamt:"; }
			}
		

		public string CareerQuitLegacyDialog_Body
		    {
					get { return	    	"Wenn du jetzt gehst, verlierst du deinen Fortschritt in diesem Event und erhältst keinen Ruf."; }
			}
		

		/// <summary>
		/// The text warns that only the current match restarts. It takes no arguments, so no
		/// tournament name can be inserted.
		/// </summary>
		public string CareerTournamentRestartLegacyDialog_Body
		    {
					get { return	    	"Du startest dieses Match neu, nicht das ganze Turnier."; }
			}
		

		public string Common_Back
		    {
					get { return	    	"Zurück"; }
			}
		

		public string Common_Cancel
		    {
					get { return	    	"Abbrechen"; }
			}
		

		public string Common_Demo
		    {
					get { return	    	"Demo"; }
			}
		

		public string Common_Feedback
		    {
					get { return	    	"Feedback"; }
			}
		

		/// <summary>
		/// Common_First through Common_Sixth return digits as text, not numbers. Arithmetic on them
		/// would first need a parse; the matching place labels add the German ordinal period, as in
		/// "5. Platz".
		/// </summary>
		public string Common_Fifth
		    {
					get { return	    	"5"; }
			}
		

		public string Common_FifthPlace
		    {
					get { return	    	"5. Platz"; }
			}
		

		public string Common_Finalist
		    {
					get { return	    	"Finalist"; }
			}
		

		public string Common_First
		    {
					get { return	    	"1"; }
			}
		

		/// <summary>
		/// Common_ForthPlace and Common_Fourth are distinct members: the first returns the place
		/// label, the second the bare digit 4.
		/// </summary>
		public string Common_ForthPlace
		    {
					get { return	    	"4. Platz"; }
			}
		

		public string Common_Forum
		    {
					get { return	    	"Forum"; }
			}
		

		public string Common_Fourth
		    {
					get { return	    	"4"; }
			}
		

		/// <summary>
		/// The value uses three ASCII periods after a space, while Email_Body uses the single
		/// ellipsis character …. The two render differently.
		/// </summary>
		public string Common_Loading
		    {
					get { return	    	"Lädt ..."; }
			}
		

		public string Common_Ok
		    {
					get { return	    	"OK"; }
			}
		

		public string Common_QuarterFinalist
		    {
					get { return	    	"Viertelfinalist"; }
			}
		

		/// <summary>
		/// The word is identical to _continue; each literal is edited separately.
		/// </summary>
		public string Common_Resume
		    {
					get { return	    	"Weiter"; }
			}
		

		public string Common_Second
		    {
					get { return	    	"2"; }
			}
		

		public string Common_SecondPlace
		    {
					get { return	    	"2. Platz"; }
			}
		

		public string Common_Select
		    {
					get { return	    	"Auswahl"; }
			}
		

		public string Common_SemiFinalist
		    {
					get { return	    	"Halbfinalist"; }
			}
		

		public string Common_Sixth
		    {
					get { return	    	"6"; }
			}
		

		public string Common_SixthPlace
		    {
					get { return	    	"6. Platz"; }
			}
		

		public string Common_Third
		    {
					get { return	    	"3"; }
			}
		

		public string Common_ThirdPlace
		    {
					get { return	    	"3. Platz"; }
			}
		

		public string Common_Try
		    {
					get { return	    	"Probieren"; }
			}
		

		public string Common_UpdateNow
		    {
					get { return	    	"Aktualisieren"; }
			}
		

		/// <summary>
		/// There is no ellipsis here, unlike the Lobby status texts, so the value ends without
		/// punctuation.
		/// </summary>
		public string Common_Waiting
		    {
					get { return	    	"Warte"; }
			}
		

		/// <summary>
		/// The label is abbreviated and followed by a colon, the same label form as skill_CN,
		/// speed_CN and stamina_CN later in the class.
		/// </summary>
		public string control_CN
		    {
					get { return	    	"Kontr.:"; }
			}
		

		public string ControlsSheet_GripBody
		    {
					get { return	    	"Wie möchtest du den Schläger halten?"; }
			}
		

		/// <summary>
		/// The text is a region word, not a grip term. Anyone editing it has to go by the property
		/// name to know which grip option it labels.
		/// </summary>
		public string ControlsSheet_GripPenhold
		    {
					get { return	    	"Asien"; }
			}
		

		public string ControlsSheet_GripTitle
		    {
					get { return	    	"HALTUNG"; }
			}
		

		public string ControlsSheet_GripWestern
		    {
					get { return	    	"Europa"; }
			}
		

		/// <summary>
		/// Offset, opacity and touch settings each have a _Title and a _Body member. The titles are
		/// upper case or abbreviated, and the bodies are full sentences.
		/// </summary>
		public string ControlsSheet_OffsetBody
		    {
					get { return	    	"Abstand zwischen Schläger und Finger."; }
			}
		

		public string ControlsSheet_OffsetTitle
		    {
					get { return	    	"ABSTAND"; }
			}
		

		public string ControlsSheet_OpacityBody
		    {
					get { return	    	"Die Sichtbarkeit deines Schlägers."; }
			}
		

		/// <summary>
		/// The title is an abbreviated, upper-case form ending in a period, so it is shorter than
		/// ControlsSheet_OpacityBody.
		/// </summary>
		public string ControlsSheet_OpacityTitle
		    {
					get { return	    	"DURCHS."; }
			}
		

		public string ControlsSheet_Ticker
		    {
					get { return	    	"Stelle die Steuerung des Schlägers ein."; }
			}
		

		/// <summary>
		/// The value is shorter than MainMenu_Controls' Steuerung, and the two literals are
		/// independent.
		/// </summary>
		public string ControlsSheet_Title
		    {
					get { return	    	"Steuer."; }
			}
		

		/// <summary>
		/// Absolute and relative are the two touch choices labelled here. Their texts are single
		/// words, and the sentence for them is in ControlsSheet_TouchBody.
		/// </summary>
		public string ControlsSheet_TouchAbsolute
		    {
					get { return	    	"Absolut"; }
			}
		

		public string ControlsSheet_TouchBody
		    {
					get { return	    	"Wie soll der Schläger deinem Finger folgen?"; }
			}
		

		public string ControlsSheet_TouchRelative
		    {
					get { return	    	"Relativ"; }
			}
		

		public string ControlsSheet_TouchTitle
		    {
					get { return	    	"TOUCH"; }
			}
		

		/// <summary>
		/// The Country_ properties are ordered alphabetically by the English property name, not by
		/// the German value, so Österreich appears near the top under Austria.
		/// </summary>
		public string Country_Argentina
		    {
					get { return	    	"Argentinien"; }
			}
		

		public string Country_Australia
		    {
					get { return	    	"Australien"; }
			}
		

		public string Country_Austria
		    {
					get { return	    	"Österreich"; }
			}
		

		public string Country_Azerbaijan
		    {
					get { return	    	"Aserbaidschan"; }
			}
		

		public string Country_Belarus
		    {
					get { return	    	"Belarus"; }
			}
		

		public string Country_Belgium
		    {
					get { return	    	"Belgien"; }
			}
		

		public string Country_Brazil
		    {
					get { return	    	"Brasilien"; }
			}
		

		public string Country_Bulgaria
		    {
					get { return	    	"Bulgarien"; }
			}
		

		public string Country_Canada
		    {
					get { return	    	"Kanada"; }
			}
		

		public string Country_Chile
		    {
					get { return	    	"Chile"; }
			}
		

		public string Country_China
		    {
					get { return	    	"China"; }
			}
		

		public string Country_Colombia
		    {
					get { return	    	"Kolumbien"; }
			}
		

		public string Country_CostaRica
		    {
					get { return	    	"Costa Rica"; }
			}
		

		public string Country_Croatia
		    {
					get { return	    	"Kroatien"; }
			}
		

		public string Country_Cyprus
		    {
					get { return	    	"Zypern"; }
			}
		

		/// <summary>
		/// The country name is a two-word phrase. Nothing in the class limits its length compared
		/// with one-word names such as Polen.
		/// </summary>
		public string Country_CzechRepublic
		    {
					get { return	    	"Republik Tschechien"; }
			}
		

		public string Country_Denmark
		    {
					get { return	    	"Dänemark"; }
			}
		

		public string Country_Ecuador
		    {
					get { return	    	"Ecuador"; }
			}
		

		public string Country_Egypt
		    {
					get { return	    	"Ägypten"; }
			}
		

		public string Country_England
		    {
					get { return	    	"England"; }
			}
		

		public string Country_Estonia
		    {
					get { return	    	"Estland"; }
			}
		

		public string Country_Finland
		    {
					get { return	    	"Finnland"; }
			}
		

		public string Country_France
		    {
					get { return	    	"Frankreich"; }
			}
		

		public string Country_Germany
		    {
					get { return	    	"Deutschland"; }
			}
		

		public string Country_Greece
		    {
					get { return	    	"Griechenland"; }
			}
		

		/// <summary>
		/// The value is written as two words. It is a plain literal with no format item.
		/// </summary>
		public string Country_HongKong
		    {
					get { return	    	"Hong Kong"; }
			}
		

		public string Country_Hungary
		    {
					get { return	    	"Ungarn"; }
			}
		

		public string Country_Iceland
		    {
					get { return	    	"Island"; }
			}
		

		public string Country_India
		    {
					get { return	    	"Indien"; }
			}
		

		public string Country_Indonesia
		    {
					get { return	    	"Indonesien"; }
			}
		

		public string Country_Ireland
		    {
					get { return	    	"Irland"; }
			}
		

		public string Country_Israel
		    {
					get { return	    	"Israel"; }
			}
		

		public string Country_Italy
		    {
					get { return	    	"Italien"; }
			}
		

		public string Country_Japan
		    {
					get { return	    	"Japan"; }
			}
		

		public string Country_Kazakhstan
		    {
					get { return	    	"Kasachstan"; }
			}
		

		public string Country_Kuwait
		    {
					get { return	    	"Kuwait"; }
			}
		

		public string Country_Latvia
		    {
					get { return	    	"Lettland"; }
			}
		

		public string Country_Lebanon
		    {
					get { return	    	"Libanon"; }
			}
		

		public string Country_Lithuania
		    {
					get { return	    	"Litauen"; }
			}
		

		public string Country_Luxembourg
		    {
					get { return	    	"Luxemburg"; }
			}
		

		public string Country_Malaysia
		    {
					get { return	    	"Malaysia"; }
			}
		

		public string Country_Malta
		    {
					get { return	    	"Malta"; }
			}
		

		public string Country_Mexico
		    {
					get { return	    	"Mexiko"; }
			}
		

		public string Country_Netherlands
		    {
					get { return	    	"Niederlande"; }
			}
		

		public string Country_NewZealand
		    {
					get { return	    	"Neuseeland"; }
			}
		

		public string Country_Norway
		    {
					get { return	    	"Norwegen"; }
			}
		

		public string Country_Pakistan
		    {
					get { return	    	"Pakistan"; }
			}
		

		public string Country_Paraguay
		    {
					get { return	    	"Paraguay"; }
			}
		

		public string Country_Peru
		    {
					get { return	    	"Peru"; }
			}
		

		public string Country_Philippines
		    {
					get { return	    	"Philippinen"; }
			}
		

		/// <summary>
		/// This is an ordinary member of the Country_ group even though its text names no country.
		/// Nothing in this class separates it from the real countries.
		/// </summary>
		public string Country_Pirate
		    {
					get { return	    	"Piraten"; }
			}
		

		public string Country_Poland
		    {
					get { return	    	"Polen"; }
			}
		

		public string Country_Portugal
		    {
					get { return	    	"Portugal"; }
			}
		

		public string Country_Qatar
		    {
					get { return	    	"Katar"; }
			}
		

		public string Country_Romania
		    {
					get { return	    	"Rumänien"; }
			}
		

		public string Country_Russia
		    {
					get { return	    	"Russland"; }
			}
		

		public string Country_SaudiArabia
		    {
					get { return	    	"Saudi-Arabien"; }
			}
		

		public string Country_Scotland
		    {
					get { return	    	"Schottland"; }
			}
		

		public string Country_Singapore
		    {
					get { return	    	"Singapur"; }
			}
		

		public string Country_Slovakia
		    {
					get { return	    	"Slowakei"; }
			}
		

		public string Country_Slovenia
		    {
					get { return	    	"Slowenien"; }
			}
		

		public string Country_SouthAfrica
		    {
					get { return	    	"Südafrika"; }
			}
		

		public string Country_SouthKorea
		    {
					get { return	    	"Südkorea"; }
			}
		

		public string Country_Spain
		    {
					get { return	    	"Spanien"; }
			}
		

		public string Country_Sweden
		    {
					get { return	    	"Schweden"; }
			}
		

		public string Country_Switzerland
		    {
					get { return	    	"Schweiz"; }
			}
		

		/// <summary>
		/// Like Country_Pirate, this sits in the Country_ group while its value is a sport, not a
		/// place.
		/// </summary>
		public string Country_TableTennis
		    {
					get { return	    	"Tischtennis"; }
			}
		

		public string Country_Taiwan
		    {
					get { return	    	"Taiwan"; }
			}
		

		public string Country_Thailand
		    {
					get { return	    	"Thailand"; }
			}
		

		public string Country_Turkey
		    {
					get { return	    	"Türkei"; }
			}
		

		public string Country_Ukraine
		    {
					get { return	    	"Ukraine"; }
			}
		

		public string Country_UnitedArabEmirates
		    {
					get { return	    	"Vereinigte Arabische Emirate"; }
			}
		

		public string Country_UnitedKingdom
		    {
					get { return	    	"Vereinigtes Königreich"; }
			}
		

		/// <summary>
		/// The shown text does not repeat the word in the property name. Code refers to the
		/// property by name, so the text can change without affecting callers.
		/// </summary>
		public string Country_UnitedNationsOfMiletix
		    {
					get { return	    	"Vereinigte Kuto-Nationen"; }
			}
		

		/// <summary>
		/// The value is an abbreviation, while most Country_ values are full names. It is returned
		/// unchanged like the others.
		/// </summary>
		public string Country_UnitedStates
		    {
					get { return	    	"USA"; }
			}
		

		public string Country_Uruguay
		    {
					get { return	    	"Uruguay"; }
			}
		

		public string Country_Vietnam
		    {
					get { return	    	"Vietnam"; }
			}
		

		public string Country_Wales
		    {
					get { return	    	"Wales"; }
			}
		

		/// <summary>
		/// This is a plain literal with no placeholder. Unlike the greeting texts, it needs no name
		/// argument and can be shown directly.
		/// </summary>
		public string Default_Name
		    {
					get { return	    	"Spieler1"; }
			}
		

		public string DisconnectConfirm_Body
		    {
					get { return	    	"Möchtest du wirklich die Verbindung trennen und zum Startbildschirm zurück?"; }
			}
		

		public string DisconnectConfirm_Title
		    {
					get { return	    	"Verbindung trennen?"; }
			}
		

		/// <summary>
		/// The P1 text names no one, while the P2 text takes the other player's name through {0}.
		/// The two cannot be swapped without changing the arguments.
		/// </summary>
		public string DisqualificationSplash_P1Disqualification
		    {
					get { return	    	"Du bist raus!"; }
			}
		

		public string DisqualificationSplash_P2Disqualification
		    {
					get { return	    	"{0} disqualifiziert!"; }
			}
		

		/// <summary>
		/// The text needs four arguments, {0} to {3}. Passing only three makes string.Format throw
		/// a FormatException, because index 3 has no value. The middle line between the two \r\n
		/// escapes holds a single space.
		/// </summary>
		public string Email_Body
		    {
					get { return	    	"Hallo Leute,\r\n \r\nIch spiele Table-Tennis-Touch-Version {0} auf meinem {1} ({2}) mit {3} und ich denke Folgendes …"; }
			}
		

		/// <summary>
		/// Each EventDescription number matches the EventName with the same number. For example, 00
		/// goes with Präzisionszonen, 02 with Skittles and 25 with Kleines Haus II; the numbered
		/// events that have a description all carry mini-game names.
		/// </summary>
		public string EventDescription_00
		    {
					get { return	    	"Wiff Waff schießt mit Bällen, du triffst so viele Zonen wie möglich. Ganz leicht!"; }
			}
		

		public string EventDescription_02
		    {
					// The 90-second limit is written into this text and into _04 and _07. Changing
					// a time limit means editing each of these literals.
					get { return	    	"Hol in 90 Sekunden so viele Skittles runter wie möglich."; }
			}
		

		public string EventDescription_04
		    {
					get { return	    	"Ballwechsel! Schaffe in 90 Sekunden so viele Returns wie möglich."; }
			}
		

		public string EventDescription_07
		    {
					get { return	    	"Mach in 90 Sekunden so viele Aufschläge wie möglich in das Haus."; }
			}
		

		public string EventDescription_09
		    {
					get { return	    	"Ballwechsel gegen einen fiesen Gegner. Hast du genug Zeit?"; }
			}
		

		public string EventDescription_11
		    {
					get { return	    	"Ballwechsel an winzigen Tischen! Kannst du deine Goldmedaille verteidigen?"; }
			}
		

		public string EventDescription_13
		    {
					get { return	    	"Meistere die Ballkontrolle, indem du Ziele auf einem zusammengeklappten Tisch triffst."; }
			}
		

		public string EventDescription_16
		    {
					get { return	    	"In dieser schwierigeren Skittles-Herausforderung dreht Wiff Waff voll auf!"; }
			}
		

		/// <summary>
		/// The text pairs with EventName_18, the second run of the zones event, and describes what
		/// changed from EventDescription_00.
		/// </summary>
		public string EventDescription_18
		    {
					get { return	    	"Die Ziele sind kleiner und die Bälle schneller."; }
			}
		

		public string EventDescription_20
		    {
					get { return	    	"Ballwechsel an winzigen Tischen gegen einen Gegner mit fiesem Spin!"; }
			}
		

		public string EventDescription_22
		    {
					get { return	    	"Halbtisch wurde gerade schwieriger. Die Ringe bleiben nicht bestehen!"; }
			}
		

		public string EventDescription_25
		    {
					// The sentence gives no number of seconds. It refers only to earning time, so
					// no time argument is needed.
					get { return	    	"Triff schnell mit dem Aufschlag in die Häuser, um dir die benötigte Zeit zu verschaffen."; }
			}
		

		/// <summary>
		/// The field labels in this group end with a colon, so a value placed after them reads as
		/// that field's content.
		/// </summary>
		public string EventDetails_ArenaTitle
		    {
					get { return	    	"Arena:"; }
			}
		

		public string EventDetails_Challenge
		    {
					get { return	    	"Herausforderung:"; }
			}
		

		public string EventDetails_Challenger
		    {
					get { return	    	"Herausforderer:"; }
			}
		

		public string EventDetails_EventType
		    {
					get { return	    	"Eventtyp:"; }
			}
		

		public string EventDetails_GameStyle
		    {
					get { return	    	"Spielstil:"; }
			}
		

		/// <summary>
		/// MiniGame, Throwdown, Tournament and Training have no colon, unlike the field labels
		/// around them. Text placed after them gets no separator from these values.
		/// </summary>
		public string EventDetails_MiniGame
		    {
					get { return	    	"Minispiel"; }
			}
		

		public string EventDetails_SessionCoach
		    {
					get { return	    	"Trainer:"; }
			}
		

		public string EventDetails_SessionDetails
		    {
					get { return	    	"Details:"; }
			}
		

		public string EventDetails_SpecialGuest
		    {
					get { return	    	"Sondergast:"; }
			}
		

		public string EventDetails_Throwdown
		    {
					get { return	    	"Duell"; }
			}
		

		public string EventDetails_TopPrize
		    {
					get { return	    	"Hauptpreis:"; }
			}
		

		public string EventDetails_Tournament
		    {
					get { return	    	"Turnier"; }
			}
		

		public string EventDetails_Training
		    {
					get { return	    	"Training"; }
			}
		

		public string EventName_00
		    {
					get { return	    	"Präzisionszonen"; }
			}
		

		public string EventName_01
		    {
					get { return	    	"Rubber Vision Open"; }
			}
		

		public string EventName_02
		    {
					get { return	    	"Skittles"; }
			}
		

		public string EventName_03
		    {
					get { return	    	"Champion Chaudhary"; }
			}
		

		public string EventName_04
		    {
					get { return	    	"Maximale Returns"; }
			}
		

		public string EventName_05
		    {
					// The apostrophe is an ordinary character in a regular C# string literal and
					// needs no escape.
					get { return	    	"Vasquez' Vorlage"; }
			}
		

		public string EventName_06
		    {
					// The German quotation marks are part of the event name. Unlike
					// ArcadeLockedEventDetails_Body, there is no {0} between them, so the name is
					// fixed.
					get { return	    	"Liga „Completely Batty“"; }
			}
		

		public string EventName_07
		    {
					get { return	    	"Kleines Haus"; }
			}
		

		public string EventName_08
		    {
					get { return	    	"Club-Meisterschaft"; }
			}
		

		public string EventName_09
		    {
					get { return	    	"Maximale Returns II"; }
			}
		

		public string EventName_10
		    {
					get { return	    	"Satellitenturnier „Spin Doctors“"; }
			}
		

		public string EventName_11
		    {
					get { return	    	"Quadrate"; }
			}
		

		public string EventName_12
		    {
					get { return	    	"Halvorsens Hort"; }
			}
		

		public string EventName_13
		    {
					get { return	    	"Halbtisch"; }
			}
		

		public string EventName_14
		    {
					get { return	    	"Bengtsson Beine machen"; }
			}
		

		public string EventName_15
		    {
					get { return	    	"Liga „Short Back And Sides“"; }
			}
		

		public string EventName_16
		    {
					get { return	    	"Skittles II"; }
			}
		

		public string EventName_17
		    {
					get { return	    	"Nationalqualifikation"; }
			}
		

		public string EventName_18
		    {
					get { return	    	"Präzisionszonen II"; }
			}
		

		public string EventName_19
		    {
					get { return	    	"Slick Dangerous Invitational"; }
			}
		

		public string EventName_20
		    {
					get { return	    	"Quadrate II"; }
			}
		

		public string EventName_21
		    {
					get { return	    	"Ferreira Rocher"; }
			}
		

		public string EventName_22
		    {
					get { return	    	"Halbtisch II"; }
			}
		

		public string EventName_23
		    {
					get { return	    	"Lulz mit Schulz"; }
			}
		

		public string EventName_24
		    {
					get { return	    	"Liga „High Hits Hyper“"; }
			}
		

		public string EventName_25
		    {
					get { return	    	"Kleines Haus II"; }
			}
		

		public string EventName_26
		    {
					get { return	    	"Weltmeisterschaft"; }
			}
		

		/// <summary>
		/// The six ...1Title members give the first-run names with a trailing I. The matching
		/// numbered EventName members, such as EventName_00, return the same word without it.
		/// </summary>
		public string EventName_AccuracyZones1Title
		    {
					get { return	    	"Präzisionszonen I"; }
			}
		

		public string EventName_HalfTable1Title
		    {
					get { return	    	"Halbtisch I"; }
			}
		

		public string EventName_LittleHouses1Title
		    {
					get { return	    	"Kleines Haus I"; }
			}
		

		public string EventName_MostReturns1Title
		    {
					get { return	    	"Maximale Returns I"; }
			}
		

		public string EventName_Skittles1Title
		    {
					get { return	    	"Skittles I"; }
			}
		

		public string EventName_Squares1Title
		    {
					get { return	    	"Quadrate I"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 11, "Best-of-3") gives "in einem Match bis 11", a line
		/// break, and then "Best-of-3". Both arguments are required.
		/// </summary>
		public string EventSheet_InAFirstToMatch
		    {
					get { return	    	"in einem Match bis {0}\r\n{1}"; }
			}
		

		public string EventSheet_Next
		    {
					get { return	    	"Nächster"; }
			}
		

		/// <summary>
		/// gg. is literal text between the two names. For example, string.Format(value, "Spieler1",
		/// "Gast") gives "Spieler1 gg. Gast. Viel Glück!".
		/// </summary>
		public string EventSheet_P1VsP2GoodLuck
		    {
					get { return	    	"{0} gg. {1}. Viel Glück!"; }
			}
		

		public string EventSheet_Title
		    {
					get { return	    	"Event"; }
			}
		

		/// <summary>
		/// The guest text puts the host's name at the end through {0}, and FooterHost puts the
		/// player's own name first. Each takes exactly one argument.
		/// </summary>
		public string EventTypeSelect_FooterGuest
		    {
					get { return	    	"Warte auf Spieltypauswahl von {0}"; }
			}
		

		public string EventTypeSelect_FooterHost
		    {
					get { return	    	"{0}, du bist der Host! Wähle jetzt deinen Spieltyp ..."; }
			}
		

		public string fault_EM
		    {
					get { return	    	"Fehler!"; }
			}
		

		public string final
		    {
					get { return	    	"Finale"; }
			}
		

		/// <summary>
		/// The point targets and set counts are written into each of these literals.
		/// MatchIntroduction_FirstTo builds the same phrase from arguments instead.
		/// </summary>
		public string First_to_11_Best_of_3
		    {
					get { return	    	"Bis 11 Punkte, Best-of-3"; }
			}
		

		public string First_to_11_Best_of_5
		    {
					get { return	    	"Bis 11 Punkte, Best-of-5"; }
			}
		

		public string First_to_11_Single_Set
		    {
					get { return	    	"Bis 11 Punkte, ein Satz"; }
			}
		

		public string First_to_5_Best_of_3
		    {
					get { return	    	"Bis 5 Punkte, Best-of-3"; }
			}
		

		public string First_to_5_Single_Set
		    {
					get { return	    	"Bis 5 Punkte, ein Satz"; }
			}
		

		public string ForfeitConfirm_Body
		    {
					get { return	    	"Wenn du jetzt gehst, bekommst du deinen Prestigebonus für Fairplay nicht."; }
			}
		

		public string ForfeitConfirm_Title
		    {
					get { return	    	"Aufgeben?"; }
			}
		

		public string ForfeitSplash_Text
		    {
					get { return	    	"{0} gibt auf!"; }
			}
		

		public string Game_Service_Play
		    {
					get { return	    	"Play Spiele"; }
			}
		

		/// <summary>
		/// The English words in parentheses are fixed text. They do not use best_of_PH's {0}, so
		/// they cannot show other counts.
		/// </summary>
		public string GameResults_BestOfFive
		    {
					get { return	    	"(Best-of-Five)"; }
			}
		

		public string GameResults_BestOfOne
		    {
					get { return	    	"(Best-of-One)"; }
			}
		

		public string GameResults_BestOfThree
		    {
					get { return	    	"(Best-of-Three)"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 2) gives "Spiel 2!". The exclamation mark stays
		/// directly after the argument.
		/// </summary>
		public string GameResults_Title
		    {
					get { return	    	"Spiel {0}!"; }
			}
		

		/// <summary>
		/// Game Center is named directly in the text, while Lobby_GameCenterFailBody and
		/// ModeSelect_Footer use the {{GameService}} token. string.Format does not replace that
		/// token with a service name.
		/// </summary>
		public string GameService_AreYouSignedInToGameCenter
		    {
					get { return	    	"Bist du bei Game Center angemeldet?"; }
			}
		

		public string GameService_SignIn
		    {
					get { return	    	"Anmelden"; }
			}
		

		public string GameService_UpgradeRequired
		    {
					get { return	    	"Update erforderlich"; }
			}
		

		/// <summary>
		/// The blank line between the question and the request holds two spaces between its \r\n
		/// escapes. The text has no format item.
		/// </summary>
		public string GameService_YouNeedToUpgradeYourGooglePlay
		    {
					get { return	    	"Du musst deine App\r\nGoogle Play Services aktualisieren.\r\n  \r\nMöchtest du das jetzt tun?"; }
			}
		

		/// <summary>
		/// The service name is fixed in the text, as in GameService_AreYouSignedInToGameCenter. No
		/// argument can change it.
		/// </summary>
		public string GameService_YoureNotSignedIn
		    {
					get { return	    	"Du bist nicht bei Game Center angemeldet. Melde dich an und komm dann zurück!"; }
			}
		

		public string GameServiceMenuView_Achievements
		    {
					get { return	    	"Erfolge"; }
			}
		

		public string GameServiceMenuView_Goodbye
		    {
					get { return	    	"Tschüss!"; }
			}
		

		public string GameServiceMenuView_Leaderboards
		    {
					get { return	    	"Bestenliste"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Spieler1") gives "Willkommen, Spieler1", with no
		/// closing punctuation.
		/// </summary>
		public string GameServiceMenuView_WelcomePlayer
		    {
					get { return	    	"Willkommen, {0}"; }
			}
		

		public string get_ready_EM
		    {
					get { return	    	"Mach dich bereit!"; }
			}
		

		public string GlassTable_ExtraTime
		    {
					get { return	    	"Verlängerung"; }
			}
		

		/// <summary>
		/// The text is identical to TournamentType_GroupBasedKnockout, and the literals are
		/// independent.
		/// </summary>
		public string Group_Based_Knockout
		    {
					get { return	    	"Gruppenbasiertes K.-o.-System"; }
			}
		

		public string group_stage
		    {
					get { return	    	"Gruppenphase"; }
			}
		

		public string GroupBasedKnockoutEvent_ChampionshipPoint
		    {
					get { return	    	"Championshippunkt"; }
			}
		

		/// <summary>
		/// The positions 2, 3 and 4 and the group size 4 are written into these three literals.
		/// None of them uses a format item.
		/// </summary>
		public string GroupBasedKnockoutEvent_GroupStageExit2Of4
		    {
					get { return	    	"Ausscheiden in der Gruppenphase (2. von 4)"; }
			}
		

		public string GroupBasedKnockoutEvent_GroupStageExit3Of4
		    {
					get { return	    	"Ausscheiden in der Gruppenphase (3. von 4)"; }
			}
		

		public string GroupBasedKnockoutEvent_GroupStageExit4Of4
		    {
					get { return	    	"Ausscheiden in der Gruppenphase (4. von 4)"; }
			}
		

		public string High_Score
		    {
					get { return	    	"Rekord"; }
			}
		

		/// <summary>
		/// The HowToPlay descriptions wrap their sentence in German quotation marks, and those
		/// marks are part of the returned value.
		/// </summary>
		public string HowToPlay_AccuracyZones1Description2
		    {
					get { return	    	"„Triff mit verschiedenen Schlagarten alle Zonen.“"; }
			}
		

		public string HowToPlay_AccuracyZones2Description2
		    {
					get { return	    	"„Mit Beständigkeit kommst du zum Erfolg!“"; }
			}
		

		public string HowToPlay_HalfTable1Description2
		    {
					get { return	    	"„Achte auf Multiplikatoren für eine hohe Punktzahl.“"; }
			}
		

		public string HowToPlay_HalfTable2Description2
		    {
					get { return	    	"„Ja, das ist schwer! Achte mehr auf Multiplikatoren als auf die Ziele mit den meisten Punkten.“"; }
			}
		

		public string HowToPlay_HowToPlay
		    {
					get { return	    	"So wird gespielt"; }
			}
		

		public string HowToPlay_LittleHouses1Description2
		    {
					get { return	    	"„Du musst dem Ball Spin verpassen - denk an den Aufschlag für Fortgeschrittene!“"; }
			}
		

		public string HowToPlay_LittleHouses2Description2
		    {
					get { return	    	"„Die Zeit läuft, also musst du schnell sein!“"; }
			}
		

		public string HowToPlay_MostReturns1Description2
		    {
					get { return	    	"„Hier geht es um Ausdauer und Konzentration.“"; }
			}
		

		public string HowToPlay_MostReturns2Description2
		    {
					get { return	    	"„Hol dir Zeitboni, indem du den Ball an ihm vorbeikriegst. Aber nicht zu viele!“"; }
			}
		

		public string HowToPlay_Skittles1Description2
		    {
					get { return	    	"„Sorge für gerade Linien vom Ball zum Skittle.“"; }
			}
		

		public string HowToPlay_Skittles2Description2
		    {
					get { return	    	"„Mit ausholenden, schnellen Schlägen bekommt der Ball mehr Schmackes.“"; }
			}
		

		public string HowToPlay_Squares1Description2
		    {
					get { return	    	"„Bleib entspannt, atme durch und konzentrier dich.“"; }
			}
		

		public string HowToPlay_Squares2Description2
		    {
					get { return	    	"„Das mag unmöglich aussehen. Ist es aber nicht. Hol dir den Multiplikator!“"; }
			}
		

		/// <summary>
		/// The numbered variants in each InGameNotifications group are separate members. Nothing in
		/// this class chooses among them.
		/// </summary>
		public string InGameNotifications_Ace01
		    {
					get { return	    	"Ass!"; }
			}
		

		/// <summary>
		/// This is the only BadServe variant with {0}. It needs a name argument, and the other
		/// three take none.
		/// </summary>
		public string InGameNotifications_BadServe01
		    {
					get { return	    	"{0}, Konzentration!"; }
			}
		

		public string InGameNotifications_BadServe02
		    {
					get { return	    	"Kein guter Aufschlag"; }
			}
		

		public string InGameNotifications_BadServe03
		    {
					get { return	    	"Bleib konzentriert"; }
			}
		

		public string InGameNotifications_BadServe04
		    {
					get { return	    	"So doch nicht"; }
			}
		

		public string InGameNotifications_CpuAttackedBasicServe01
		    {
					get { return	    	"Wir werden einen besseren Aufschlag brauchen!"; }
			}
		

		public string InGameNotifications_CpuAttackedBasicServe02
		    {
					get { return	    	"Denk an den Aufschlag für Fortgeschrittene"; }
			}
		

		public string InGameNotifications_Fantastic01
		    {
					get { return	    	"Hervorragend!"; }
			}
		

		public string InGameNotifications_Fantastic02
		    {
					get { return	    	"Fantastisch!"; }
			}
		

		public string InGameNotifications_Fantastic03
		    {
					get { return	    	"Spitze!"; }
			}
		

		public string InGameNotifications_Fantastic04
		    {
					get { return	    	"Perfekt!"; }
			}
		

		public string InGameNotifications_Fantastic05
		    {
					get { return	    	"Einfach nur perfekt!"; }
			}
		

		public string InGameNotifications_Fantastic06
		    {
					get { return	    	"Ausgezeichnet!"; }
			}
		

		public string InGameNotifications_Fantastic07
		    {
					get { return	    	"Weltklasse!"; }
			}
		

		public string InGameNotifications_Good01
		    {
					get { return	    	"Genau so!"; }
			}
		

		public string InGameNotifications_Good02
		    {
					get { return	    	"Jawoll!"; }
			}
		

		public string InGameNotifications_Good03
		    {
					get { return	    	"Recht so!"; }
			}
		

		public string InGameNotifications_Good04
		    {
					get { return	    	"Tolle Sache!"; }
			}
		

		/// <summary>
		/// The hyphen joins the argument to Stil. For example, string.Format(value, "Europa") gives
		/// "Klassischer Europa-Stil!".
		/// </summary>
		public string InGameNotifications_Good05
		    {
					get { return	    	"Klassischer {0}-Stil!"; }
			}
		

		public string InGameNotifications_Good06
		    {
					get { return	    	"Und zack!"; }
			}
		

		public string InGameNotifications_Good07
		    {
					get { return	    	"Beeindruckend!"; }
			}
		

		public string InGameNotifications_Good08
		    {
					get { return	    	"Super gemacht!"; }
			}
		

		public string InGameNotifications_Good09
		    {
					get { return	    	"Aufs Gesicht!"; }
			}
		

		public string InGameNotifications_Good10
		    {
					get { return	    	"Superschlag!"; }
			}
		

		public string InGameNotifications_Good11
		    {
					get { return	    	"Toll gemacht!"; }
			}
		

		public string InGameNotifications_Good12
		    {
					get { return	    	"Zack!"; }
			}
		

		public string InGameNotifications_Good13
		    {
					get { return	    	"Fantastisch gespielt!"; }
			}
		

		public string InGameNotifications_Good14
		    {
					get { return	    	"Großartig!"; }
			}
		

		public string InGameNotifications_Great01
		    {
					get { return	    	"Spitzenklasse!"; }
			}
		

		public string InGameNotifications_Great02
		    {
					get { return	    	"Tolles Tischtennis!"; }
			}
		

		public string InGameNotifications_Great03
		    {
					get { return	    	"Göttlich gespielt!"; }
			}
		

		public string InGameNotifications_Long01
		    {
					get { return	    	"Ganz schön lang!"; }
			}
		

		public string InGameNotifications_LostLongRally01
		    {
					get { return	    	"Nach der ganzen Mühe!"; }
			}
		

		public string InGameNotifications_LostLongRally02
		    {
					get { return	    	"Guter Versuch!"; }
			}
		

		public string InGameNotifications_LostLongRally03
		    {
					get { return	    	"Die Macht ist stark in diesem hier"; }
			}
		

		public string InGameNotifications_LostLongRally04
		    {
					get { return	    	"Pech gehabt!"; }
			}
		

		public string InGameNotifications_LostLongRally05
		    {
					// InGameNotifications_LostPoint01 returns the same text, and the two literals
					// are independent.
					get { return	    	"So ein Pech!"; }
			}
		

		public string InGameNotifications_LostOnEdge01
		    {
					get { return	    	"Knapp!"; }
			}
		

		public string InGameNotifications_LostOnEdge02
		    {
					get { return	    	"Gerade so!"; }
			}
		

		public string InGameNotifications_LostOnEdge03
		    {
					get { return	    	"Haarscharf!"; }
			}
		

		public string InGameNotifications_LostOnNet01
		    {
					get { return	    	"Pass auf das Netz auf!"; }
			}
		

		public string InGameNotifications_LostOnNet02
		    {
					get { return	    	"Netzball!"; }
			}
		

		public string InGameNotifications_LostOnNet03
		    {
					get { return	    	"Netz!"; }
			}
		

		public string InGameNotifications_LostPoint01
		    {
					get { return	    	"So ein Pech!"; }
			}
		

		public string InGameNotifications_MissedServe01
		    {
					get { return	    	"Aufwachen, Schlafmütze!"; }
			}
		

		public string InGameNotifications_MissedServe02
		    {
					get { return	    	"Och nee!"; }
			}
		

		public string InGameNotifications_Placement01
		    {
					get { return	    	"Super platziert!"; }
			}
		

		public string InGameNotifications_SideSpin01
		    {
					get { return	    	"Toller Seitenspin!"; }
			}
		

		public string InGameNotifications_SideSpin02
		    {
					get { return	    	"Schön aus dem Handgelenk raus!"; }
			}
		

		public string InGameNotifications_SmashGood01
		    {
					get { return	    	"Super geschmettert!"; }
			}
		

		public string InGameNotifications_SmashGood02
		    {
					get { return	    	"Römms!"; }
			}
		

		public string InGameNotifications_SmashGreat01
		    {
					get { return	    	"Boah!"; }
			}
		

		public string InGameNotifications_SmashGreat02
		    {
					get { return	    	"Mit Schmackes!"; }
			}
		

		public string InGameNotifications_SmashGreat03
		    {
					get { return	    	"Es kann nur einen geben!"; }
			}
		

		public string InGameNotifications_Stamina01
		    {
					get { return	    	"Fantastischer Ballwechsel!"; }
			}
		

		public string InGameNotifications_Stamina02
		    {
					get { return	    	"Unglaubliche Ausdauer!"; }
			}
		

		public string InGameNotifications_Stamina03
		    {
					get { return	    	"Ein absoluter Marathon!"; }
			}
		

		public string InGameNotifications_Volley01
		    {
					get { return	    	"Lass den Ball aufspringen!"; }
			}
		

		public string InGameNotifications_Volley02
		    {
					get { return	    	"Der Ball muss erst aufspringen!"; }
			}
		

		/// <summary>
		/// The text matches PlayerCards_AllGoldLevelBody, and each is edited separately.
		/// </summary>
		public string King_Pong
		    {
					get { return	    	"King Pong"; }
			}
		

		/// <summary>
		/// The abbreviation contains a space after the period, and that space is part of the value.
		/// </summary>
		public string Knockout
		    {
					get { return	    	"K. o."; }
			}
		

		public string KnockoutEvent_FirstRoundExit
		    {
					get { return	    	"Ausscheiden in 1. Runde"; }
			}
		

		public string KnockoutEvent_SecondRoundExit
		    {
					get { return	    	"Ausscheiden in 2. Runde"; }
			}
		

		public string KnockoutEvent_TournamentPoint
		    {
					get { return	    	"Turnierpunkt"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Club-Meisterschaft") gives "Club-Meisterschaft:
		/// Viertelfinale.". The Horizontal forms end with a period.
		/// </summary>
		public string KnockoutHorizontal_Quarters
		    {
					get { return	    	"{0}: Viertelfinale."; }
			}
		

		public string KnockoutHorizontal_Round2
		    {
					get { return	    	"{0}: 2. Runde."; }
			}
		

		public string KnockoutHorizontal_Start
		    {
					get { return	    	"Willkommen zum Turnier: {0}. Viel Glück!"; }
			}
		

		/// <summary>
		/// The words match KnockoutHorizontal_Quarters without the final period. The two values
		/// differ by that one character.
		/// </summary>
		public string KnockoutVertical_Quarters
		    {
					get { return	    	"{0}: Viertelfinale"; }
			}
		

		public string KnockoutVertical_Start
		    {
					get { return	    	"{0} fängt mit einer Gruppenphase an. Viel Glück!"; }
			}
		

		public string League
		    {
					get { return	    	"Liga"; }
			}
		

		/// <summary>
		/// The table column headings are single letters or short abbreviations. GoalsScored returns
		/// P and GoalsConceded returns G, so the letter does not echo the property name.
		/// </summary>
		public string LeagueTable_GamesPlayed
		    {
					get { return	    	"Sp."; }
			}
		

		public string LeagueTable_GoalsConceded
		    {
					get { return	    	"G"; }
			}
		

		public string LeagueTable_GoalsScored
		    {
					get { return	    	"P"; }
			}
		

		/// <summary>
		/// The value keeps a trailing space after the sentence, so text added directly after it
		/// stays separated. For example, string.Format(value, 2) gives "Du hast die Gruppenphase
		/// auf dem 2. Platz abgeschlossen. ".
		/// </summary>
		public string LeagueTable_GroupStageSummaryTicker
		    {
					get { return	    	"Du hast die Gruppenphase auf dem {0}. Platz abgeschlossen. "; }
			}
		

		/// <summary>
		/// {1} comes before {0} in the text, but the argument order is still by index. For example,
		/// string.Format(value, 2, "Cup") gives "Cup, Gruppenphase: Match 2 von 3".
		/// </summary>
		public string LeagueTable_GroupStageTicker
		    {
					get { return	    	"{1}, Gruppenphase: Match {0} von 3"; }
			}
		

		public string LeagueTable_KnockoutsTicker
		    {
					get { return	    	"Weiter in die K.-o.-Phase!"; }
			}
		

		public string LeagueTable_LeagueStandings
		    {
					get { return	    	"Ligatabelle"; }
			}
		

		public string LeagueTable_Losses
		    {
					get { return	    	"N"; }
			}
		

		public string LeagueTable_MatchesCompleted
		    {
					get { return	    	"Matches"; }
			}
		

		/// <summary>
		/// The text needs three arguments. For example, string.Format(value, "Spieler1", 2, 6)
		/// gives "Spieler1 schneidet als 2. (von 6) ab".
		/// </summary>
		public string LeagueTable_MatchesFinished
		    {
					get { return	    	"{0} schneidet als {1}. (von {2}) ab"; }
			}
		

		public string LeagueTable_Pts
		    {
					get { return	    	"Pkt."; }
			}
		

		/// <summary>
		/// The trailing space is part of the value. Anything appended straight after it starts one
		/// space later without extra handling.
		/// </summary>
		public string LeagueTable_StandingsSummaryCongratulationsTicker
		    {
					get { return	    	"Glückwunsch! "; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 3, "Liga") gives "Du bist 3. im Event „Liga“.". The
		/// period after {0} turns the number into a German ordinal.
		/// </summary>
		public string LeagueTable_StandingsSummaryTicker
		    {
					get { return	    	"Du bist {0}. im Event „{1}“."; }
			}
		

		/// <summary>
		/// The argument order is swapped as in LeagueTable_GroupStageTicker, and the match total 5
		/// is fixed text. string.Format(value, 4, "Liga") gives "Liga: Match 4 von 5".
		/// </summary>
		public string LeagueTable_StandingsTicker
		    {
					get { return	    	"{1}: Match {0} von 5"; }
			}
		

		public string LeagueTable_StandingsTickerLastMatch
		    {
					get { return	    	"Das letzte Match des Events „{0}“. Viel Glück!"; }
			}
		

		/// <summary>
		/// The two names are placed on separate lines with gg. between them. For example,
		/// string.Format(value, "A", "B") gives "A", "gg." and "B" on three lines.
		/// </summary>
		public string LeagueTable_VS
		    {
					get { return	    	"{0}\r\ngg.\r\n{1}"; }
			}
		

		public string LeagueTable_Wins
		    {
					get { return	    	"S"; }
			}
		

		/// <summary>
		/// These three values start in lower case, so each reads as a continuation of a sentence,
		/// not one on its own.
		/// </summary>
		public string LeagueWonAfterLosingLastMatchAnimator_But
		    {
					get { return	    	"aber"; }
			}
		

		public string LeagueWonAfterLosingLastMatchAnimator_YouLost
		    {
					get { return	    	"du hast verloren"; }
			}
		

		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
		    {
					get { return	    	"du hast die Liga gewonnen!"; }
			}
		

		/// <summary>
		/// The vertical bar is a literal character in the returned text, and string.Format gives it
		/// no meaning.
		/// </summary>
		public string Lessons_AdvancedServe
		    {
					get { return	    	"Profi|Aufschlag"; }
			}
		

		public string Lessons_Serve
		    {
					get { return	    	"Aufschlag"; }
			}
		

		public string Lessons_Spin
		    {
					get { return	    	"Spin"; }
			}
		

		public string Lessons_Title
		    {
					get { return	    	"Lektionen"; }
			}
		

		public string Level_Unlocked
		    {
					get { return	    	"Freigeschaltet"; }
			}
		

		/// <summary>
		/// The body opens with the ellipsis that closes LittleHouseLegacyDialog_Title, so title and
		/// body read as one sentence. The blank line and the next line begin with two spaces, and
		/// DOPPELTIPPE is upper case in the literal.
		/// </summary>
		public string LittleHouseLegacyDialog_Body
		    {
					get { return	    	"... selbst für einen Computer!\r\n  \r\n  Den Ball schaffst du nur mit deinem Aufschlag für Fortgeschrittene. Denk an dein Training (und DOPPELTIPPE, um wie ein Profi aufzuschlagen)."; }
			}
		

		public string LittleHouseLegacyDialog_Title
		    {
					get { return	    	"Das ist unmöglich ..."; }
			}
		

		public string Lobby_AcceptRequestBody
		    {
					get { return	    	"Möchtest du gegen {0} spielen?"; }
			}
		

		public string Lobby_AcceptRequestTitle
		    {
					get { return	    	"Einladung annehmen?"; }
			}
		

		public string Lobby_ConnectingP2Body
		    {
					get { return	    	"Wir stellen die Verbindung her."; }
			}
		

		public string Lobby_ConnectingP2Title
		    {
					get { return	    	"Verbinde ..."; }
			}
		

		public string Lobby_ConnectionFailBody
		    {
					get { return	    	"Verbindung aktuell nicht möglich. Überprüf die Stecker und versuch es noch mal!"; }
			}
		

		public string Lobby_ConnectionFailTitle
		    {
					get { return	    	"Verbindungsfehler!"; }
			}
		

		public string Lobby_Discovering
		    {
					get { return	    	"Suche Gegner in deinem lokalen Netzwerk."; }
			}
		

		public string Lobby_FailedHandshakingBody
		    {
					get { return	    	"Mit deinem Gegner ist nichts anzufangen. Tut uns leid."; }
			}
		

		public string Lobby_FailedHandshakingTitle
		    {
					get { return	    	"Verbindung fehlgeschlagen"; }
			}
		

		/// <summary>
		/// Doubled braces are the string.Format escape for a literal brace, so formatting gives
		/// "Mit {GameService} ist ..." with single braces. Shown unformatted, the text keeps both
		/// pairs. In neither case is a service name inserted.
		/// </summary>
		public string Lobby_GameCenterFailBody
		    {
					get { return	    	"Mit {{GameService}} ist ein Fehler aufgetreten. Bitte versuche es später erneut."; }
			}
		

		/// <summary>
		/// The brace escaping works as in Lobby_GameCenterFailBody. Because it is not a numbered
		/// item, the token needs no argument, and formatting with none does not throw.
		/// </summary>
		public string Lobby_GameCenterFailTitle
		    {
					get { return	    	"Fehler mit {{GameService}}!"; }
			}
		

		public string Lobby_Inbox
		    {
					get { return	    	"Nachrichten"; }
			}
		

		public string Lobby_InviteExpiredBody
		    {
					get { return	    	"Die Einladung ist nicht mehr verfügbar. Tut uns leid."; }
			}
		

		public string Lobby_InviteExpiredTitle
		    {
					get { return	    	"Einladung abgelaufen"; }
			}
		

		public string Lobby_NetworkErrorBody
		    {
					get { return	    	"Bitte überprüfe deine Internetverbindung und versuche es erneut."; }
			}
		

		public string Lobby_NetworkErrorTitle
		    {
					get { return	    	"Netzwerkfehler!"; }
			}
		

		public string Lobby_NoInternetBody
		    {
					get { return	    	"Überprüfe deine Internetverbindung und stelle sicher, dass dein Gerät nicht im Flugmodus ist."; }
			}
		

		public string Lobby_NoWifiBody
		    {
					get { return	    	"Überprüfe, dass dein Gerät mit dem WLAN verbunden und nicht im Flugmodus ist."; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Spieler1") ends the second line with "wie Spieler1
		/// sie hat!". The \r\n escape splits the sentence before the product name.
		/// </summary>
		public string Lobby_P1NeedsToUpgradeBody
		    {
					get { return	    	"Du brauchst die neuste Version von\r\nTable Tennis Touch, wie {0} sie hat!"; }
			}
		

		public string Lobby_P1NeedsToUpgradeButton
		    {
					get { return	    	"Gratis-Update"; }
			}
		

		/// <summary>
		/// The text is identical to GameService_UpgradeRequired, and the two literals are
		/// independent.
		/// </summary>
		public string Lobby_P1NeedsToUpgradeTitle
		    {
					get { return	    	"Update erforderlich"; }
			}
		

		/// <summary>
		/// {0} is at the start here, while P1NeedsToUpgradeBody puts it near the end. Each takes
		/// one name argument.
		/// </summary>
		public string Lobby_P2NeedsToUpgradeBody
		    {
					get { return	    	"{0} muss auf deine Version von\r\nTable Tennis Touch aktualisieren."; }
			}
		

		public string Lobby_P2NeedsToUpgradeTitle
		    {
					get { return	    	"Freund braucht Update"; }
			}
		

		public string Lobby_PlayAFriend
		    {
					get { return	    	"Mit Freund spielen"; }
			}
		

		public string Lobby_Presenting
		    {
					get { return	    	"Du bist verbunden! Spielen wir!"; }
			}
		

		public string Lobby_QuickGame
		    {
					get { return	    	"Schn. Spiel"; }
			}
		

		public string Lobby_RequestDeclinedBody
		    {
					get { return	    	"Peinlich."; }
			}
		

		public string Lobby_RequestDeclinedTitle
		    {
					get { return	    	"Abgelehnt."; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Gast") gives "Warte, dass Gast annimmt.".
		/// </summary>
		public string Lobby_RequestSentBody
		    {
					get { return	    	"Warte, dass {0} annimmt."; }
			}
		

		public string Lobby_RequestSentTitle
		    {
					get { return	    	"Einladung verschickt"; }
			}
		

		public string Lobby_SearchingTicker
		    {
					get { return	    	"Aktuell ist es ruhig in der Lobby, aber wir senden weiter ..."; }
			}
		

		public string Lobby_SearchTheLobby
		    {
					get { return	    	"Lobby durchsuchen"; }
			}
		

		public string Lobby_SelectOption
		    {
					get { return	    	"Option wählen:"; }
			}
		

		public string Lobby_SendInvite
		    {
					get { return	    	"Einladen"; }
			}
		

		/// <summary>
		/// The three status texts end in " ..." with a space before three ASCII periods, the same
		/// form as Common_Loading.
		/// </summary>
		public string Lobby_StatusAcceptingInvitation
		    {
					get { return	    	"Annehmen ..."; }
			}
		

		public string Lobby_StatusRoomConnected
		    {
					// The text is identical to Lobby_ConnectingP2Title, and each literal is edited
					// on its own.
					get { return	    	"Verbinde ..."; }
			}
		

		public string Lobby_StatusSendingInvitation
		    {
					get { return	    	"Warte ..."; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Gast") gives "Gast reagiert nicht.". The handshake
		/// timeout text that follows takes no name.
		/// </summary>
		public string Lobby_TimedOutBody
		    {
					get { return	    	"{0} reagiert nicht."; }
			}
		

		public string Lobby_TimedOutHandshakingBody
		    {
					get { return	    	"Dein Gegner hat nicht rechtzeitig reagiert. Tut uns leid."; }
			}
		

		public string Lobby_TimedOutHandshakingTitle
		    {
					get { return	    	"Zeitüberschreitung"; }
			}
		

		public string Lobby_TimedOutTitle
		    {
					get { return	    	"Keine Antwort"; }
			}
		

		public string Lobby_TypeTicker
		    {
					get { return	    	"Umgehe die Wartezeiten in der Lobby und lade einen Freund ein!"; }
			}
		

		/// <summary>
		/// The lines between the \r\n escapes hold two spaces. LostConnection_Body_LocalOnly is the
		/// same text without the sentence about the opponent's internet connection.
		/// </summary>
		public string LostConnection_Body
		    {
					get { return	    	"Die Verbindung zwischen dir und deinem Gegner ist zu schwach für schnelle Spiele.\r\n  \r\nEntweder hat dein Gegner eine schlechte Internetverbindung oder er ist sehr weit weg. Bitte versuche es erneut."; }
			}
		

		public string LostConnection_Body_LocalOnly
		    {
					get { return	    	"Die Verbindung zwischen dir und deinem Gegner ist zu schwach für schnelle Spiele.\r\n  \r\nBitte versuche es erneut."; }
			}
		

		public string LostConnection_Title
		    {
					get { return	    	"Verbindung schwach"; }
			}
		

		/// <summary>
		/// The {{GameService}} token opens the text. Formatting turns it into single braces and
		/// inserts no name, as in Lobby_GameCenterFailBody.
		/// </summary>
		public string LostConnectionGameCenter_Body
		    {
					get { return	    	"{{GameService}} hat deine Verbindung beendet. Schade."; }
			}
		

		/// <summary>
		/// The text is identical to arcade, and each literal is edited separately.
		/// </summary>
		public string MainMenu_Arcade
		    {
					get { return	    	"Arcade"; }
			}
		

		public string MainMenu_Audio
		    {
					get { return	    	"Ton"; }
			}
		

		public string MainMenu_Career
		    {
					get { return	    	"Karriere"; }
			}
		

		public string MainMenu_Controls
		    {
					get { return	    	"Steuerung"; }
			}
		

		/// <summary>
		/// The text matches OptionsLanguage_Title; the two are not linked.
		/// </summary>
		public string MainMenu_Language
		    {
					get { return	    	"Sprache"; }
			}
		

		public string MainMenu_Multiplayer
		    {
					get { return	    	"Multiplayer"; }
			}
		

		public string MainMenu_Options
		    {
					get { return	    	"Optionen"; }
			}
		

		public string MainMenu_QuickGame
		    {
					get { return	    	"Schnelles Spiel"; }
			}
		

		public string MainMenu_Tutorial
		    {
					get { return	    	"Tutorial"; }
			}
		

		public string MainMenuView_AreYouSureYouWantToLeaveTTT
		    {
					get { return	    	"Möchtest du Table Tennis Touch wirklich verlassen?"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Spieler1") gives "Hi Spieler1, spielen wir ein paar
		/// Bälle!".
		/// </summary>
		public string MainMenuView_LetsHitSomeBalls
		    {
					get { return	    	"Hi {0}, spielen wir ein paar Bälle!"; }
			}
		

		public string match_point
		    {
					get { return	    	"Matchpunkt"; }
			}
		

		public string match_results
		    {
					get { return	    	"Matchergebnis"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 11, "Best-of-3") gives "Bis 11 Punkte, Best-of-3", the
		/// same text First_to_11_Best_of_3 returns as a fixed literal.
		/// </summary>
		public string MatchIntroduction_FirstTo
		    {
					get { return	    	"Bis {0} Punkte, {1}"; }
			}
		

		public string MatchMakingCard_Select
		    {
					get { return	    	"Auswählen:"; }
			}
		

		public string MatchResults_GameResults
		    {
					get { return	    	"Spielergebnis"; }
			}
		

		public string MatchResults_MatchStatistics
		    {
					get { return	    	"Matchstatistik"; }
			}
		

		/// <summary>
		/// Three labels share one string, separated by \r\n. Each line ends in a colon, so values
		/// have to be lined up beside them line by line.
		/// </summary>
		public string MatchResults_PointsAgainst
		    {
					get { return	    	"Gegenpunkte:\r\nUnerz. Fehler:\r\nAufschlagf.:"; }
			}
		

		/// <summary>
		/// Like MatchResults_PointsAgainst, three labels on three lines. Adding a label here means
		/// adding a \r\n and a line.
		/// </summary>
		public string MatchResults_PointsForWinning
		    {
					get { return	    	"Punkte:\r\nSiegesbälle:\r\nAsse:"; }
			}
		

		public string MatchStatus_Go
		    {
					get { return	    	"Los"; }
			}
		

		public string MatchStatus_LetSubtitle
		    {
					get { return	    	"Aufschlag wiederholen"; }
			}
		

		public string MatchStatus_LetTitle
		    {
					get { return	    	"Netz"; }
			}
		

		/// <summary>
		/// Sudden death and tie-break each have a title and a subtitle as separate members. The
		/// subtitles carry the rule text.
		/// </summary>
		public string MatchStatus_SuddenDeathSubtitle
		    {
					get { return	    	"Nächster Punkt gewinnt!"; }
			}
		

		public string MatchStatus_SuddenDeathTitle
		    {
					get { return	    	"Sudden Death"; }
			}
		

		public string MatchStatus_TieBreakSubtitle
		    {
					get { return	    	"2 Punkte in Folge zum Gewinnen!"; }
			}
		

		public string MatchStatus_TieBreakTitle
		    {
					get { return	    	"Tie-Break"; }
			}
		

		public string MatchStatus_YouReceiveTitle
		    {
					get { return	    	"Rückschläger"; }
			}
		

		public string MatchStatus_YourServeTitle
		    {
					get { return	    	"Dein Aufschlag"; }
			}
		

		public string Max_Multiplier
		    {
					get { return	    	"Max. Multiplikator"; }
			}
		

		public string MiniGameSelect_GlassTableTitle
		    {
					get { return	    	"Glastisch"; }
			}
		

		public string MiniGameSelect_SessionDetails
		    {
					get { return	    	"Ein Rennen zu den Zielen und dem Punkterekord. Mehrere Treffer in Folge geben Multiplikatoren!"; }
			}
		

		/// <summary>
		/// The quoted word matches the value of play. Changing play's text leaves the quoted word
		/// in these tickers unchanged.
		/// </summary>
		public string MiniGameSelect_TickerGuest
		    {
					get { return	    	"Warte, dass {0} „Spielen“ drückt"; }
			}
		

		public string MiniGameSelect_TickerHost
		    {
					get { return	    	"Drücke „Spielen“, um zu starten"; }
			}
		

		public string minis
		    {
					get { return	    	"Minis"; }
			}
		

		/// <summary>
		/// The token stays unresolved after string.Format, which only turns its doubled braces into
		/// single ones.
		/// </summary>
		public string ModeSelect_Footer
		    {
					get { return	    	"Spiele über dein lokales WLAN oder online über {{GameService}}."; }
			}
		

		public string ModeSelect_Local
		    {
					get { return	    	"Lokal"; }
			}
		

		public string ModeSelect_Online
		    {
					get { return	    	"Online"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 5) gives "Bonus: 5 s". The unit s is fixed text after
		/// the argument.
		/// </summary>
		public string MostReturns_Bonus
		    {
					get { return	    	"Bonus: {0} s"; }
			}
		

		/// <summary>
		/// A negative argument prints its minus sign, so string.Format(value, -3) gives "Malus: -3
		/// s". The sign is not implied by the wording.
		/// </summary>
		public string MostReturns_Penalty
		    {
					get { return	    	"Malus: {0} s"; }
			}
		

		/// <summary>
		/// The \r\n escape puts the two words on separate lines.
		/// </summary>
		public string MultiplayerMatchResults_Aborted
		    {
					get { return	    	"Match\r\naufgegeben"; }
			}
		

		public string MultiplayerMatchResults_Disqualification
		    {
					get { return	    	"DQ"; }
			}
		

		public string MultiplayerMatchResults_Forfeit
		    {
					get { return	    	"Aufgabe"; }
			}
		

		public string MultiplayerMatchResults_GoodSport
		    {
					get { return	    	"Fairplay"; }
			}
		

		public string MultiplayerMatchResults_LevelBonus
		    {
					get { return	    	"Levelbonus"; }
			}
		

		/// <summary>
		/// The hyphen is written before the line break. Removing the \r\n would leave
		/// "Glücks-ziehung" with the hyphen still in it.
		/// </summary>
		public string MultiplayerMatchResults_LuckyDip
		    {
					get { return	    	"Glücks-\r\nziehung"; }
			}
		

		public string MultiplayerMatchResults_New
		    {
					get { return	    	"Neu!"; }
			}
		

		public string MultiplayerMatchResults_Rematch
		    {
					get { return	    	"Revanche"; }
			}
		

		public string MultiplayerMatchResults_Total
		    {
					get { return	    	"Gesamt"; }
			}
		

		public string MultiplayerMatchResults_Winner
		    {
					get { return	    	"Sieger"; }
			}
		

		/// <summary>
		/// Two lines split by \r\n, both in lower case.
		/// </summary>
		public string MultiplayerMatchResults_WonByDefault
		    {
					get { return	    	"gewinnt\r\nautomatisch"; }
			}
		

		/// <summary>
		/// The text is identical to OverlayMessages_YouLose, and the literals are independent.
		/// </summary>
		public string MultiplayerMatchResultsSplash_Lose
		    {
					get { return	    	"Du hast verloren!"; }
			}
		

		public string New_Event_Unlocked
		    {
					get { return	    	"Neues Event freigeschaltet"; }
			}
		

		public string New_Skin
		    {
					get { return	    	"Neuer Skin"; }
			}
		

		public string New_Weapon
		    {
					get { return	    	"Neue Waffe"; }
			}
		

		public string no
		    {
					get { return	    	"Nein"; }
			}
		

		public string No_network_found
		    {
					get { return	    	"Kein Netzwerk gefunden"; }
			}
		

		public string OpponentQuit_Body
		    {
					get { return	    	"Dein Freund ist gegangen. Hast du etwas Falsches gesagt?"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Gast") gives "Gast ist gegangen!". The body text
		/// takes no name.
		/// </summary>
		public string OpponentQuit_Title
		    {
					get { return	    	"{0} ist gegangen!"; }
			}
		

		public string OptionsController_ChangeTheGameLanguage
		    {
					get { return	    	"Ändere die Spielsprache."; }
			}
		

		public string OptionsController_Restore
		    {
					get { return	    	"Wiederherstellen"; }
			}
		

		public string OptionsController_TailorTheGameToSuitYou
		    {
					get { return	    	"Passe das Spiel persönlich an oder wirf einen Blick auf seine Schöpfer!"; }
			}
		

		public string OptionsCredits_Strap
		    {
					get { return	    	"Schau mal vorbei!"; }
			}
		

		public string OptionsCredits_Title
		    {
					get { return	    	"Mitwirkende"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "2.0") gives "Version 2.0". A string argument is
		/// inserted as is.
		/// </summary>
		public string OptionsCredits_Version
		    {
					get { return	    	"Version {0}"; }
			}
		

		public string OptionsLanguage_Apply
		    {
					get { return	    	"Anwenden"; }
			}
		

		public string OptionsLanguage_LanguageDialogueBody
		    {
					get { return	    	"Table Tennis Touch wird in der gewählten Sprache neu gestartet."; }
			}
		

		public string OptionsLanguage_LanguageDialogueTitle
		    {
					get { return	    	"Sprache ändern?"; }
			}
		

		public string OptionsLanguage_Title
		    {
					get { return	    	"Sprache"; }
			}
		

		public string OverlayMessages_ChangeEnds
		    {
					get { return	    	"Seitenwechsel"; }
			}
		

		public string OverlayMessages_GamePoint
		    {
					get { return	    	"Spielpunkt"; }
			}
		

		public string OverlayMessages_ReplayPoint
		    {
					get { return	    	"Punkt wiederholen"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Gast") gives "Warte auf Aufschlag von Gast", with no
		/// final punctuation.
		/// </summary>
		public string OverlayMessages_WaitingForPlayerToServe
		    {
					get { return	    	"Warte auf Aufschlag von {0}"; }
			}
		

		public string OverlayMessages_YouLose
		    {
					get { return	    	"Du hast verloren!"; }
			}
		

		public string OverlayMessages_YouNeedToServe
		    {
					get { return	    	"Du musst aufschlagen!"; }
			}
		

		public string OverlayMessages_YouWin
		    {
					get { return	    	"Du hast gewonnen!"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Spieler1") gives "Spieler1 hat gewonnen!".
		/// </summary>
		public string PH_wins_EM
		    {
					get { return	    	"{0} hat gewonnen!"; }
			}
		

		public string play
		    {
					get { return	    	"Spielen"; }
			}
		

		/// <summary>
		/// The value is identical to King_Pong, and each literal is edited separately.
		/// </summary>
		public string PlayerCards_AllGoldLevelBody
		    {
					get { return	    	"King Pong"; }
			}
		

		public string PlayerCards_ClubLevelBody
		    {
					get { return	    	"Club"; }
			}
		

		public string PlayerCards_InternationalLevelBody
		    {
					get { return	    	"International"; }
			}
		

		public string PlayerCards_LevelTitle
		    {
					get { return	    	"Level:"; }
			}
		

		public string PlayerCards_NationalLevelBody
		    {
					get { return	    	"National"; }
			}
		

		public string PlayerCards_RatingTitle
		    {
					get { return	    	"Bewertung:"; }
			}
		

		public string PlayerCards_WorldChampLevelBody
		    {
					get { return	    	"Weltmeister"; }
			}
		

		public string PointOfSale_BlockWhilstConnectingToStoreBody
		    {
					get { return	    	"(Achte auf eine funktionierende Internetverbindung.)"; }
			}
		

		/// <summary>
		/// {0} takes the store name. For example, string.Format(value, "Store") gives "Kontaktiere
		/// Store ...".
		/// </summary>
		public string PointOfSale_BlockWhilstConnectingToStoreTitle
		    {
					get { return	    	"Kontaktiere {0} ..."; }
			}
		

		/// <summary>
		/// The store and account names are fixed in this text, while the other PointOfSale texts
		/// take the store through {0}. Formatting cannot change them.
		/// </summary>
		public string PointOfSale_NoTransactionsToRestoreBody
		    {
					get { return	    	"Laut iTunes wurden mit dieser Apple-ID keine Käufe getätigt."; }
			}
		

		public string PointOfSale_NoTransactionsToRestoreTitle
		    {
					get { return	    	"Nichts zum Wiederherstellen"; }
			}
		

		public string PointOfSale_StoreUnavailableBody
		    {
					get { return	    	"Verbindung mit dem Store nicht möglich. Überprüfe deine Internetverbindung und versuche es erneut."; }
			}
		

		public string PointOfSale_StoreUnavailableTitle
		    {
					get { return	    	"{0} nicht erreichbar"; }
			}
		

		/// <summary>
		/// {0} starts the sentence. For example, string.Format(value, "Store") gives "Store kann
		/// deine Bestellung nicht verarbeiten. ...".
		/// </summary>
		public string PointOfSale_TransactionFailedBody
		    {
					get { return	    	"{0} kann deine Bestellung nicht verarbeiten. Bitte versuche es in ein paar Minuten erneut."; }
			}
		

		public string PointOfSale_TransactionFailedTitle
		    {
					get { return	    	"Probleme mit {0}"; }
			}
		

		public string PointOfSale_TransactionsRestoredBody
		    {
					get { return	    	"Deine bisherigen Käufe wurden wiederhergestellt."; }
			}
		

		public string PointOfSale_TransactionsRestoredTitle
		    {
					get { return	    	"Käufe wiederhergestellt!"; }
			}
		

		public string PrestigeExplained_Body
		    {
					get { return	    	"Verdien dir im Multiplayer Prestige. Mit genug P löst du eine Glücksziehung für einen Schlägerskin aus!"; }
			}
		

		public string PrestigeExplained_FooterText
		    {
					get { return	    	"Nächste Glücksziehung in:"; }
			}
		

		public string PrestigeExplained_Title
		    {
					get { return	    	"Multiplayer-Prestige"; }
			}
		

		public string quarter_final
		    {
					get { return	    	"Viertelfinale"; }
			}
		

		public string quick_tips
		    {
					get { return	    	"Kurztipps"; }
			}
		

		/// <summary>
		/// The text needs three arguments. For example, string.Format(value, "Spieler1", "Gast", 3)
		/// gives "Spieler1 gg. Gast in einem Best-of-3".
		/// </summary>
		public string QuickGame_Ticker
		    {
					get { return	    	"{0} gg. {1} in einem Best-of-{2}"; }
			}
		

		public string QuickGameQuitterLegacyDialog_Body
		    {
					get { return	    	"Möchtest du das Spiel wirklich beenden?"; }
			}
		

		public string QuickGameRestartLegacyDialog_Body
		    {
					get { return	    	"Möchtest du das Spiel wirklich neu starten?"; }
			}
		

		/// <summary>
		/// QuickTips_0 to QuickTips_7 are eight separate members. Nothing in this class chooses
		/// among them.
		/// </summary>
		public string QuickTips_0
		    {
					get { return	    	"Je schneller du mit dem Finger wischst, desto schneller triffst du den Ball. Wische blitzschnell zum Schmettern!"; }
			}
		

		public string QuickTips_1
		    {
					get { return	    	"Doppeltippe unterhalb der Grundlinie des Tischs für einen Aufschlag für Fortgeschrittene, um den Ball zu werfen."; }
			}
		

		public string QuickTips_2
		    {
					get { return	    	"Du kannst während eines Matches Boost hinzufügen. Dann triffst du den Ball schneller und verpasst ihm mehr Spin."; }
			}
		

		public string QuickTips_3
		    {
					get { return	    	"Verpasse einem Ball Spin, indem du ihn triffst und dann schnell deinen Finger in die gewünschte Richtung ziehst."; }
			}
		

		public string QuickTips_4
		    {
					get { return	    	"Variiere Weite, Winkel, Tempo und Spin deiner Bälle, um deinen Gegner zu verwirren!"; }
			}
		

		public string QuickTips_5
		    {
					get { return	    	"Es gibt 9 Schläger für das Spiel. Verdien dir Rufpunkte im Karrieremodus, um die besseren freizuschalten."; }
			}
		

		public string QuickTips_6
		    {
					get { return	    	"Denk daran, den Ball aufspringen zu lassen, bevor du ihn triffst. Beim Tischtennis gibt es keine Volleys!"; }
			}
		

		public string QuickTips_7
		    {
					get { return	    	"Wenn du in einem Event kein Gold gewinnst, kannst du erneut teilnehmen, um dir maximalen Ruf zu verdienen."; }
			}
		

		public string quit
		    {
					get { return	    	"Beenden"; }
			}
		

		public string Quit_QM
		    {
					get { return	    	"Beenden?"; }
			}
		

		/// <summary>
		/// {0} takes the store name in the first paragraph. The paragraph break is two \r\n escapes
		/// with no spaces between them, unlike the space-filled blank lines in Email_Body.
		/// </summary>
		public string RateUs_Body
		    {
					get { return	    	"Wir hoffen, Table Tennis Touch gefällt dir!\r\nFalls ja, kannst du uns sehr helfen, indem du unser Spiel bei {0} bewertest.\r\n\r\nWenn wir noch etwas verbessern können, lass es uns per Mail wissen. Wir würden sehr gerne von dir hören!"; }
			}
		

		public string RateUs_Email
		    {
					get { return	    	"E-Mail"; }
			}
		

		public string RateUs_Never
		    {
					get { return	    	"Nie"; }
			}
		

		public string RateUs_RateUs
		    {
					get { return	    	"Bewerten"; }
			}
		

		/// <summary>
		/// The long and short titles each take the name through {0}. For example,
		/// string.Format(value, "Spieler1") gives "Ah, hallo Spieler1!".
		/// </summary>
		public string RateUs_TitleLongMessage
		    {
					get { return	    	"Ah, hallo {0}!"; }
			}
		

		public string RateUs_TitleShortMessage
		    {
					get { return	    	"Hey {0}!"; }
			}
		

		public string Ready
		    {
					get { return	    	"Bereit"; }
			}
		

		/// <summary>
		/// R is spelled out as Ruf at the start, then used as the plain letter R. Neither is a
		/// format item.
		/// </summary>
		public string ReputationExplained_Body
		    {
					get { return	    	"Ruf spiegelt deinen Karrierefortschritt wider. Du musst dir R verdienen, um Ränge aufzusteigen und Events, Schläger und Gegner freizuschalten."; }
			}
		

		public string ReputationExplained_FooterAll
		    {
					get { return	    	"Du hast alle Events freigeschaltet!"; }
			}
		

		public string ReputationExplained_FooterText
		    {
					get { return	    	"Nächstes Karriereevent in:"; }
			}
		

		public string ReputationExplained_Title
		    {
					get { return	    	"Karriereruf"; }
			}
		

		public string restart
		    {
					get { return	    	"Neustart"; }
			}
		

		public string Restart_QM
		    {
					get { return	    	"Neu starten?"; }
			}
		

		public string returns
		    {
					get { return	    	"Returns"; }
			}
		

		/// <summary>
		/// The round labels use the German ordinal period after the digit, as Common_SecondPlace
		/// does.
		/// </summary>
		public string round_1
		    {
					get { return	    	"1. Runde"; }
			}
		

		public string round_2
		    {
					get { return	    	"2. Runde"; }
			}
		

		public string Searching_EL
		    {
					get { return	    	"Suche ..."; }
			}
		

		public string semi_final
		    {
					get { return	    	"Halbfinale"; }
			}
		

		public string sign_out
		    {
					get { return	    	"Abmelden"; }
			}
		

		public string single_set
		    {
					get { return	    	"Ein Satz"; }
			}
		

		public string skill_CN
		    {
					get { return	    	"Können:"; }
			}
		

		public string skins
		    {
					get { return	    	"Skins"; }
			}
		

		/// <summary>
		/// The national and international texts differ only in the adjective. Both end with the
		/// same closing phrase, written twice.
		/// </summary>
		public string SlowDown_InternationalBinder
		    {
					get { return	    	"Du brauchst mehr Ruf für deine internationale Zulassung. Weiter so!"; }
			}
		

		public string SlowDown_NationalBinder
		    {
					get { return	    	"Du brauchst mehr Ruf für deine nationale Zulassung. Weiter so!"; }
			}
		

		public string SlowDown_Title
		    {
					get { return	    	"Mach langsam!"; }
			}
		

		public string speed_CN
		    {
					get { return	    	"Tempo:"; }
			}
		

		public string stamina_CN
		    {
					get { return	    	"Ausdauer:"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Weltmeisterschaft") gives "Weltmeisterschaft: Finale.
		/// Viel Glück!".
		/// </summary>
		public string The_Final_of_the_PH_FS_Good_luck_EM
		    {
					get { return	    	"{0}: Finale. Viel Glück!"; }
			}
		

		public string The_Semi_Finals_of_the_PH_FS
		    {
					get { return	    	"{0}: Halbfinale."; }
			}
		

		public string Time_Out
		    {
					get { return	    	"Aus Zeit"; }
			}
		

		public string TimedEventsCommon_Faults
		    {
					get { return	    	"Fehler"; }
			}
		

		public string TimedEventsCommon_HousesHit
		    {
					get { return	    	"Häuser"; }
			}
		

		public string TimedEventsCommon_PersonalBest
		    {
					get { return	    	"Persönlicher Rekord!"; }
			}
		

		public string TimedEventsCommon_Score
		    {
					get { return	    	"Treffer"; }
			}
		

		public string TimedEventsCommon_Skittles
		    {
					get { return	    	"Skittles"; }
			}
		

		public string TimedEventsCommon_ZonesHit
		    {
					get { return	    	"Zonen"; }
			}
		

		/// <summary>
		/// The quoted button word matches the value of Ready. Editing Ready's text leaves this
		/// quote unchanged.
		/// </summary>
		public string TimeOut_Ticker
		    {
					get { return	    	"Spiel unterbrochen! Drücke „Bereit“, um weiterzuspielen."; }
			}
		

		/// <summary>
		/// The value is an abbreviation with a trailing period, shorter than TimeOut_Ticker's
		/// wording.
		/// </summary>
		public string TimeOut_Title
		    {
					get { return	    	"Unterb."; }
			}
		

		public string times_up_EM
		    {
					get { return	    	"Zeit ist um!"; }
			}
		

		public string TimesUp_BackToBack
		    {
					get { return	    	"In Folge:"; }
			}
		

		public string TimesUp_BallsHit
		    {
					get { return	    	"Getroffene Bälle:"; }
			}
		

		/// <summary>
		/// Each medal text has a headline, a line break, and a second line. Gold, silver and bronze
		/// keep the same two-line shape.
		/// </summary>
		public string TimesUp_BronzeMedal
		    {
					get { return	    	"Bronzemedaille!\r\nGute Arbeit, saubere Leistung!"; }
			}
		

		public string TimesUp_Faults
		    {
					get { return	    	"Fehler:"; }
			}
		

		public string TimesUp_Game
		    {
					get { return	    	"Dieses Spiel:"; }
			}
		

		public string TimesUp_GoldMedal
		    {
					get { return	    	"Goldmedaille!\r\nHervorragend, Weltklasse!"; }
			}
		

		public string TimesUp_LongestRally
		    {
					get { return	    	"Längster Ballwechsel:"; }
			}
		

		public string TimesUp_NewPersonalBest
		    {
					get { return	    	"Neuer persönlicher Rekord:"; }
			}
		

		/// <summary>
		/// This is an upper-case abbreviation with a period after NEU, and the period is part of
		/// the value.
		/// </summary>
		public string TimesUp_NewRecord
		    {
					get { return	    	"NEU. REKORD"; }
			}
		

		/// <summary>
		/// The no-medal and personal-best-no-medal texts are separate members. Neither takes the
		/// score through a format item.
		/// </summary>
		public string TimesUp_NoMedal
		    {
					get { return	    	"Dieses Mal gibts keine Medaille. Versuche es weiterhin!"; }
			}
		

		public string TimesUp_PersonalBest
		    {
					get { return	    	"Persönlicher Rekord:"; }
			}
		

		public string TimesUp_PersonalBestNoMedal
		    {
					get { return	    	"Dieses Mal gibts keine Medaille, aber du hast einen persönlichen Rekord geschafft!"; }
			}
		

		public string TimesUp_PreviousRecord
		    {
					get { return	    	"Vorheriger Rekord:"; }
			}
		

		public string TimesUp_Retry
		    {
					get { return	    	"Wiederholen"; }
			}
		

		public string TimesUp_SecondsSaved
		    {
					get { return	    	"Gesparte Sekunden:"; }
			}
		

		public string TimesUp_SilverMedal
		    {
					get { return	    	"Silbermedaille!\r\nSuper Leistung, weiter so!"; }
			}
		

		public string TournamentType_GroupBasedKnockout
		    {
					get { return	    	"Gruppenbasiertes K.-o.-System"; }
			}
		

		/// <summary>
		/// The text is only the format item. For example, string.Format(value, "Cup") gives "Cup",
		/// so the result is exactly the argument.
		/// </summary>
		public string TournamentWonAnimator_TheAsPrefix
		    {
					get { return	    	"{0}"; }
			}
		

		public string TrophiesView_Awards
		    {
					get { return	    	"Preise"; }
			}
		

		/// <summary>
		/// Two labels are split by \r\n, each ending in a colon. Values are placed beside them by
		/// whoever shows the text.
		/// </summary>
		public string TrophiesView_TrophiesWonTrophiesRemaining
		    {
					get { return	    	"Gewonnene Trophäen:\r\nVerbleibende Trophäen:"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, 3) gives "Du hast 3 Erfolge erzielt!". With 1 this
		/// plural form would read "1 Erfolge", which TrophiesWon_WonSingleAchievement avoids.
		/// </summary>
		public string TrophiesWon_WonMultipleAchievements
		    {
					get { return	    	"Du hast {0} Erfolge erzielt!"; }
			}
		

		public string TrophiesWon_WonSingleAchievement
		    {
					get { return	    	"Du hast einen Erfolg erzielt!"; }
			}
		

		/// <summary>
		/// The TrophyData texts run from 000 to 036 with no format items. Every count they mention
		/// is written into the literal.
		/// </summary>
		public string TrophyData_TrophyData_000
		    {
					get { return	    	"Schließe dein erstes Turnier ab."; }
			}
		

		public string TrophyData_TrophyData_001
		    {
					get { return	    	"Gewinne dein erstes Event."; }
			}
		

		public string TrophyData_TrophyData_002
		    {
					get { return	    	"Schließe 5 Turniere ab."; }
			}
		

		public string TrophyData_TrophyData_003
		    {
					get { return	    	"Gewinne alle Sätze in Folge."; }
			}
		

		public string TrophyData_TrophyData_004
		    {
					get { return	    	"Gewinne einen Tie-Break."; }
			}
		

		/// <summary>
		/// The score 11-0 uses an ASCII hyphen and is plain text. TrophyData_TrophyData_006
		/// reverses it as 0-11.
		/// </summary>
		public string TrophyData_TrophyData_005
		    {
					get { return	    	"Gewinne ein Spiel 11-0."; }
			}
		

		public string TrophyData_TrophyData_006
		    {
					get { return	    	"Verliere ein Spiel 0-11."; }
			}
		

		public string TrophyData_TrophyData_007
		    {
					get { return	    	"Schließe ein Turnier auf dem 1. Platz ab."; }
			}
		

		public string TrophyData_TrophyData_008
		    {
					get { return	    	"Gewinne Gold in einem Trainingsevent auf Zeit."; }
			}
		

		public string TrophyData_TrophyData_009
		    {
					get { return	    	"Gewinne zwei Events in Folge."; }
			}
		

		public string TrophyData_TrophyData_010
		    {
					get { return	    	"Gewinne ein Duell-Event."; }
			}
		

		public string TrophyData_TrophyData_011
		    {
					get { return	    	"Gewinne ein „Kleines Haus“-Event."; }
			}
		

		public string TrophyData_TrophyData_012
		    {
					get { return	    	"Gewinne ein Skittles-Event."; }
			}
		

		public string TrophyData_TrophyData_013
		    {
					get { return	    	"Wende das Blatt bei 0-10 noch und gewinne."; }
			}
		

		public string TrophyData_TrophyData_014
		    {
					get { return	    	"Gewinne ein Quadrate-Event."; }
			}
		

		public string TrophyData_TrophyData_015
		    {
					get { return	    	"Gewinne ein Halbtisch-Event."; }
			}
		

		public string TrophyData_TrophyData_016
		    {
					get { return	    	"Öffne den nationalen Ordner."; }
			}
		

		public string TrophyData_TrophyData_017
		    {
					get { return	    	"Schaffe einen 50er-Multiplikator bei Halbtisch-Events."; }
			}
		

		public string TrophyData_TrophyData_018
		    {
					get { return	    	"Gewinne alle Duelle."; }
			}
		

		public string TrophyData_TrophyData_019
		    {
					get { return	    	"Spiele und gewinne mit allen verfügbaren Schlägern."; }
			}
		

		public string TrophyData_TrophyData_020
		    {
					get { return	    	"Spiele 500 Ballwechsel."; }
			}
		

		public string TrophyData_TrophyData_021
		    {
					get { return	    	"Spiele 100 Spiele."; }
			}
		

		public string TrophyData_TrophyData_022
		    {
					get { return	    	"Öffne den internationalen Ordner."; }
			}
		

		/// <summary>
		/// The space in 100 000 is typed into the literal, not produced by number formatting, so it
		/// does not change with culture.
		/// </summary>
		public string TrophyData_TrophyData_023
		    {
					get { return	    	"Erziele 100 000 Rufpunkte."; }
			}
		

		public string TrophyData_TrophyData_024
		    {
					get { return	    	"Gewinne alle Karriere-Events."; }
			}
		

		public string TrophyData_TrophyData_025
		    {
					get { return	    	"Gewinne die Weltmeisterschaft."; }
			}
		

		public string TrophyData_TrophyData_026
		    {
					get { return	    	"Erziele 250 000 Rufpunkte."; }
			}
		

		public string TrophyData_TrophyData_027
		    {
					get { return	    	"Versuche das gleiche Event 3-mal in Folge."; }
			}
		

		public string TrophyData_TrophyData_028
		    {
					get { return	    	"Spiele 13 Spiele."; }
			}
		

		public string TrophyData_TrophyData_029
		    {
					get { return	    	"Erziele 50 000 Rufpunkte."; }
			}
		

		public string TrophyData_TrophyData_030
		    {
					get { return	    	"Spiele 75 Ballwechsel."; }
			}
		

		/// <summary>
		/// BOOST is written in upper case in these texts and is plain text, not a token.
		/// </summary>
		public string TrophyData_TrophyData_031
		    {
					get { return	    	"Gewinne ein Match ohne BOOST."; }
			}
		

		public string TrophyData_TrophyData_032
		    {
					get { return	    	"Gewinne ein Turnier ohne BOOST."; }
			}
		

		public string TrophyData_TrophyData_033
		    {
					get { return	    	"Gewinne die Weltmeisterschaft ohne BOOST."; }
			}
		

		/// <summary>
		/// The three collection targets of 20, 35 and 70 are each written into their own literal.
		/// </summary>
		public string TrophyData_TrophyData_034
		    {
					get { return	    	"Sammle 20 Anwendungen BOOST."; }
			}
		

		public string TrophyData_TrophyData_035
		    {
					get { return	    	"Sammle 35 Anwendungen BOOST."; }
			}
		

		public string TrophyData_TrophyData_036
		    {
					get { return	    	"Sammle 70 Anwendungen BOOST."; }
			}
		

		/// <summary>
		/// The Tutorial instructions wrap their sentence in German quotation marks. The short
		/// feedback lines use none.
		/// </summary>
		public string Tutorial_AdvancedServeScreenInstruction
		    {
					get { return	    	"„Dieser Aufschlag kann schnell sein mit jeder Menge Seitenspin. Doppeltippe unterhalb des Tischs zum Werfen und wische dann nach oben, wenn der Ball fällt.“"; }
			}
		

		public string Tutorial_ALittleMoreSpinPlease
		    {
					get { return	    	"Bitte ein bisschen mehr Spin!"; }
			}
		

		public string Tutorial_DoubleTapBelowTheTable
		    {
					get { return	    	"Doppeltippe unter den Tisch"; }
			}
		

		public string Tutorial_GoodTossBadTiming
		    {
					get { return	    	"Guter Wurf, aber schlechtes Timing"; }
			}
		

		public string Tutorial_HelloThere
		    {
					get { return	    	"Hallöchen!"; }
			}
		

		public string Tutorial_MoreSpinNeeded
		    {
					get { return	    	"Du brauchst mehr Spin!"; }
			}
		

		public string Tutorial_NameEntryScreen
		    {
					get { return	    	"„Ich bin Wiff Waff, dein Trainingsroboter. Melde dich an, dann legen wir los!“"; }
			}
		

		public string Tutorial_Nearly
		    {
					get { return	    	"Fast!"; }
			}
		

		public string Tutorial_NiceSpin
		    {
					get { return	    	"Netter Spin!"; }
			}
		

		public string Tutorial_OneMoreTry
		    {
					get { return	    	"Probiers noch einmal!"; }
			}
		

		public string Tutorial_ReturnsScreenInstruction
		    {
					get { return	    	"„Platziere deinen Finger in Nähe der unteren Bildschirmkante und wische dann in die Richtung, in die der Ball fliegen soll.“"; }
			}
		

		public string Tutorial_ServeScreenInstruction
		    {
					get { return	    	"„Halte deinen Schläger für sichere Aufschläge unterhalb des Tischs und schwinge dann nach oben durch den Ball.“"; }
			}
		

		public string Tutorial_ShowMeOneMore
		    {
					get { return	    	"Zeig es mir noch mal!"; }
			}
		

		public string Tutorial_SoClose
		    {
					get { return	    	"So nah dran!"; }
			}
		

		public string Tutorial_SpinScreenInstruction
		    {
					get { return	    	"„Verpasse ihm Seitenspin, indem du deinen Finger schnell auf eine Seite bewegst, nachdem du den Ball triffst.“"; }
			}
		

		public string Tutorial_ThatsTheOne
		    {
					get { return	    	"So muss das!"; }
			}
		

		public string Tutorial_TryAgain
		    {
					get { return	    	"Versuchs noch mal!"; }
			}
		

		/// <summary>
		/// For example, string.Format(value, "Spieler1") gives "Gut gemacht, Spieler1!".
		/// </summary>
		public string Tutorial_WellDonePlayer
		    {
					get { return	    	"Gut gemacht, {0}!"; }
			}
		

		public string Tutorial_WhatWasThat
		    {
					get { return	    	"Noch nicht ganz"; }
			}
		

		/// <summary>
		/// The text holds seven lines split by \r\n. The blank lines contain two spaces and have no
		/// format item.
		/// </summary>
		public string UnlicensedMessageScreen_Content
		    {
					get { return	    	"Laut Google Play Store hast du dieses Spiel nicht gekauft.\r\n  \r\nBitte überprüfe, dass du mit dem Google-Konto auf deinem\r\nGerät angemeldet bist, mit dem du das Spiel gekauft hast.\r\n  \r\nFalls dir diese Meldung irrtümlich angezeigt wird,\r\nwende dich bitte an den Google Play Store."; }
			}
		

		public string UnlicensedMessageScreen_Title
		    {
					get { return	    	"Tut uns leid ..."; }
			}
		

		public string VersusConfig_BestOf
		    {
					get { return	    	"Best-of"; }
			}
		

		/// <summary>
		/// Guest and host tickers each take one name. The host text also names the play button in
		/// quotation marks, matching the value of play.
		/// </summary>
		public string VersusConfig_TickerGuest
		    {
					get { return	    	"{0} konfiguriert das Match"; }
			}
		

		public string VersusConfig_TickerHost
		    {
					get { return	    	"{0}, konfiguriere das Match und drücke dann „Spielen“, um zu starten."; }
			}
		

		/// <summary>
		/// VersusConfig_Title capitalises the V, while vs returns it in lower case. The two
		/// literals are independent.
		/// </summary>
		public string VersusConfig_Title
		    {
					get { return	    	"Vs"; }
			}
		

		public string vs
		    {
					get { return	    	"vs"; }
			}
		

		/// <summary>
		/// The label ends in a colon, so any quoted advice is placed after it. The colon is part of
		/// the value.
		/// </summary>
		public string Wiff_Waff_says_CN
		    {
					get { return	    	"Wiff Waff sagt:"; }
			}
		

		/// <summary>
		/// Each WiffWaffSays event type has gold, silver and bronze members. League, Throwdown and
		/// Tournament have numbered variants instead of a single text.
		/// </summary>
		public string WiffWaffSays_AccuracyZones_Bronze
		    {
					get { return	    	"Pass auf die Zonen auf, wenn sie kleiner werden. Konzentrier dich auf Präzision und bleib ruhig."; }
			}
		

		public string WiffWaffSays_AccuracyZones_Gold
		    {
					get { return	    	"Diese Zonen waren ja ruckzuck weg - du hast es in dem Event allen gezeigt!"; }
			}
		

		public string WiffWaffSays_AccuracyZones_Silver
		    {
					get { return	    	"Du musst eine Menge Zonen treffen, um Gold zu kriegen. Heute warst du ziemlich nah dran."; }
			}
		

		public string WiffWaffSays_HalfTable_Bronze
		    {
					get { return	    	"Auf einem geklappten Tisch zu spielen, ist nicht einfach. Du hast es fast geschafft, übe einfach weiter!"; }
			}
		

		public string WiffWaffSays_HalfTable_Gold
		    {
					get { return	    	"Den Zielen hast dus aber gezeigt. Hervorragendes Ergebnis, gut gemacht!"; }
			}
		

		public string WiffWaffSays_HalfTable_Silver
		    {
					get { return	    	"Das war gut zu Ende gebracht. Fürs Gold hats nicht ganz gereicht, aber nur kein langes Gesicht ziehen!"; }
			}
		

		public string WiffWaffSays_League_Bronze_00
		    {
					get { return	    	"Übe deine Bälle weiter. Wenn du Tempo und Spin immer variierst, gewinnst du am Schluss."; }
			}
		

		public string WiffWaffSays_League_Bronze_01
		    {
					get { return	    	"Heute hast du nicht gewonnen, aber eine saubere Leistung hingelegt. Versuch es noch mal!"; }
			}
		

		public string WiffWaffSays_League_Gold_00
		    {
					get { return	    	"Die anderen hatten nicht den Hauch einer Chance! Spitzenleistung!"; }
			}
		

		public string WiffWaffSays_League_Gold_01
		    {
					get { return	    	"Der Liga hast du gezeigt, was eine Harke ist. Dafür gibts eine Goldmedaille!"; }
			}
		

		public string WiffWaffSays_League_Silver_00
		    {
					get { return	    	"Du hast fast Gold geschafft ... aber der zweite Platz ist auch sehr respektabel."; }
			}
		

		public string WiffWaffSays_League_Silver_01
		    {
					get { return	    	"Das war sooo knapp ... nur einen Platz hinter dem Gold!"; }
			}
		

		public string WiffWaffSays_LittleHouse_Bronze
		    {
					get { return	    	"Putz deinen Schläger und probier es noch mal. Mit mehr Spin schaffst du das!"; }
			}
		

		public string WiffWaffSays_LittleHouse_Gold
		    {
					get { return	    	"So ein Aufschlag ist ein Talent - von dem du wohl jede Menge hast. Goldmedaille!"; }
			}
		

		public string WiffWaffSays_LittleHouse_Silver
		    {
					get { return	    	"Du hast ganz offenbar Ahnung von der Sache. Noch ein paar gut platzierte Treffer, dann reichts für Gold!"; }
			}
		

		public string WiffWaffSays_MostReturns_Bronze
		    {
					get { return	    	"Du weißt ja, es ist noch kein Meister vom Himmel gefallen. Immer fleißig auf die Bälle!"; }
			}
		

		public string WiffWaffSays_MostReturns_Gold
		    {
					get { return	    	"Wow, du weißt wirklich, wie man den Ball im Spiel hält. Spitzenklasse und Goldmedaille!"; }
			}
		

		public string WiffWaffSays_MostReturns_Silver
		    {
					get { return	    	"Das war wirklich eine gute Leistung. Mit ein bisschen mehr Übung schaffst du Gold."; }
			}
		

		public string WiffWaffSays_Skittles_Bronze
		    {
					get { return	    	"Das wird langsam was! Du musst den Ball nur ein bisschen genauer platzieren."; }
			}
		

		public string WiffWaffSays_Skittles_Gold
		    {
					get { return	    	"Super gemacht, du hast das Event absolut dominiert. Keine Chance für die kleinen Skittles!"; }
			}
		

		public string WiffWaffSays_Skittles_Silver
		    {
					get { return	    	"Den Skittles hast du es ganz schön gezeigt. Eine Silbermedaille!"; }
			}
		

		public string WiffWaffSays_SpecialEvent_Bronze
		    {
					get { return	    	"Du hattest heute ein gutes Event, aber für die ganz großen Preise hats nicht gereicht. Probiers noch mal!"; }
			}
		

		public string WiffWaffSays_SpecialEvent_Gold
		    {
					get { return	    	"Du warst heute der beste Spieler. Eine fantastische Leistung in der letzten Runde!"; }
			}
		

		public string WiffWaffSays_SpecialEvent_Silver
		    {
					get { return	    	"Fabelhaft ... ein Spitzenturnier, und du hast eine Silbermedaille ergattert. Gut gemacht!"; }
			}
		

		public string WiffWaffSays_Squares_Bronze
		    {
					get { return	    	"Lass dich vom kleineren Zielbereich nicht irritieren. Mit Beständigkeit kriegst du die guten Medaillen."; }
			}
		

		public string WiffWaffSays_Squares_Gold
		    {
					get { return	    	"Machst du überhaupt je mal Fehler? Das war großartig zum Zugucken!"; }
			}
		

		public string WiffWaffSays_Squares_Silver
		    {
					get { return	    	"Heute stand einer Goldmedaille nicht viel im Weg ... versuch es noch einmal!"; }
			}
		

		/// <summary>
		/// The Throwdown texts have Loser and Winner groups of three each, _00 to _02, with no
		/// format items.
		/// </summary>
		public string WiffWaffSays_Throwdown_Loser_00
		    {
					get { return	    	"Dieses Mal hattest du Pech, aber ich weiß, dass du ihn schlagen kannst."; }
			}
		

		public string WiffWaffSays_Throwdown_Loser_01
		    {
					get { return	    	"Heute war nicht dein Tag. Rappel dich wieder auf und mach weiter."; }
			}
		

		public string WiffWaffSays_Throwdown_Loser_02
		    {
					get { return	    	"Na, immerhin deinen Stolz können sie dir nicht nehmen!"; }
			}
		

		public string WiffWaffSays_Throwdown_Winner_00
		    {
					get { return	    	"Wow, was für ein Match mit was für einem Ergebnis! Unglaublich!"; }
			}
		

		public string WiffWaffSays_Throwdown_Winner_01
		    {
					get { return	    	"Super gemacht ... Ich bin so stolz auf dich!"; }
			}
		

		public string WiffWaffSays_Throwdown_Winner_02
		    {
					get { return	    	"Er hat sich heute wirklich gut geschlagen, aber du hast ihn geplättet!"; }
			}
		

		public string WiffWaffSays_Tournament_Bronze_00
		    {
					get { return	    	"Heute war einfach nicht dein Tag. Nächstes Mal zeigst du es ihnen aber ganz bestimmt ..."; }
			}
		

		public string WiffWaffSays_Tournament_Bronze_01
		    {
					get { return	    	"Das ist harte Konkurrenz, aber mit viel Übung schaffst du das ..."; }
			}
		

		public string WiffWaffSays_Tournament_Gold_00
		    {
					get { return	    	"Du hast teilgenommen. Du hast gespielt. Du hast sie alle in die Knie gezwungen! Gut gemacht!"; }
			}
		

		public string WiffWaffSays_Tournament_Gold_01
		    {
					get { return	    	"Wow, du hast wirklich allen gezeigt, wo der Hammer hängt! Sagenhaftes Ergebnis!"; }
			}
		

		public string WiffWaffSays_Tournament_Silver_00
		    {
					get { return	    	"Das war ein schweres Finale, aber trotzdem ein tolles Ergebnis - 2. Platz!"; }
			}
		

		public string WiffWaffSays_Tournament_Silver_01
		    {
					get { return	    	"Mit der Goldmedaille hattest du Pech, aber Silber ist auch was Schönes!"; }
			}
		

		/// <summary>
		/// The text is identical to PlayerCards_WorldChampLevelBody, and each literal is edited on
		/// its own.
		/// </summary>
		public string World_Champion
		    {
					get { return	    	"Weltmeister"; }
			}
		

		/// <summary>
		/// yes and no are plain one-word literals with no punctuation. Their values are independent
		/// of Common_Ok and Common_Cancel.
		/// </summary>
		public string yes
		    {
					get { return	    	"Ja"; }
			}
	}
}
