/*
 * Supplies every French user-interface string through one read-only property per text key, for
 * code that reads it through the IText interface. Each getter returns a fixed string literal.
 * Nothing is computed, cached or stored, and the class holds no fields, so instances are
 * interchangeable and property order has no effect. Many values carry composite-format
 * placeholders such as {0} or {0:N0}, and some carry CRLF line breaks. Those values become final
 * text only after a caller substitutes arguments. Editing a value therefore means keeping its
 * placeholders, escapes and line breaks intact, not just retranslating the words.
 */
using System;
 
namespace Dalvitro.Unity.TTT.Translations
{
 	/// <summary>
 	/// Implements IText, so the compiler requires a matching public string property here for every
 	/// member that interface declares. Adding a key to IText without adding it here stops the
 	/// build. Each getter returns a literal, and C# interns literals, so repeated reads hand back
 	/// the same string instance with no allocation. A C# string literal cannot contain an unescaped
 	/// double quote, so any edit with quote marks must use \" as some values below do. The
 	/// backslash before an apostrophe, as in C\'est, is optional in a C# string but harmless: the
 	/// returned value holds a plain apostrophe either way.
 	/// </summary>
 	public class TranslatedText_fr : IText
	{
		/// <summary>
		/// Returns "1re place", the feminine ordinal form. Common_First ("1er") and
		/// Common_SecondPlace onward are separate literals, so changing one ordinal here does not
		/// change the matching entry in the Common_ group.
		/// </summary>
		public string _1st_Place { get { return "1re place"; } }
		
		/// <summary>
		/// Values in this class are returned exactly as written, in lower case where written that
		/// way. No getter changes letter case, trims or formats anything, so any capitalisation the
		/// screen shows must come from the caller or from the literal itself.
		/// </summary>
		public string _continue { get { return "continuer"; } }
		
		public string arcade { get { return "arcade"; } }
		
		/// <summary>
		/// Holds one composite-format slot, {0}, wrapped in escaped double quotes, so the quotes
		/// are part of the returned text. Passed through string.Format with an event name such as
		/// "Quilles I", it reads: Débloque "Quilles I" en mode carrière. C'est parti ! If formatted
		/// with no argument at all, string.Format throws a FormatException because index 0 has no
		/// value.
		/// </summary>
		public string ArcadeLockedEventDetails_Body { get { return "Débloque \"{0}\" en mode carrière. C\'est parti !"; } }
		
		public string ArcadeLockedEventDetails_Locked { get { return "verrouillé"; } }
		
		/// <summary>
		/// No placeholder appears here. A string.Format call that supplies extra arguments to such
		/// text still succeeds, because unused arguments are ignored. Only placeholders whose index
		/// reaches beyond the supplied arguments cause an error.
		/// </summary>
		public string ArcadeQuitLegacyDialog_Body { get { return "Si tu quittes maintenant, ta progression dans cette épreuve sera perdue."; } }
		
		public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames { get { return "Félicitations, tu as débloqué tous les mini-jeux !"; } }
		
		/// <summary>
		/// The capital R is a literal letter inside the sentence, not a placeholder. Compare
		/// CareerLevelController_YoureSoClose further down, where an amount is substituted just
		/// before the same letter.
		/// </summary>
		public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames { get { return "Gagne en R en mode carrière pour débloquer tous les mini-jeux."; } }
		
		/// <summary>
		/// Each arena name is an independent literal. Arena_Random sits in the same group as the
		/// real venues, so anything that lists this group's values shows "Aléatoire" alongside the
		/// place names.
		/// </summary>
		public string Arena_ArtsCentre { get { return "Centre culturel"; } }
		
		public string Arena_ChurchHall { get { return "Salle paroissiale"; } }
		
		public string Arena_DanceStudio { get { return "Studio de danse"; } }
		
		public string Arena_Garage { get { return "Garage"; } }
		
		public string Arena_Nightclub { get { return "Boîte de nuit"; } }
		
		public string Arena_Random { get { return "Aléatoire"; } }
		
		public string Arena_SportsComplex { get { return "Complexe sportif"; } }
		
		public string Arena_TableTennisClub { get { return "Club de ping-pong"; } }
		
		public string Arena_VillageHall { get { return "Salle communale"; } }
		
		/// <summary>
		/// Ends in a space and a colon, following the French convention of a space before ":". The
		/// text that follows the label on screen is not part of this value.
		/// </summary>
		public string armed_with { get { return "avec :"; } }
		
		/// <summary>
		/// The upper-case section titles (AMBIANCE, BALLE, MUSIQUE) are capitalised inside the
		/// literals themselves. AudioSheet_Title, by contrast, is lower case, so the two styles
		/// really differ in the data, not through any transformation here.
		/// </summary>
		public string AudioSheet_Ambient { get { return "AMBIANCE"; } }
		
		public string AudioSheet_Ball { get { return "BALLE"; } }
		
		public string AudioSheet_Music { get { return "MUSIQUE"; } }
		
		public string AudioSheet_Ticker { get { return "Donne le son que tu veux à ton jeu."; } }
		
		public string AudioSheet_Title { get { return "audio"; } }
		
		/// <summary>
		/// The racket descriptions run from suffix 000 to 008 with no gap, nine literals in all.
		/// Each stands alone, so reordering or adding one means keeping the three-digit suffix
		/// scheme consistent with the property names IText declares.
		/// </summary>
		public string BatData_Description_000 { get { return "Mais d\'où sors-tu cette antiquité ?! Tu vas avoir besoin d\'une meilleure raquette que ça !"; } }
		
		public string BatData_Description_001 { get { return "La Rapid 5 présente 3 plis de bois, et son revêtement garantit un contrôle maximal, malgré des effets limités."; } }
		
		public string BatData_Description_002 { get { return "La raquette Attack 60 présente 3 plis de bois et un revêtement plus rapide, pour un jeu tout en agressivité."; } }
		
		public string BatData_Description_003 { get { return "Sors le grand jeu avec cette raquette à 5 plis de bois et au revêtement amélioré."; } }
		
		public string BatData_Description_004 { get { return "Cette raquette à 5 plis de bois te permettra d\'ajouter un maximum d\'effet, le tout avec une vitesse et un contrôle raisonnables."; } }
		
		public string BatData_Description_005 { get { return "Cette raquette à 5 plis de bois est le rêve de tout attaquant, même si ses effets sont limités."; } }
		
		public string BatData_Description_006 { get { return "Une raquette à 7 plis de bois, dont le revêtement te permet de donner des effets qui surprendront tes adversaires."; } }
		
		public string BatData_Description_007 { get { return "Une raquette à 7 plis de bois tout en puissance et en vitesse... Essaie un peu, tu verras !"; } }
		
		public string BatData_Description_008 { get { return "La crème de la crème. 7 plis de bois, une vitesse maximale, des effets uniques, et un contrôle efficace. La grande classe !"; } }
		
		/// <summary>
		/// "verrouillé" here is masculine and lower case, while BatSkinSelector_SkinLockedTitle
		/// returns the feminine, capitalised "Verrouillée". The two keys are not interchangeable
		/// even though they share a meaning.
		/// </summary>
		public string BatSelector_ItemLocked { get { return "verrouillé"; } }
		
		public string BatSelector_Spin { get { return "effet :"; } }
		
		public string BatSelector_Ticker { get { return "Sélectionne une raquette disponible."; } }
		
		public string BatSkinData_NoSkin { get { return "Aucune skin"; } }
		
		public string BatSkinSelector_BuyNow { get { return "acheter"; } }
		
		/// <summary>
		/// Contains \r\n, a carriage return and line feed. The returned value therefore spans two
		/// lines: the first ends in "...", and the second starts "ou achète-la". The NoBuyOption
		/// variant two properties below is exactly this first line with the second removed.
		/// </summary>
		public string BatSkinSelector_SkinLockedBody { get { return "Gagne du P en mode multijoueur pour tenter de la gagner...\r\nou achète-la maintenant !"; } }
		
		public string BatSkinSelector_SkinLockedNoBuyOptionBody { get { return "Gagne du P en mode multijoueur pour tenter de la gagner..."; } }
		
		public string BatSkinSelector_SkinLockedTitle { get { return "Verrouillée"; } }
		
		/// <summary>
		/// Holds {0} and then a CRLF break. For example, formatting with "Joueur1" gives "Bon
		/// choix, Joueur1." on the first line and the collection sentence on the second.
		/// </summary>
		public string BatSkinSelector_SkinPurchasedBody { get { return "Bon choix, {0}.\r\nCette skin fait maintenant partie de ta collection. Bravo !"; } }
		
		/// <summary>
		/// {0} is followed by a space and a literal P. Formatted with 250, the text reads "Plus que
		/// 250 P pour gagner une skin lors du tirage au sort !". No numeric format specifier is
		/// present, so the number prints with its default ToString form.
		/// </summary>
		public string BatSkinSelector_Ticker { get { return "Plus que {0} P pour gagner une skin lors du tirage au sort !"; } }
		
		public string BatSkinSelector_TickerInTab { get { return "Gagne du prestige en mode multijoueur pour gagner des skins !"; } }
		
		/// <summary>
		/// One slot, {0}, sits before the word sets. Formatted with 5 it yields "au meilleur des 5
		/// sets", and with 3 it yields "au meilleur des 3 sets". The fixed-count strings such as
		/// First_to_11_Best_of_3 carry no slot at all.
		/// </summary>
		public string best_of_PH { get { return "au meilleur des {0} sets"; } }
		
		public string Binder_Club { get { return "club"; } }
		
		public string Binder_International { get { return "international"; } }
		
		public string Binder_National { get { return "national"; } }
		
		/// <summary>
		/// BOOSTS is upper case in the literal, matching the BOOST spelling in QuickTips_2 and the
		/// later TrophyData strings. A change in capitalisation has to be made in each literal
		/// separately.
		/// </summary>
		public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer { get { return "Reçois des BOOSTS en remportant des succès en mode carrière."; } }
		
		public string BoostUnavailableDialogController_ItsAllGone { get { return "Il n\'y a plus rien !"; } }
		
		/// <summary>
		/// Most career tickers put the player's name into {0}, either at the end or at the start of
		/// the sentence. CareerController_WinGoldInEventsTicker has no slot, so a name passed to it
		/// is simply not shown.
		/// </summary>
		public string CareerController_CareerIsCompleteTicker { get { return "Bravo, {0} ! Ta carrière est maintenant terminée !"; } }
		
		public string CareerController_ChampionshipsTicker { get { return "À toi les championnats du monde, {0} !"; } }
		
		public string CareerController_InternationalSuperstarTicker { get { return "Te voilà sur la scène internationale, {0} !"; } }
		
		public string CareerController_NationalStarTicker { get { return "Tu es désormais une star nationale, {0} !"; } }
		
		public string CareerController_OpenTheClubBinderTicker { get { return "{0}, ouvre le classeur Club pour commencer. Bonne chance !"; } }
		
		public string CareerController_ProgressYourClubCareerTicker { get { return "Poursuis ta carrière en club, {0}. C\'est parti !"; } }
		
		public string CareerController_WinGoldInEventsTicker { get { return "Incroyable ! Essaie de gagner l\'or pour chaque épreuve !"; } }
		
		public string CareerEventInGame_BigWinner { get { return "Vainqueur !"; } }
		
		public string CareerEventInGame_BronzeMedalist { get { return "Médaille de bronze"; } }
		
		public string CareerEventInGame_Defeated { get { return "Défaite"; } }
		
		public string CareerEventInGame_FinishHim { get { return "pour la victoire !"; } }
		
		public string CareerEventInGame_GoldMedalist { get { return "Médaille d\'or"; } }
		
		public string CareerEventInGame_HitSelectToSetAPersonalBest { get { return "Touche \'sélectionner\' pour établir un record personnel !"; } }
		
		public string CareerEventInGame_OutOfMedals { get { return "Pas de médaille"; } }
		
		public string CareerEventInGame_SilverMedalist { get { return "Médaille d\'argent"; } }
		
		/// <summary>
		/// {0:N0} formats a number with group separators and zero decimal places, using the current
		/// culture. For example, 12345 becomes "12,345" under en-US, while a French culture uses a
		/// space-like group separator instead. A fractional value is rounded, so 1234.6 prints as
		/// 1,235 under en-US.
		/// </summary>
		public string CareerEventInGame_YourPersonalBestIs { get { return "Voici ton record personnel : {0:N0}."; } }
		
		public string CareerEventRestartLegacyDialog_Body { get { return "Si tu recommences, ta progression dans cette épreuve sera perdue."; } }
		
		public string CareerEventsSquares_MyBad { get { return "oups !"; } }
		
		/// <summary>
		/// The CRLF splits the two-word phrase itself. The value renders as "bonus de" above
		/// "victoire", a two-line label rather than a sentence.
		/// </summary>
		public string CareerEventsSquares_WinnerBonus { get { return "bonus de\r\nvictoire"; } }
		
		public string CareerLevelController_TapAnyEventToEnter { get { return "Touche une épreuve pour y participer. Bonne chance !"; } }
		
		public string CareerLevelController_YouDidIt { get { return "Tu as réussi ! Tu as débloqué toutes les épreuves. Bravo !"; } }
		
		/// <summary>
		/// Uses {0:n0}. Standard numeric format specifiers are case-insensitive, so lower-case n
		/// behaves exactly like the N0 used elsewhere: 4500 prints as 4,500 under en-US, with no
		/// decimals.
		/// </summary>
		public string CareerLevelController_YoureSoClose { get { return "Presque ! Plus que {0:n0} R avant ta prochaine épreuve !"; } }
		
		public string CareerLevelController_YourNextEventUnlocks { get { return "Plus que {0:n0} R avant ta prochaine épreuve. Continue !"; } }
		
		/// <summary>
		/// Each career-progress label ends in " :" and carries no placeholder. Values are laid out
		/// beside them by other code. "Bonus Coups conséc. :" keeps its abbreviation and trailing
		/// period as literal characters.
		/// </summary>
		public string CareerProgress_AchievementBonus { get { return "Bonus de Succès :"; } }
		
		public string CareerProgress_BackToBackBonus { get { return "Bonus Coups conséc. :"; } }
		
		public string CareerProgress_BallsHitBonus { get { return "Bonus de coups :"; } }
		
		public string CareerProgress_CareerProgress { get { return "progression carrière"; } }
		
		public string CareerProgress_EventFinish { get { return "Résultat de L\'épreuve :"; } }
		
		public string CareerProgress_Faults { get { return "Fautes"; } }
		
		public string CareerProgress_LongestRallyBonus { get { return "Bonus long échange :"; } }
		
		public string CareerProgress_NoFaultBonus { get { return "Bonus 0 faute :"; } }
		
		public string CareerProgress_Perfect { get { return "Parfait !"; } }
		
		public string CareerProgress_ReputationEarned { get { return "Réputation Gagnée :"; } }
		
		public string CareerProgress_ReturnsBonus { get { return "Bonus de retours :"; } }
		
		public string CareerProgress_TotalReputation { get { return "Réputation Totale :"; } }
		
		/// <summary>
		/// This is a longer text than ArcadeQuitLegacyDialog_Body: it repeats the same first clause
		/// and adds the loss of reputation. Editing one does not update the other.
		/// </summary>
		public string CareerQuitLegacyDialog_Body { get { return "Si tu quittes maintenant, ta progression dans cette épreuve sera perdue et tu ne gagneras pas de réputation."; } }
		
		public string CareerTournamentRestartLegacyDialog_Body { get { return "Tu recommenceras uniquement ce match, et non l\'ensemble du tournoi."; } }
		
		public string Common_Back { get { return "retour"; } }
		
		public string Common_Cancel { get { return "annuler"; } }
		
		public string Common_Demo { get { return "démo"; } }
		
		public string Common_Feedback { get { return "ton avis"; } }
		
		/// <summary>
		/// The bare ordinals (Common_First … Common_Sixth) and the "… place" forms are separate
		/// literals for each position. Common_First is masculine "1er", while _1st_Place is
		/// feminine "1re place".
		/// </summary>
		public string Common_Fifth { get { return "5e"; } }
		
		public string Common_FifthPlace { get { return "5e place"; } }
		
		public string Common_Finalist { get { return "Finaliste"; } }
		
		public string Common_First { get { return "1er"; } }
		
		/// <summary>
		/// Returns "4e place" under the key Common_ForthPlace. The key spelling is what IText
		/// requires, so it must stay as written even though the value reads as a fourth place.
		/// </summary>
		public string Common_ForthPlace { get { return "4e place"; } }
		
		public string Common_Forum { get { return "forum"; } }
		
		public string Common_Fourth { get { return "4e"; } }
		
		public string Common_Loading { get { return "chargement..."; } }
		
		public string Common_Ok { get { return "ok"; } }
		
		public string Common_QuarterFinalist { get { return "Quart-de-finaliste"; } }
		
		public string Common_Resume { get { return "reprendre"; } }
		
		public string Common_Second { get { return "2e"; } }
		
		public string Common_SecondPlace { get { return "2e place"; } }
		
		public string Common_Select { get { return "sélectionner"; } }
		
		public string Common_SemiFinalist { get { return "Demi-finaliste"; } }
		
		public string Common_Sixth { get { return "6e"; } }
		
		public string Common_SixthPlace { get { return "6e place"; } }
		
		public string Common_Third { get { return "3e"; } }
		
		public string Common_ThirdPlace { get { return "3e place"; } }
		
		/// <summary>
		/// Short lower-case verbs for buttons. Common_UpdateNow and Lobby_P1NeedsToUpgradeButton
		/// both return "mettre à jour" as independent literals.
		/// </summary>
		public string Common_Try { get { return "essayer"; } }
		
		public string Common_UpdateNow { get { return "mettre à jour"; } }
		
		public string Common_Waiting { get { return "en attente"; } }
		
		/// <summary>
		/// Stat labels in this family end in a colon. control_CN and speed_CN put a space before
		/// it, while skill_CN and stamina_CN do not. The literals are returned with exactly the
		/// spacing shown.
		/// </summary>
		public string control_CN { get { return "contrôle :"; } }
		
		public string ControlsSheet_GripBody { get { return "Prise en main de la raquette."; } }
		
		/// <summary>
		/// The two grip choices ("chinoise" and "classique") are plain lower-case words with no
		/// colon. They pair with the upper-case section title ControlsSheet_GripTitle.
		/// </summary>
		public string ControlsSheet_GripPenhold { get { return "chinoise"; } }
		
		public string ControlsSheet_GripTitle { get { return "PRISE"; } }
		
		public string ControlsSheet_GripWestern { get { return "classique"; } }
		
		public string ControlsSheet_OffsetBody { get { return "Position de repos de ta raquette sous ton doigt."; } }
		
		public string ControlsSheet_OffsetTitle { get { return "ÉQUILIBRE"; } }
		
		public string ControlsSheet_OpacityBody { get { return "Visibilité de ta raquette."; } }
		
		public string ControlsSheet_OpacityTitle { get { return "OPACITÉ"; } }
		
		public string ControlsSheet_Ticker { get { return "Règle les paramètres de ta raquette."; } }
		
		public string ControlsSheet_Title { get { return "réglages"; } }
		
		/// <summary>
		/// The two touch-tracking choices, "absolu" and "relatif", sit on either side of
		/// ControlsSheet_TouchBody. Alphabetical property order is why they are not adjacent.
		/// </summary>
		public string ControlsSheet_TouchAbsolute { get { return "absolu"; } }
		
		public string ControlsSheet_TouchBody { get { return "Suivi de ta raquette par rapport à ton doigt."; } }
		
		public string ControlsSheet_TouchRelative { get { return "relatif"; } }
		
		public string ControlsSheet_TouchTitle { get { return "SUIVI"; } }
		
		/// <summary>
		/// The Country_ block is ordered by key, not by French name, so "Allemagne" appears under
		/// Country_Germany partway down. The order is cosmetic: IText lookups go by property name.
		/// </summary>
		public string Country_Argentina { get { return "Argentine"; } }
		
		public string Country_Australia { get { return "Australie"; } }
		
		public string Country_Austria { get { return "Autriche"; } }
		
		public string Country_Azerbaijan { get { return "Azerbaïdjan"; } }
		
		public string Country_Belarus { get { return "Biélorussie"; } }
		
		public string Country_Belgium { get { return "Belgique"; } }
		
		public string Country_Brazil { get { return "Brésil"; } }
		
		public string Country_Bulgaria { get { return "Bulgarie"; } }
		
		public string Country_Canada { get { return "Canada"; } }
		
		public string Country_Chile { get { return "Chili"; } }
		
		public string Country_China { get { return "Chine"; } }
		
		public string Country_Colombia { get { return "Colombie"; } }
		
		public string Country_CostaRica { get { return "Costa Rica"; } }
		
		public string Country_Croatia { get { return "Croatie"; } }
		
		public string Country_Cyprus { get { return "Chypre"; } }
		
		public string Country_CzechRepublic { get { return "République tchèque"; } }
		
		public string Country_Denmark { get { return "Danemark"; } }
		
		public string Country_Ecuador { get { return "Équateur"; } }
		
		public string Country_Egypt { get { return "Égypte"; } }
		
		public string Country_England { get { return "Angleterre"; } }
		
		public string Country_Estonia { get { return "Estonie"; } }
		
		public string Country_Finland { get { return "Finlande"; } }
		
		public string Country_France { get { return "France"; } }
		
		public string Country_Germany { get { return "Allemagne"; } }
		
		public string Country_Greece { get { return "Grèce"; } }
		
		public string Country_HongKong { get { return "Hong Kong"; } }
		
		public string Country_Hungary { get { return "Hongrie"; } }
		
		public string Country_Iceland { get { return "Islande"; } }
		
		public string Country_India { get { return "Inde"; } }
		
		public string Country_Indonesia { get { return "Indonésie"; } }
		
		public string Country_Ireland { get { return "Irlande"; } }
		
		public string Country_Israel { get { return "Israël"; } }
		
		public string Country_Italy { get { return "Italie"; } }
		
		public string Country_Japan { get { return "Japon"; } }
		
		public string Country_Kazakhstan { get { return "Kazakhstan"; } }
		
		public string Country_Kuwait { get { return "Koweït"; } }
		
		public string Country_Latvia { get { return "Lettonie"; } }
		
		public string Country_Lebanon { get { return "Liban"; } }
		
		public string Country_Lithuania { get { return "Lituanie"; } }
		
		public string Country_Luxembourg { get { return "Luxembourg"; } }
		
		public string Country_Malaysia { get { return "Malaisie"; } }
		
		public string Country_Malta { get { return "Malte"; } }
		
		public string Country_Mexico { get { return "Mexique"; } }
		
		public string Country_Netherlands { get { return "Pays-Bas"; } }
		
		public string Country_NewZealand { get { return "Nouvelle-Zélande"; } }
		
		public string Country_Norway { get { return "Norvège"; } }
		
		public string Country_Pakistan { get { return "Pakistan"; } }
		
		public string Country_Paraguay { get { return "Paraguay"; } }
		
		public string Country_Peru { get { return "Pérou"; } }
		
		public string Country_Philippines { get { return "Philippines"; } }
		
		/// <summary>
		/// Country_Pirate, Country_TableTennis and Country_UnitedNationsOfMiletix sit in this block
		/// like any real country. Each returns a French literal, with Country_TableTennis returning
		/// "Ping-pong".
		/// </summary>
		public string Country_Pirate { get { return "Pirate"; } }
		
		public string Country_Poland { get { return "Pologne"; } }
		
		public string Country_Portugal { get { return "Portugal"; } }
		
		public string Country_Qatar { get { return "Qatar"; } }
		
		public string Country_Romania { get { return "Roumanie"; } }
		
		public string Country_Russia { get { return "Russie"; } }
		
		public string Country_SaudiArabia { get { return "Arabie saoudite"; } }
		
		public string Country_Scotland { get { return "Écosse"; } }
		
		public string Country_Singapore { get { return "Singapour"; } }
		
		public string Country_Slovakia { get { return "Slovaquie"; } }
		
		public string Country_Slovenia { get { return "Slovénie"; } }
		
		public string Country_SouthAfrica { get { return "Afrique du Sud"; } }
		
		public string Country_SouthKorea { get { return "Corée du Sud"; } }
		
		public string Country_Spain { get { return "Espagne"; } }
		
		public string Country_Sweden { get { return "Suède"; } }
		
		public string Country_Switzerland { get { return "Suisse"; } }
		
		public string Country_TableTennis { get { return "Ping-pong"; } }
		
		public string Country_Taiwan { get { return "Taïwan"; } }
		
		public string Country_Thailand { get { return "Thaïlande"; } }
		
		public string Country_Turkey { get { return "Turquie"; } }
		
		public string Country_Ukraine { get { return "Ukraine"; } }
		
		public string Country_UnitedArabEmirates { get { return "Émirats arabes unis"; } }
		
		public string Country_UnitedKingdom { get { return "Royaume-Uni"; } }
		
		public string Country_UnitedNationsOfMiletix { get { return "États-Unis de Miletix"; } }
		
		/// <summary>
		/// Contains an escaped apostrophe, which is returned as a plain '.
		/// Country_UnitedNationsOfMiletix just above also begins with "États-Unis", but the two
		/// literals are unrelated.
		/// </summary>
		public string Country_UnitedStates { get { return "États-Unis d\'Amérique"; } }
		
		public string Country_Uruguay { get { return "Uruguay"; } }
		
		public string Country_Vietnam { get { return "Vietnam"; } }
		
		public string Country_Wales { get { return "Pays de Galles"; } }
		
		/// <summary>
		/// The only value here that looks like a player name. It has no placeholder and is returned
		/// unchanged each time.
		/// </summary>
		public string Default_Name { get { return "Joueur1"; } }
		
		public string DisconnectConfirm_Body { get { return "Veux-tu vraiment te déconnecter et revenir à l\'écran d\'accueil ?"; } }
		
		public string DisconnectConfirm_Title { get { return "Se déconnecter ?"; } }
		
		public string DisqualificationSplash_P1Disqualification { get { return "C\'en est fini pour toi !"; } }
		
		public string DisqualificationSplash_P2Disqualification { get { return "Disqualification pour {0} !"; } }
		
		/// <summary>
		/// Needs four format arguments, {0} through {3}. Formatting with fewer than four throws a
		/// FormatException because an index would go out of range. The "\r\n \r\n" sequence gives a
		/// blank line that contains a single space, between the greeting and the sentence.
		/// </summary>
		public string Email_Body { get { return "Bonjour !\r\n \r\nJe possède Table Tennis Touch version {0} sur mon {1} ({2}) sous {3} et voici ce que j\'en pense..."; } }
		
		/// <summary>
		/// EventDescription_ keys use only some suffixes (00, 02, 04, 07, 09, …, 25). Each exists
		/// on its own, and no getter computes a name from a number.
		/// </summary>
		public string EventDescription_00 { get { return "Wiff Waff lance les balles, et tu dois toucher autant de zones que possible. Facile, non ?"; } }
		
		public string EventDescription_02 { get { return "Touche autant de quilles que possible en 90 secondes."; } }
		
		public string EventDescription_04 { get { return "On continue ! Réussis un maximum de retours en 90 secondes."; } }
		
		public string EventDescription_07 { get { return "Sers autant de fois que possible dans la maison en 90 secondes."; } }
		
		public string EventDescription_09 { get { return "Te voilà face à un adversaire coriace. Auras-tu assez de temps ?"; } }
		
		public string EventDescription_11 { get { return "Les tables sont de plus en plus petites ! Réussiras-tu à conserver cette médaille d\'or ?"; } }
		
		public string EventDescription_13 { get { return "Garde le contrôle de la balle en touchant les cibles sur une table repliée."; } }
		
		public string EventDescription_16 { get { return "Wiff Waff a sorti le grand jeu dans ce nouveau jeu de quilles."; } }
		
		public string EventDescription_18 { get { return "Cette fois-ci, les cibles seront plus petites et les balles plus rapides."; } }
		
		public string EventDescription_20 { get { return "Affronte un adversaire aux nombreux effets sur une table minuscule !"; } }
		
		public string EventDescription_22 { get { return "Ça se corse encore ! Fais vite, les cercles ne resteront pas longtemps !"; } }
		
		public string EventDescription_25 { get { return "Sers rapidement dans les maisons pour récupérer du temps."; } }
		
		public string EventDetails_ArenaTitle { get { return "Salle :"; } }
		
		public string EventDetails_Challenge { get { return "Défi :"; } }
		
		public string EventDetails_Challenger { get { return "Adversaire :"; } }
		
		public string EventDetails_EventType { get { return "Type d\'épreuve :"; } }
		
		public string EventDetails_GameStyle { get { return "Type de match :"; } }
		
		public string EventDetails_MiniGame { get { return "mini-jeux"; } }
		
		public string EventDetails_SessionCoach { get { return "Entraîneur :"; } }
		
		public string EventDetails_SessionDetails { get { return "Détails de la séance :"; } }
		
		public string EventDetails_SpecialGuest { get { return "Invité spécial :"; } }
		
		public string EventDetails_Throwdown { get { return "duel"; } }
		
		public string EventDetails_TopPrize { get { return "Récompense :"; } }
		
		public string EventDetails_Tournament { get { return "tournoi"; } }
		
		public string EventDetails_Training { get { return "entraînement"; } }
		
		/// <summary>
		/// EventName_00 through EventName_26 form an unbroken run of 27 literals. Several keep
		/// English words or personal names inside the French text. Those words are part of the
		/// value and are returned unchanged.
		/// </summary>
		public string EventName_00 { get { return "Précision"; } }
		
		public string EventName_01 { get { return "Tournoi Rubber Vision"; } }
		
		public string EventName_02 { get { return "Quilles"; } }
		
		public string EventName_03 { get { return "Le Chaudhary Show"; } }
		
		public string EventName_04 { get { return "Retours en Force"; } }
		
		public string EventName_05 { get { return "Avantage Vasquez"; } }
		
		public string EventName_06 { get { return "Ligue Completely Batty"; } }
		
		public string EventName_07 { get { return "Maisons"; } }
		
		public string EventName_08 { get { return "Championnat du Club"; } }
		
		public string EventName_09 { get { return "Retours en Force II"; } }
		
		public string EventName_10 { get { return "Tournoi Spin Doctors"; } }
		
		public string EventName_11 { get { return "Carrés"; } }
		
		public string EventName_12 { get { return "Le Génial Halvorsen"; } }
		
		public string EventName_13 { get { return "Demi-table"; } }
		
		public string EventName_14 { get { return "La Balade de Bengtsson"; } }
		
		public string EventName_15 { get { return "Ligue Short Back And Sides"; } }
		
		public string EventName_16 { get { return "Quilles II"; } }
		
		public string EventName_17 { get { return "Évaluation Nationale"; } }
		
		public string EventName_18 { get { return "Précision II"; } }
		
		public string EventName_19 { get { return "Tournoi Slick Dangerous"; } }
		
		public string EventName_20 { get { return "Carrés II"; } }
		
		public string EventName_21 { get { return "Ferreira le Rocher"; } }
		
		public string EventName_22 { get { return "Demi-table II"; } }
		
		public string EventName_23 { get { return "Papa Schulz"; } }
		
		public string EventName_24 { get { return "Ligue High Hits Hyper"; } }
		
		public string EventName_25 { get { return "Maisons II"; } }
		
		public string EventName_26 { get { return "Champions du Monde"; } }
		
		/// <summary>
		/// These "… I" titles add a roman numeral to the base names EventName_00, _02, _04, _07,
		/// _11 and _13. They are separate strings, so a renamed base event must be renamed in both
		/// places.
		/// </summary>
		public string EventName_AccuracyZones1Title { get { return "Précision I"; } }
		
		public string EventName_HalfTable1Title { get { return "Demi-table I"; } }
		
		public string EventName_LittleHouses1Title { get { return "Maisons I"; } }
		
		public string EventName_MostReturns1Title { get { return "Retours en Force I"; } }
		
		public string EventName_Skittles1Title { get { return "Quilles I"; } }
		
		public string EventName_Squares1Title { get { return "Carrés I"; } }
		
		/// <summary>
		/// Takes two arguments with a CRLF between them. Formatted with 11 and a second phrase, it
		/// gives "premier à 11" on one line and that phrase on the next. Compare
		/// MatchIntroduction_FirstTo, which joins the same two slots with a comma on one line.
		/// </summary>
		public string EventSheet_InAFirstToMatch { get { return "premier à {0}\r\n{1}"; } }
		
		public string EventSheet_Next { get { return "suivant"; } }
		
		public string EventSheet_P1VsP2GoodLuck { get { return "{0} vs {1}. Bonne chance !"; } }
		
		public string EventSheet_Title { get { return "épreuve"; } }
		
		/// <summary>
		/// Guest and host variants both take {0}, the name of whoever must choose. The guest line
		/// puts it first as the subject, and the host line puts it last, after a direct address.
		/// </summary>
		public string EventTypeSelect_FooterGuest { get { return "{0} doit choisir le type de match"; } }
		
		public string EventTypeSelect_FooterHost { get { return "À toi de choisir le type de match, {0}..."; } }
		
		public string fault_EM { get { return "faute !"; } }
		
		public string final { get { return "finale"; } }
		
		/// <summary>
		/// The five match-format strings are complete sentences with their numbers written into the
		/// literal, so they need no arguments. Changing a point or set count means editing the
		/// text, not a parameter.
		/// </summary>
		public string First_to_11_Best_of_3 { get { return "Premier à 11, au meilleur des 3 sets"; } }
		
		public string First_to_11_Best_of_5 { get { return "Premier à 11, au meilleur des 5 sets"; } }
		
		public string First_to_11_Single_Set { get { return "Premier à 11, en un seul set"; } }
		
		public string First_to_5_Best_of_3 { get { return "Premier à 5, au meilleur des 3 sets"; } }
		
		public string First_to_5_Single_Set { get { return "Premier à 5, en un seul set"; } }
		
		public string ForfeitConfirm_Body { get { return "Si tu quittes maintenant, tu ne recevras pas ton bonus de prestige pour fair-play."; } }
		
		public string ForfeitConfirm_Title { get { return "Déclarer forfait ?"; } }
		
		public string ForfeitSplash_Text { get { return "{0} déclare forfait !"; } }
		
		public string Game_Service_Play { get { return "Play Jeux"; } }
		
		/// <summary>
		/// These results captions spell out the number of sets in words and include parentheses as
		/// part of the value, unlike best_of_PH, which takes the count as {0}.
		/// </summary>
		public string GameResults_BestOfFive { get { return "(au meilleur des cinq sets)"; } }
		
		public string GameResults_BestOfOne { get { return "(en un seul set)"; } }
		
		public string GameResults_BestOfThree { get { return "(au meilleur des trois sets)"; } }
		
		/// <summary>
		/// {0} is the subject. Formatted with "Joueur1" it reads "Joueur1 remporte la manche !".
		/// </summary>
		public string GameResults_Title { get { return "{0} remporte la manche !"; } }
		
		public string GameService_AreYouSignedInToGameCenter { get { return "As-tu établi une connexion au Game Center ?"; } }
		
		public string GameService_SignIn { get { return "Se connecter"; } }
		
		public string GameService_UpgradeRequired { get { return "Mise à jour requise"; } }
		
		/// <summary>
		/// Several CRLFs break the text into lines, and the sequence "\r\n  \r\n" inserts a line
		/// made of two spaces. That gives a blank-looking gap before the closing question.
		/// </summary>
		public string GameService_YouNeedToUpgradeYourGooglePlay { get { return "Tu dois mettre à jour\r\nton application Google Play Services.\r\n  \r\nVeux-tu la mettre à jour maintenant ?"; } }
		
		public string GameService_YoureNotSignedIn { get { return "Aucune connexion au Game Center. Connecte-toi, et reviens !"; } }
		
		public string GameServiceMenuView_Achievements { get { return "succès"; } }
		
		public string GameServiceMenuView_Goodbye { get { return "Au revoir !"; } }
		
		public string GameServiceMenuView_Leaderboards { get { return "classement"; } }
		
		/// <summary>
		/// A single {0} after the comma and no closing punctuation. Formatted with "Joueur1" it
		/// gives "Bienvenue, Joueur1".
		/// </summary>
		public string GameServiceMenuView_WelcomePlayer { get { return "Bienvenue, {0}"; } }
		
		public string get_ready_EM { get { return "c\'est parti !"; } }
		
		public string GlassTable_ExtraTime { get { return "prolongation"; } }
		
		public string Group_Based_Knockout { get { return "Phases éliminatoires"; } }
		
		public string group_stage { get { return "phase de poules"; } }
		
		public string GroupBasedKnockoutEvent_ChampionshipPoint { get { return "balle de championnat"; } }
		
		/// <summary>
		/// The three group-exit captions differ only in the position written into the literal (2e,
		/// 3e, 4e, each out of 4). None takes a placeholder.
		/// </summary>
		public string GroupBasedKnockoutEvent_GroupStageExit2Of4 { get { return "Fin de la phase de poules (2e sur 4)"; } }
		
		public string GroupBasedKnockoutEvent_GroupStageExit3Of4 { get { return "Fin de la phase de poules (3e sur 4)"; } }
		
		public string GroupBasedKnockoutEvent_GroupStageExit4Of4 { get { return "Fin de la phase de poules (4e sur 4)"; } }
		
		public string High_Score { get { return "Meilleur score"; } }
		
		/// <summary>
		/// Each HowToPlay_ description opens and closes with \", so the returned value includes the
		/// surrounding double quotes as real characters. Removing the backslashes would end the C#
		/// literal early and fail to compile.
		/// </summary>
		public string HowToPlay_AccuracyZones1Description2 { get { return "\"Varie tes coups pour toucher toutes les zones.\""; } }
		
		public string HowToPlay_AccuracyZones2Description2 { get { return "\"La régularité est la clé du succès !\""; } }
		
		public string HowToPlay_HalfTable1Description2 { get { return "\"Concentre-toi sur les multiplicateurs pour améliorer ton score.\""; } }
		
		public string HowToPlay_HalfTable2Description2 { get { return "\"Attention, ce n\'est pas facile\u00A0! Vise les multiplicateurs au lieu des cibles de valeur.\""; } }
		
		public string HowToPlay_HowToPlay { get { return "comment jouer"; } }
		
		public string HowToPlay_LittleHouses1Description2 { get { return "\"Tu dois ajouter un effet à la balle. Souviens-toi de ton service amélioré !\""; } }
		
		public string HowToPlay_LittleHouses2Description2 { get { return "\"Tout est une question de temps... à toi de jouer !\""; } }
		
		public string HowToPlay_MostReturns1Description2 { get { return "\"L\'endurance et la concentration sont essentielles pour cet exercice.\""; } }
		
		public string HowToPlay_MostReturns2Description2 { get { return "\"Récupère des bonus de temps avec la balle. N\'en fais pas trop, cela dit !\""; } }
		
		public string HowToPlay_Skittles1Description2 { get { return "\"Forme des lignes droites de la balle jusqu\'à la quille.\""; } }
		
		public string HowToPlay_Skittles2Description2 { get { return "\"Des coups longs et rapides donnent davantage de puissance à la balle.\""; } }
		
		public string HowToPlay_Squares1Description2 { get { return "\"Détends-toi, prends une longue inspiration et concentre-toi.\""; } }
		
		public string HowToPlay_Squares2Description2 { get { return "\"Cet exercice peut te sembler impossible, mais il n\'en est rien. Améliore-moi ce multiplicateur !\""; } }
		
		/// <summary>
		/// In-game notifications come in numbered sets per situation. BadServe01 and Good05 are the
		/// only ones here with a {0} slot. Formatting one of those with no argument throws a
		/// FormatException, while formatting the others with a name leaves them unchanged.
		/// </summary>
		public string InGameNotifications_Ace01 { get { return "ace !"; } }
		
		public string InGameNotifications_BadServe01 { get { return "concentre-toi, {0} !"; } }
		
		public string InGameNotifications_BadServe02 { get { return "un service peu orthodoxe"; } }
		
		public string InGameNotifications_BadServe03 { get { return "concentre-toi pour servir"; } }
		
		public string InGameNotifications_BadServe04 { get { return "tu vaux mieux que ça !"; } }
		
		public string InGameNotifications_CpuAttackedBasicServe01 { get { return "il va falloir faire mieux que ça !"; } }
		
		public string InGameNotifications_CpuAttackedBasicServe02 { get { return "souviens-toi de ton service amélioré"; } }
		
		/// <summary>
		/// The Fantastic set runs from 01 to 07 with no gap. Each entry is a short lower-case
		/// exclamation ending in " !".
		/// </summary>
		public string InGameNotifications_Fantastic01 { get { return "excellent !"; } }
		
		public string InGameNotifications_Fantastic02 { get { return "exceptionnel !"; } }
		
		public string InGameNotifications_Fantastic03 { get { return "fantastique !"; } }
		
		public string InGameNotifications_Fantastic04 { get { return "impeccable !"; } }
		
		public string InGameNotifications_Fantastic05 { get { return "tout simplement parfait !"; } }
		
		public string InGameNotifications_Fantastic06 { get { return "génial !"; } }
		
		public string InGameNotifications_Fantastic07 { get { return "ouah !"; } }
		
		/// <summary>
		/// The Good set runs from 01 to 14. Good05 ("du grand {0} !") is the only one that takes an
		/// argument, so formatting it with "Joueur1" gives "du grand Joueur1 !".
		/// </summary>
		public string InGameNotifications_Good01 { get { return "pas mal !"; } }
		
		public string InGameNotifications_Good02 { get { return "bien, bien, bien !"; } }
		
		public string InGameNotifications_Good03 { get { return "et voilà !"; } }
		
		public string InGameNotifications_Good04 { get { return "bingo !"; } }
		
		public string InGameNotifications_Good05 { get { return "du grand {0} !"; } }
		
		public string InGameNotifications_Good06 { get { return "dans les dents !"; } }
		
		public string InGameNotifications_Good07 { get { return "impressionnant !"; } }
		
		public string InGameNotifications_Good08 { get { return "j\'adore !"; } }
		
		public string InGameNotifications_Good09 { get { return "bim !"; } }
		
		public string InGameNotifications_Good10 { get { return "quel coup !"; } }
		
		public string InGameNotifications_Good11 { get { return "joli !"; } }
		
		public string InGameNotifications_Good12 { get { return "et vlan !"; } }
		
		public string InGameNotifications_Good13 { get { return "incroyable !"; } }
		
		public string InGameNotifications_Good14 { get { return "superbe !"; } }
		
		/// <summary>
		/// Great, Long, LostLongRally, LostOnEdge, LostOnNet, LostPoint and MissedServe each form
		/// their own numbered set. The counts differ from set to set (Great has 3, LostLongRally
		/// has 5), and all of them are plain literals with no slots.
		/// </summary>
		public string InGameNotifications_Great01 { get { return "quelle classe !"; } }
		
		public string InGameNotifications_Great02 { get { return "du ping-pong comme on l\'aime !"; } }
		
		public string InGameNotifications_Great03 { get { return "quelle maîtrise !"; } }
		
		public string InGameNotifications_Long01 { get { return "trop long !"; } }
		
		public string InGameNotifications_LostLongRally01 { get { return "tout ça pour ça !"; } }
		
		public string InGameNotifications_LostLongRally02 { get { return "dommage !"; } }
		
		public string InGameNotifications_LostLongRally03 { get { return "ce n\'est pas passé loin !"; } }
		
		public string InGameNotifications_LostLongRally04 { get { return "pas de chance !"; } }
		
		public string InGameNotifications_LostLongRally05 { get { return "et zut !"; } }
		
		public string InGameNotifications_LostOnEdge01 { get { return "c\'était tout juste !"; } }
		
		public string InGameNotifications_LostOnEdge02 { get { return "elle est bonne !"; } }
		
		public string InGameNotifications_LostOnEdge03 { get { return "sur la ligne !"; } }
		
		public string InGameNotifications_LostOnNet01 { get { return "attention au filet !"; } }
		
		public string InGameNotifications_LostOnNet02 { get { return "dans le filet !"; } }
		
		public string InGameNotifications_LostOnNet03 { get { return "net !"; } }
		
		public string InGameNotifications_LostPoint01 { get { return "mince !"; } }
		
		public string InGameNotifications_MissedServe01 { get { return "d\'oh !"; } }
		
		public string InGameNotifications_MissedServe02 { get { return "oh non !"; } }
		
		public string InGameNotifications_Placement01 { get { return "c\'était millimétré !"; } }
		
		/// <summary>
		/// The side-spin, smash and stamina sets follow the same numbered pattern. SmashGood has
		/// two entries and SmashGreat has three, so the two smash sets are not the same size.
		/// </summary>
		public string InGameNotifications_SideSpin01 { get { return "superbe effet latéral !"; } }
		
		public string InGameNotifications_SideSpin02 { get { return "quel coup de poignet !"; } }
		
		public string InGameNotifications_SmashGood01 { get { return "quel smash !"; } }
		
		public string InGameNotifications_SmashGood02 { get { return "superbe smash !"; } }
		
		public string InGameNotifications_SmashGreat01 { get { return "ça alors !"; } }
		
		public string InGameNotifications_SmashGreat02 { get { return "quelle puissance !"; } }
		
		public string InGameNotifications_SmashGreat03 { get { return "un coup de champion !"; } }
		
		public string InGameNotifications_Stamina01 { get { return "quel échange !"; } }
		
		public string InGameNotifications_Stamina02 { get { return "quelle endurance !"; } }
		
		public string InGameNotifications_Stamina03 { get { return "c\'est un vrai marathon !"; } }
		
		public string InGameNotifications_Volley01 { get { return "laisse la balle rebondir !"; } }
		
		public string InGameNotifications_Volley02 { get { return "attends que la balle rebondisse !"; } }
		
		/// <summary>
		/// "King Pong" is returned unchanged. PlayerCards_AllGoldLevelBody further down returns the
		/// same text from its own literal, so keeping the two aligned takes two edits.
		/// </summary>
		public string King_Pong { get { return "King Pong"; } }
		
		public string Knockout { get { return "Éliminatoires"; } }
		
		/// <summary>
		/// Round-exit captions hold the round number in the literal ("1er tour", "2e tour"). The
		/// stand-alone round_1 and round_2 values later repeat those round names separately.
		/// </summary>
		public string KnockoutEvent_FirstRoundExit { get { return "Élimination au 1er tour"; } }
		
		public string KnockoutEvent_SecondRoundExit { get { return "Élimination au 2e tour"; } }
		
		public string KnockoutEvent_TournamentPoint { get { return "balle de tournoi"; } }
		
		/// <summary>
		/// The horizontal and vertical quarter-final lines are identical literals, each with {0}
		/// after "l'épreuve". Formatted with "Carrés II" the text ends "de l'épreuve Carrés II !".
		/// The two vertical and horizontal start lines, by contrast, differ.
		/// </summary>
		public string KnockoutHorizontal_Quarters { get { return "Voici les quarts de finale de l\'épreuve {0} !"; } }
		
		public string KnockoutHorizontal_Round2 { get { return "C\'est le 2e tour de l\'épreuve {0}."; } }
		
		public string KnockoutHorizontal_Start { get { return "Bienvenue dans l\'épreuve {0}. Bonne chance !"; } }
		
		public string KnockoutVertical_Quarters { get { return "Voici les quarts de finale de l\'épreuve {0} !"; } }
		
		public string KnockoutVertical_Start { get { return "L\'épreuve {0} commence par une phase de poules. Bonne chance !"; } }
		
		public string League { get { return "Championnat"; } }
		
		/// <summary>
		/// The league-table column headers are one-letter lower-case values. Key names such as
		/// LeagueTable_GoalsConceded stay as the interface declares them, whatever the letter
		/// shown.
		/// </summary>
		public string LeagueTable_GamesPlayed { get { return "j"; } }
		
		public string LeagueTable_GoalsConceded { get { return "c"; } }
		
		public string LeagueTable_GoalsScored { get { return "p"; } }
		
		/// <summary>
		/// The value ends in a trailing space after "{0}.", and that space is part of the returned
		/// string. Anything that appends text directly to it gets that space as the separator, and
		/// anything that trims it loses the space.
		/// </summary>
		public string LeagueTable_GroupStageSummaryTicker { get { return "Tu as terminé la phase de poules {0}. "; } }
		
		/// <summary>
		/// Two slots: {0} is written before a literal "e" suffix and {1} after "l'épreuve".
		/// Formatted with 2 and "Précision", it reads "2e match sur 3 de la phase de poules de
		/// l'épreuve Précision.". The "sur 3" count is fixed in the text.
		/// </summary>
		public string LeagueTable_GroupStageTicker { get { return "{0}e match sur 3 de la phase de poules de l\'épreuve {1}."; } }
		
		public string LeagueTable_KnockoutsTicker { get { return "Vers les phases éliminatoires !"; } }
		
		public string LeagueTable_LeagueStandings { get { return "classement"; } }
		
		public string LeagueTable_Losses { get { return "d"; } }
		
		public string LeagueTable_MatchesCompleted { get { return "matchs terminés"; } }
		
		/// <summary>
		/// Three slots in order: name, then position, then total. For example ("Joueur1", 3, 6)
		/// gives "Joueur1 a terminé 3e (sur 6)". Fewer than three arguments make string.Format
		/// throw.
		/// </summary>
		public string LeagueTable_MatchesFinished { get { return "{0} a terminé {1}e (sur {2})"; } }
		
		public string LeagueTable_Pts { get { return "pts"; } }
		
		public string LeagueTable_StandingsSummaryCongratulationsTicker { get { return "Félicitations !"; } }
		
		public string LeagueTable_StandingsSummaryTicker { get { return "Tu as terminé {0}e de l\'épreuve {1}."; } }
		
		/// <summary>
		/// Like the group-stage ticker, but with "sur 5" fixed in the literal. Formatted with 4 and
		/// an event name, it reads "4e match sur 5 de l'épreuve …".
		/// </summary>
		public string LeagueTable_StandingsTicker { get { return "{0}e match sur 5 de l\'épreuve {1}."; } }
		
		public string LeagueTable_StandingsTickerLastMatch { get { return "C\'est le dernier match de l\'épreuve {0}. Bonne chance !"; } }
		
		/// <summary>
		/// Two slots separated by CRLFs, so the value always renders as three lines: the first
		/// name, then "vs.", then the second name.
		/// </summary>
		public string LeagueTable_VS { get { return "{0}\r\nvs.\r\n{1}"; } }
		
		public string LeagueTable_Wins { get { return "v"; } }
		
		/// <summary>
		/// These three fragments ("mais", "tu as perdu !", "tu as remporté le championnat !") are
		/// separate values with no joining spaces or punctuation between them. Whatever combines
		/// them must supply any spacing itself.
		/// </summary>
		public string LeagueWonAfterLosingLastMatchAnimator_But { get { return "mais"; } }
		
		public string LeagueWonAfterLosingLastMatchAnimator_YouLost { get { return "tu as perdu !"; } }
		
		public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague { get { return "tu as remporté le championnat !"; } }
		
		/// <summary>
		/// The vertical bar has no special meaning in a C# string and is returned as an ordinary
		/// character between "service" and "amélioré". Any edit must keep it exactly where it is
		/// within the value.
		/// </summary>
		public string Lessons_AdvancedServe { get { return "service|amélioré"; } }
		
		public string Lessons_Serve { get { return "service"; } }
		
		public string Lessons_Spin { get { return "effet"; } }
		
		public string Lessons_Title { get { return "leçons"; } }
		
		public string Level_Unlocked { get { return "Nouveau niveau"; } }
		
		/// <summary>
		/// Begins with "..." as a continuation of LittleHouseLegacyDialog_Title ("C'est
		/// impossible..."). The CRLF-plus-spaces sequences produce a blank line, and the two-space
		/// indent starts the next sentence.
		/// </summary>
		public string LittleHouseLegacyDialog_Body { get { return "... même pour un ordinateur !\r\n  \r\n  Tu devras utiliser ton service amélioré pour réussir ce coup. Souviens-toi de ton entraînement (touche deux fois l\'écran pour servir comme un pro)."; } }
		
		public string LittleHouseLegacyDialog_Title { get { return "C\'est impossible..."; } }
		
		public string Lobby_AcceptRequestBody { get { return "Veux-tu affronter {0} ?"; } }
		
		public string Lobby_AcceptRequestTitle { get { return "Accepter l\'invitation ?"; } }
		
		public string Lobby_ConnectingP2Body { get { return "Nous allons te connecter."; } }
		
		public string Lobby_ConnectingP2Title { get { return "Connexion..."; } }
		
		public string Lobby_ConnectionFailBody { get { return "Impossible de te connecter. Vérifie ta connexion et réessaie !"; } }
		
		public string Lobby_ConnectionFailTitle { get { return "Échec de la connexion !"; } }
		
		public string Lobby_Discovering { get { return "Recherche d\'un adversaire sur ton réseau local."; } }
		
		public string Lobby_FailedHandshakingBody { get { return "Ton adversaire ne semble pas dans son assiette. Désolé."; } }
		
		public string Lobby_FailedHandshakingTitle { get { return "Échec de la poignée de main"; } }
		
		/// <summary>
		/// The doubled braces matter. Under string.Format, {{ and }} print as single literal
		/// braces, so the text keeps "{GameService}" rather than treating it as a numbered slot.
		/// Shown without formatting, both brace pairs appear as written.
		/// </summary>
		public string Lobby_GameCenterFailBody { get { return "Une erreur est survenue avec {{GameService}}. Merci de réessayer ultérieurement."; } }
		
		public string Lobby_GameCenterFailTitle { get { return "{{GameService}} : erreur !"; } }
		
		public string Lobby_Inbox { get { return "Réception"; } }
		
		public string Lobby_InviteExpiredBody { get { return "L\'invitation n\'est malheureusement plus disponible."; } }
		
		public string Lobby_InviteExpiredTitle { get { return "Invitation expirée"; } }
		
		public string Lobby_NetworkErrorBody { get { return "Vérifie ta connexion Internet et réessaie."; } }
		
		public string Lobby_NetworkErrorTitle { get { return "Échec du réseau !"; } }
		
		public string Lobby_NoInternetBody { get { return "Vérifie ta connexion Internet et assure-toi que le mode Avion n\'est pas activé."; } }
		
		public string Lobby_NoWifiBody { get { return "Vérifie ton réseau wi-fi local et assure-toi que le mode Avion n\'est pas activé."; } }
		
		/// <summary>
		/// {0} comes after a CRLF and a two-space indent. Formatted with "Joueur1", the second line
		/// reads "  Table Tennis Touch, comme Joueur1 !".
		/// </summary>
		public string Lobby_P1NeedsToUpgradeBody { get { return "Tu dois posséder la dernière version de\r\n  Table Tennis Touch, comme {0} !"; } }
		
		public string Lobby_P1NeedsToUpgradeButton { get { return "mettre à jour"; } }
		
		public string Lobby_P1NeedsToUpgradeTitle { get { return "Mise à jour requise"; } }
		
		/// <summary>
		/// The name slot opens the sentence, and the CRLF plus indent pushes the remainder onto a
		/// second line beginning with two spaces.
		/// </summary>
		public string Lobby_P2NeedsToUpgradeBody { get { return "{0} doit mettre à jour\r\n  sa version de Table Tennis Touch."; } }
		
		public string Lobby_P2NeedsToUpgradeTitle { get { return "Version trop ancienne"; } }
		
		public string Lobby_PlayAFriend { get { return "Affronte un ami"; } }
		
		public string Lobby_Presenting { get { return "Connexion établie ! Place au jeu !"; } }
		
		public string Lobby_QuickGame { get { return "Partie rapide"; } }
		
		public string Lobby_RequestDeclinedBody { get { return "Bizarre..."; } }
		
		public string Lobby_RequestDeclinedTitle { get { return "Ton ami a refusé"; } }
		
		/// <summary>
		/// Holds {0} as the subject, so "Joueur1" gives "Joueur1 doit encore l'accepter...".
		/// Lobby_TimedOutBody has the same single-slot shape with a different verb.
		/// </summary>
		public string Lobby_RequestSentBody { get { return "{0} doit encore l\'accepter..."; } }
		
		public string Lobby_RequestSentTitle { get { return "Invitation envoyée"; } }
		
		public string Lobby_SearchingTicker { get { return "Le salon est calme pour le moment, mais nous ne baissons pas les bras..."; } }
		
		public string Lobby_SearchTheLobby { get { return "Explore le salon"; } }
		
		public string Lobby_SelectOption { get { return "Sélectionne entre :"; } }
		
		public string Lobby_SendInvite { get { return "Inviter"; } }
		
		public string Lobby_StatusAcceptingInvitation { get { return "Acceptation..."; } }
		
		public string Lobby_StatusRoomConnected { get { return "Connexion..."; } }
		
		public string Lobby_StatusSendingInvitation { get { return "En attente..."; } }
		
		public string Lobby_TimedOutBody { get { return "{0} ne répond pas."; } }
		
		public string Lobby_TimedOutHandshakingBody { get { return "Ton adversaire n\'a malheureusement pas répondu à temps."; } }
		
		public string Lobby_TimedOutHandshakingTitle { get { return "Connexion expirée"; } }
		
		public string Lobby_TimedOutTitle { get { return "Aucune réponse"; } }
		
		public string Lobby_TypeTicker { get { return "Évite les temps d\'attente dans le salon et invite un ami à jouer !"; } }
		
		/// <summary>
		/// The LocalOnly variant two properties down repeats this first paragraph word for word but
		/// drops the middle sentence. Each is its own literal, so a wording change in the shared
		/// part must be made twice.
		/// </summary>
		public string LostConnection_Body { get { return "La connexion entre toi et ton adversaire est trop faible pour les parties rapides.\r\n  \r\nIl est possible que ton adversaire possède une mauvaise connexion Internet... ou qu\'il vive très très loin de toi. Merci de réessayer."; } }
		
		public string LostConnection_Body_LocalOnly { get { return "La connexion entre toi et ton adversaire est trop faible pour les parties rapides.\r\n  \r\nMerci de réessayer."; } }
		
		public string LostConnection_Title { get { return "Connexion faible"; } }
		
		/// <summary>
		/// Uses the same doubled-brace form as the Lobby Game Center errors. Formatted with
		/// string.Format it shows "{GameService}" in single braces, and unformatted it shows the
		/// double braces.
		/// </summary>
		public string LostConnectionGameCenter_Body { get { return "{{GameService}} a mis un terme à ta connexion. Quel dommage !"; } }
		
		public string MainMenu_Arcade { get { return "arcade"; } }
		
		public string MainMenu_Audio { get { return "audio"; } }
		
		public string MainMenu_Career { get { return "carrière"; } }
		
		public string MainMenu_Controls { get { return "paramètres"; } }
		
		public string MainMenu_Language { get { return "langue"; } }
		
		public string MainMenu_Multiplayer { get { return "multijoueur"; } }
		
		public string MainMenu_Options { get { return "options"; } }
		
		public string MainMenu_QuickGame { get { return "partie rapide"; } }
		
		public string MainMenu_Tutorial { get { return "didacticiel"; } }
		
		/// <summary>
		/// The CRLF splits the question so the product name sits alone on the second line. It has
		/// no placeholder.
		/// </summary>
		public string MainMenuView_AreYouSureYouWantToLeaveTTT { get { return "Veux-tu vraiment quitter\r\nTable Tennis Touch ?"; } }
		
		public string MainMenuView_LetsHitSomeBalls { get { return "Allons taper quelques balles, {0} !"; } }
		
		public string match_point { get { return "balle de match"; } }
		
		public string match_results { get { return "résultat du match"; } }
		
		/// <summary>
		/// Same two slots as EventSheet_InAFirstToMatch, but joined with ", " on one line. So (11,
		/// "une seule manche") gives "premier à 11, une seule manche".
		/// </summary>
		public string MatchIntroduction_FirstTo { get { return "premier à {0}, {1}"; } }
		
		public string MatchMakingCard_Select { get { return "Inviter :"; } }
		
		public string MatchResults_GameResults { get { return "résultat du match"; } }
		
		public string MatchResults_MatchStatistics { get { return "Statistiques du Match"; } }
		
		/// <summary>
		/// A single value that holds three labels separated by CRLFs, so it renders as three
		/// stacked lines. MatchResults_PointsForWinning below has the same three-line shape for the
		/// opposing column.
		/// </summary>
		public string MatchResults_PointsAgainst { get { return "Points Encaissés :\r\nFautes Directes :\r\nFautes au Service :"; } }
		
		public string MatchResults_PointsForWinning { get { return "Points Marqués :\r\nCoups Gagnants :\r\nAces :"; } }
		
		public string MatchStatus_Go { get { return "c\'est parti"; } }
		
		/// <summary>
		/// Let, sudden death and tie-break each have a Title and a Subtitle key. These are separate
		/// literals with no placeholders, and the subtitle is not derived from the title.
		/// </summary>
		public string MatchStatus_LetSubtitle { get { return "2e service"; } }
		
		public string MatchStatus_LetTitle { get { return "let"; } }
		
		public string MatchStatus_SuddenDeathSubtitle { get { return "point décisif !"; } }
		
		public string MatchStatus_SuddenDeathTitle { get { return "mort subite"; } }
		
		public string MatchStatus_TieBreakSubtitle { get { return "2 points consécutifs pour gagner !"; } }
		
		public string MatchStatus_TieBreakTitle { get { return "tie-break"; } }
		
		public string MatchStatus_YouReceiveTitle { get { return "tu es à la réception"; } }
		
		public string MatchStatus_YourServeTitle { get { return "tu es au service"; } }
		
		public string Max_Multiplier { get { return "Multiplicateur max."; } }
		
		public string MiniGameSelect_GlassTableTitle { get { return "Table en Verre"; } }
		
		public string MiniGameSelect_SessionDetails { get { return "La course aux cibles et au meilleur score est lancée. Enchaîne les coups pour décrocher des multiplicateurs !"; } }
		
		/// <summary>
		/// The guest line needs the host's name in {0}, while the host line needs no argument.
		/// Passing a name to the host line is harmless because string.Format ignores unused
		/// arguments.
		/// </summary>
		public string MiniGameSelect_TickerGuest { get { return "{0} doit encore appuyer sur Jouer..."; } }
		
		public string MiniGameSelect_TickerHost { get { return "Appuie sur Jouer pour commencer."; } }
		
		public string minis { get { return "mini"; } }
		
		/// <summary>
		/// Mixes ordinary text with the literal {{GameService}} token. A string.Format call turns
		/// the doubled braces into single ones, and with no such call both pairs remain in the
		/// text.
		/// </summary>
		public string ModeSelect_Footer { get { return "Choisis de jouer en réseau wi-fi local ou en ligne avec {{GameService}}."; } }
		
		public string ModeSelect_Local { get { return "local"; } }
		
		public string ModeSelect_Online { get { return "en ligne"; } }
		
		/// <summary>
		/// {0} is followed by " s" for seconds. An integer 5 gives "Bonus de 5 s". A double 2.5
		/// prints with the current culture's decimal separator, "2,5" under a French culture. The
		/// Penalty line has the same shape.
		/// </summary>
		public string MostReturns_Bonus { get { return "Bonus de {0} s"; } }
		
		public string MostReturns_Penalty { get { return "Pénalité de {0} s"; } }
		
		/// <summary>
		/// The CRLF splits the two-word caption into "match" and "abandonné" on separate lines.
		/// MultiplayerMatchResults_LuckyDip below does the same with "tirage" and "au sort".
		/// </summary>
		public string MultiplayerMatchResults_Aborted { get { return "match\r\nabandonné"; } }
		
		public string MultiplayerMatchResults_Disqualification { get { return "DQ"; } }
		
		public string MultiplayerMatchResults_Forfeit { get { return "forfait"; } }
		
		public string MultiplayerMatchResults_GoodSport { get { return "Fair-play"; } }
		
		public string MultiplayerMatchResults_LevelBonus { get { return "Bonus de niveau"; } }
		
		public string MultiplayerMatchResults_LuckyDip { get { return "tirage\r\nau sort"; } }
		
		public string MultiplayerMatchResults_New { get { return "nouveau !"; } }
		
		public string MultiplayerMatchResults_Rematch { get { return "rejouer"; } }
		
		public string MultiplayerMatchResults_Total { get { return "total"; } }
		
		public string MultiplayerMatchResults_Winner { get { return "Vainqueur"; } }
		
		public string MultiplayerMatchResults_WonByDefault { get { return "victoire par défaut"; } }
		
		public string MultiplayerMatchResultsSplash_Lose { get { return "perdu !"; } }
		
		public string New_Event_Unlocked { get { return "NOUVELLE EPREUVE"; } }
		
		public string New_Skin { get { return "Nouvelle skin"; } }
		
		public string New_Weapon { get { return "Nouvelle arme"; } }
		
		public string no { get { return "non"; } }
		
		public string No_network_found { get { return "Aucun réseau trouvé"; } }
		
		public string OpponentQuit_Body { get { return "Ton ami a quitté le jeu. Tu l\'as peut-être vexé ?"; } }
		
		public string OpponentQuit_Title { get { return "{0} a abandonné !"; } }
		
		public string OptionsController_ChangeTheGameLanguage { get { return "Modifie la langue du jeu."; } }
		
		public string OptionsController_Restore { get { return "restaurer"; } }
		
		public string OptionsController_TailorTheGameToSuitYou { get { return "Façonne le jeu selon tes préférences !"; } }
		
		public string OptionsCredits_Strap { get { return "passe nous dire bonjour !"; } }
		
		public string OptionsCredits_Title { get { return "crédits"; } }
		
		/// <summary>
		/// A single {0} after "Version ". Any value passed is printed with its default string form,
		/// and the literal adds no "v" prefix or other separator.
		/// </summary>
		public string OptionsCredits_Version { get { return "Version {0}"; } }
		
		public string OptionsLanguage_Apply { get { return "appliquer"; } }
		
		public string OptionsLanguage_LanguageDialogueBody { get { return "Table Tennis Touch redémarrera dans la langue sélectionnée."; } }
		
		public string OptionsLanguage_LanguageDialogueTitle { get { return "Changer la langue ?"; } }
		
		public string OptionsLanguage_Title { get { return "langue"; } }
		
		public string OverlayMessages_ChangeEnds { get { return "modifier les bords"; } }
		
		public string OverlayMessages_GamePoint { get { return "balle de manche"; } }
		
		public string OverlayMessages_ReplayPoint { get { return "point à rejouer"; } }
		
		/// <summary>
		/// {0} is the server's name, placed between "À" and "de servir...". The YouNeedToServe line
		/// just below addresses the player instead and takes no argument.
		/// </summary>
		public string OverlayMessages_WaitingForPlayerToServe { get { return "À {0} de servir..."; } }
		
		public string OverlayMessages_YouLose { get { return "perdu !"; } }
		
		public string OverlayMessages_YouNeedToServe { get { return "À toi de servir !"; } }
		
		public string OverlayMessages_YouWin { get { return "gagné !"; } }
		
		/// <summary>
		/// Takes the winner's name in {0}. It has the same shape as ForfeitSplash_Text and
		/// GameResults_Title but different wording, and each is a separate literal.
		/// </summary>
		public string PH_wins_EM { get { return "{0} a gagné !"; } }
		
		public string play { get { return "jouer"; } }
		
		/// <summary>
		/// Five level captions plus two labels ending in " :". The All-Gold caption returns "King
		/// Pong", the same text as the King_Pong key.
		/// </summary>
		public string PlayerCards_AllGoldLevelBody { get { return "King Pong"; } }
		
		public string PlayerCards_ClubLevelBody { get { return "Club"; } }
		
		public string PlayerCards_InternationalLevelBody { get { return "International"; } }
		
		public string PlayerCards_LevelTitle { get { return "Niveau :"; } }
		
		public string PlayerCards_NationalLevelBody { get { return "National"; } }
		
		public string PlayerCards_RatingTitle { get { return "Évaluation :"; } }
		
		public string PlayerCards_WorldChampLevelBody { get { return "Champion"; } }
		
		public string PointOfSale_BlockWhilstConnectingToStoreBody { get { return "(Assure-toi que ta connexion Internet fonctionne correctement)"; } }
		
		/// <summary>
		/// Several point-of-sale strings take the store name in {0}. Formatting any of them without
		/// an argument throws a FormatException, while the bodies that mention no store need no
		/// argument.
		/// </summary>
		public string PointOfSale_BlockWhilstConnectingToStoreTitle { get { return "Connexion à {0}..."; } }
		
		public string PointOfSale_NoTransactionsToRestoreBody { get { return "iTunes affirme qu\'aucun achat n\'a été effectué avec cet identifiant Apple."; } }
		
		public string PointOfSale_NoTransactionsToRestoreTitle { get { return "Rien à restaurer"; } }
		
		public string PointOfSale_StoreUnavailableBody { get { return "Impossible de te connecter à la boutique. Vérifie ta connexion Internet et réessaie."; } }
		
		public string PointOfSale_StoreUnavailableTitle { get { return "{0} indisponible"; } }
		
		public string PointOfSale_TransactionFailedBody { get { return "{0} ne peut pas procéder à ta commande. Merci de réessayer dans quelques instants."; } }
		
		public string PointOfSale_TransactionFailedTitle { get { return "Erreur avec {0}"; } }
		
		public string PointOfSale_TransactionsRestoredBody { get { return "Tes achats précédents ont été restaurés et ont retrouvé leur gloire d\'antan."; } }
		
		public string PointOfSale_TransactionsRestoredTitle { get { return "Achats restaurés !"; } }
		
		public string PrestigeExplained_Body { get { return "Gagne du Prestige en mode multijoueur. Accumule assez de P pour recevoir un tirage au sort !"; } }
		
		public string PrestigeExplained_FooterText { get { return "Tirage au sort dans :"; } }
		
		public string PrestigeExplained_Title { get { return "Prestige en multijoueur"; } }
		
		public string quarter_final { get { return "quart de finale"; } }
		
		public string quick_tips { get { return "astuces"; } }
		
		/// <summary>
		/// Three slots: two names, then the set count. For example ("Joueur1", "Joueur2", 3) gives
		/// "Joueur1 vs Joueur2 au meilleur des 3 sets".
		/// </summary>
		public string QuickGame_Ticker { get { return "{0} vs {1} au meilleur des {2} sets"; } }
		
		public string QuickGameQuitterLegacyDialog_Body { get { return "Veux-tu vraiment quitter ?"; } }
		
		public string QuickGameRestartLegacyDialog_Body { get { return "Veux-tu vraiment recommencer ?"; } }
		
		/// <summary>
		/// The quick tips run from QuickTips_0 to QuickTips_7, eight literals with single-digit
		/// suffixes. These use no leading zeros, unlike the three-digit racket and trophy keys.
		/// </summary>
		public string QuickTips_0 { get { return "Plus tu glisseras rapidement ton doigt, plus tu taperas rapidement la balle. Idéal pour les smashs !"; } }
		
		public string QuickTips_1 { get { return "Pour un service amélioré, touche deux fois sous la ligne du fond de la table pour lancer la balle."; } }
		
		public string QuickTips_2 { get { return "Tu peux utiliser un Boost pendant un match. Cela te permettra d\'ajouter de la vitesse et des effets à tes coups."; } }
		
		public string QuickTips_3 { get { return "Pour ajouter un effet, tape la balle et fais rapidement glisser ton doigt dans la direction de l\'effet souhaité."; } }
		
		public string QuickTips_4 { get { return "Essaie de varier la longueur, l\'angle, la vitesse et l\'effet de tes coups pour déstabiliser ton adversaire !"; } }
		
		public string QuickTips_5 { get { return "Neuf raquettes te sont proposées. Gagne des points de réputation en mode carrière pour débloquer de meilleures raquettes."; } }
		
		public string QuickTips_6 { get { return "N\'oublie pas de laisser rebondir la balle avant de la taper. Les volées sont interdites au tennis de table !"; } }
		
		public string QuickTips_7 { get { return "Si tu ne remportes pas l\'or au cours d\'une épreuve, tu peux y participer à nouveau pour tenter de récupérer toute la réputation possible."; } }
		
		public string quit { get { return "quitter"; } }
		
		public string Quit_QM { get { return "Quitter ?"; } }
		
		/// <summary>
		/// A single {0} sits inside the second paragraph, and two \r\n\r\n pairs produce empty
		/// lines between the three paragraphs. All of this text is one returned value.
		/// </summary>
		public string RateUs_Body { get { return "Nous espérons que tu aimes jouer à Table Tennis Touch !\r\n\r\nSi c\'est le cas, note le jeu sans plus attendre sur {0}.\r\nToutefois, si tu as des idées pour nous aider à améliorer le jeu, n\'hésite pas à nous envoyer un e-mail. Nous avons hâte de connaître ton opinion !"; } }
		
		public string RateUs_Email { get { return "e-mail"; } }
		
		public string RateUs_Never { get { return "jamais"; } }
		
		public string RateUs_RateUs { get { return "noter le jeu"; } }
		
		/// <summary>
		/// The long and short title variants both take {0}. The long one adds "Oh, " in front and
		/// is otherwise identical.
		/// </summary>
		public string RateUs_TitleLongMessage { get { return "Oh, bonjour {0} !"; } }
		
		public string RateUs_TitleShortMessage { get { return "Bonjour {0} !"; } }
		
		/// <summary>
		/// Returns "jouer", the same text as the play key above. The two literals are independent.
		/// </summary>
		public string Ready { get { return "jouer"; } }
		
		public string ReputationExplained_Body { get { return "Ta Réputation définit ta progression en Carrière. C\'est le seul moyen de te hisser dans les classements et ainsi de débloquer des épreuves, des raquettes et des adversaires."; } }
		
		public string ReputationExplained_FooterAll { get { return "Tu as débloqué toutes les épreuves !"; } }
		
		public string ReputationExplained_FooterText { get { return "Prochaine épreuve en carrière dans :"; } }
		
		public string ReputationExplained_Title { get { return "Réputation en Carrière"; } }
		
		public string restart { get { return "recommencer"; } }
		
		public string Restart_QM { get { return "Recommencer ?"; } }
		
		public string returns { get { return "retours"; } }
		
		public string round_1 { get { return "1er tour"; } }
		
		public string round_2 { get { return "2e tour"; } }
		
		public string Searching_EL { get { return "Recherche..."; } }
		
		public string semi_final { get { return "demi-finale"; } }
		
		public string sign_out { get { return "déconnexion"; } }
		
		public string single_set { get { return "une seule manche"; } }
		
		public string skill_CN { get { return "compétence:"; } }
		
		public string skins { get { return "skins"; } }
		
		/// <summary>
		/// The international and national "slow down" bodies differ only in the licence adjective.
		/// SlowDown_Title is shared between them as a separate key.
		/// </summary>
		public string SlowDown_InternationalBinder { get { return "Il te manque de la réputation pour obtenir ta licence internationale. Continue comme ça !"; } }
		
		public string SlowDown_NationalBinder { get { return "Il te manque de la réputation pour obtenir ta licence nationale. Continue comme ça !"; } }
		
		public string SlowDown_Title { get { return "Doucement !"; } }
		
		public string speed_CN { get { return "vitesse :"; } }
		
		public string stamina_CN { get { return "endurance:"; } }
		
		/// <summary>
		/// {0} names the event after "l'épreuve". Formatted with "Carrés" it gives "C'est la finale
		/// de l'épreuve Carrés. Bonne chance !".
		/// </summary>
		public string The_Final_of_the_PH_FS_Good_luck_EM { get { return "C\'est la finale de l\'épreuve {0}. Bonne chance !"; } }
		
		public string The_Semi_Finals_of_the_PH_FS { get { return "Bienvenue aux demi-finales de l\'épreuve {0} !"; } }
		
		public string Time_Out { get { return "Temps mort"; } }
		
		/// <summary>
		/// Short lower-case labels for timed-event counters, with no colon, unlike the TimesUp_
		/// labels further down, which end in " :".
		/// </summary>
		public string TimedEventsCommon_Faults { get { return "fautes"; } }
		
		public string TimedEventsCommon_HousesHit { get { return "maisons"; } }
		
		public string TimedEventsCommon_PersonalBest { get { return "record personnel !"; } }
		
		public string TimedEventsCommon_Score { get { return "score"; } }
		
		public string TimedEventsCommon_Skittles { get { return "quilles"; } }
		
		public string TimedEventsCommon_ZonesHit { get { return "zones"; } }
		
		/// <summary>
		/// The single quotes around 'jouer' are escaped apostrophes, returned as ordinary '
		/// characters. They mark the button word inside the sentence.
		/// </summary>
		public string TimeOut_Ticker { get { return "Temps mort demandé ! Appuie sur \'jouer\' pour reprendre."; } }
		
		public string TimeOut_Title { get { return "temps mort"; } }
		
		public string times_up_EM { get { return "fin du temps"; } }
		
		public string TimesUp_BackToBack { get { return "Coups consécutifs :"; } }
		
		public string TimesUp_BallsHit { get { return "Balles touchées :"; } }
		
		/// <summary>
		/// Each medal message is two lines split by a CRLF: a medal announcement and then a remark.
		/// The gold and silver variants below follow the same two-line pattern.
		/// </summary>
		public string TimesUp_BronzeMedal { get { return "Médaille de bronze !\r\nBravo, bien joué !"; } }
		
		public string TimesUp_Faults { get { return "Fautes :"; } }
		
		public string TimesUp_Game { get { return "Ce match :"; } }
		
		public string TimesUp_GoldMedal { get { return "Médaille d\'or !\r\nQuelle classe, c\'est impressionnant !"; } }
		
		public string TimesUp_LongestRally { get { return "Plus long échange :"; } }
		
		public string TimesUp_NewPersonalBest { get { return "Nouveau record personnel :"; } }
		
		public string TimesUp_NewRecord { get { return "RECORD"; } }
		
		public string TimesUp_NoMedal { get { return "Aucune médaille cette fois-ci. Ne baisse pas les bras !"; } }
		
		public string TimesUp_PersonalBest { get { return "Record Personnel :"; } }
		
		public string TimesUp_PersonalBestNoMedal { get { return "Aucune médaille, mais un record personnel à la clé !"; } }
		
		public string TimesUp_PreviousRecord { get { return "Record Précédent :"; } }
		
		public string TimesUp_Retry { get { return "réessayer"; } }
		
		public string TimesUp_SecondsSaved { get { return "Secondes Gagnées :"; } }
		
		public string TimesUp_SilverMedal { get { return "Médaille d\'argent !\r\nExcellent, continue comme ça !"; } }
		
		public string TournamentType_GroupBasedKnockout { get { return "Phases éliminatoires"; } }
		
		public string TournamentWonAnimator_TheAsPrefix { get { return "l\'épreuve {0}"; } }
		
		public string TrophiesView_Awards { get { return "trophées"; } }
		
		/// <summary>
		/// A single value carries both labels, "Trophées Gagnés :" and "Trophées Restants :", on
		/// two CRLF-separated lines, to be matched against values shown beside them.
		/// </summary>
		public string TrophiesView_TrophiesWonTrophiesRemaining { get { return "Trophées Gagnés :\r\nTrophées Restants :"; } }
		
		/// <summary>
		/// The multiple form takes a count in {0}, so 3 gives "Tu as remporté 3 succès !". The
		/// single form has no slot and spells out "un succès".
		/// </summary>
		public string TrophiesWon_WonMultipleAchievements { get { return "Tu as remporté {0} succès !"; } }
		
		public string TrophiesWon_WonSingleAchievement { get { return "Tu as remporté un succès !"; } }
		
		/// <summary>
		/// Trophy descriptions run from TrophyData_TrophyData_000 to _036 with no gap, 37 literals
		/// in all. Numbers inside them, such as 500 or 100 000, are fixed text, not placeholders,
		/// so changing a threshold means editing the sentence.
		/// </summary>
		public string TrophyData_TrophyData_000 { get { return "Termine ton premier tournoi."; } }
		
		public string TrophyData_TrophyData_001 { get { return "Remporte ta première épreuve."; } }
		
		public string TrophyData_TrophyData_002 { get { return "Termine 5 tournois."; } }
		
		public string TrophyData_TrophyData_003 { get { return "Gagne un match sans perdre une manche."; } }
		
		public string TrophyData_TrophyData_004 { get { return "Remporte un tie-break."; } }
		
		public string TrophyData_TrophyData_005 { get { return "Gagne un match sur le score de 11-0."; } }
		
		public string TrophyData_TrophyData_006 { get { return "Perds un match sur le score de 0-11."; } }
		
		public string TrophyData_TrophyData_007 { get { return "Termine à la première place d\'un tournoi."; } }
		
		public string TrophyData_TrophyData_008 { get { return "Remporte l\'or au cours d\'une épreuve à durée limitée."; } }
		
		public string TrophyData_TrophyData_009 { get { return "Remporte deux épreuves d\'affilée."; } }
		
		public string TrophyData_TrophyData_010 { get { return "Remporte une épreuve Duel."; } }
		
		public string TrophyData_TrophyData_011 { get { return "Remporte une épreuve Maisons."; } }
		
		public string TrophyData_TrophyData_012 { get { return "Remporte une épreuve Quilles."; } }
		
		public string TrophyData_TrophyData_013 { get { return "Remonte un déficit de 0-10 et remporte la victoire."; } }
		
		public string TrophyData_TrophyData_014 { get { return "Remporte une épreuve Carrés."; } }
		
		public string TrophyData_TrophyData_015 { get { return "Remporte une épreuve Demi-table."; } }
		
		public string TrophyData_TrophyData_016 { get { return "Ouvre le classeur National."; } }
		
		public string TrophyData_TrophyData_017 { get { return "Obtiens un multiplicateur x50 dans l\'épreuve Demi-table."; } }
		
		public string TrophyData_TrophyData_018 { get { return "Remporte tous les duels."; } }
		
		public string TrophyData_TrophyData_019 { get { return "Gagne avec toutes les raquettes de la gamme."; } }
		
		public string TrophyData_TrophyData_020 { get { return "Effectue 500 échanges."; } }
		
		public string TrophyData_TrophyData_021 { get { return "Dispute 100 matchs."; } }
		
		public string TrophyData_TrophyData_022 { get { return "Ouvre le classeur International."; } }
		
		/// <summary>
		/// "100 000" is written with an ordinary space as the group separator inside the literal.
		/// Because no format call is involved, it stays the same whatever the current culture is.
		/// </summary>
		public string TrophyData_TrophyData_023 { get { return "Atteins 100 000 points de réputation."; } }
		
		public string TrophyData_TrophyData_024 { get { return "Remporte toutes les épreuves en carrière."; } }
		
		public string TrophyData_TrophyData_025 { get { return "Remporte les championnats du monde."; } }
		
		public string TrophyData_TrophyData_026 { get { return "Atteins 250 000 points de réputation."; } }
		
		public string TrophyData_TrophyData_027 { get { return "Tente la même épreuve 3 fois d\'affilée."; } }
		
		public string TrophyData_TrophyData_028 { get { return "Dispute 13 matchs."; } }
		
		public string TrophyData_TrophyData_029 { get { return "Atteins 50 000 points de réputation."; } }
		
		public string TrophyData_TrophyData_030 { get { return "Effectue 75 échanges."; } }
		
		public string TrophyData_TrophyData_031 { get { return "Remporte un match sans BOOST."; } }
		
		public string TrophyData_TrophyData_032 { get { return "Remporte un tournoi sans BOOST."; } }
		
		public string TrophyData_TrophyData_033 { get { return "Remporte les championnats du monde sans BOOST."; } }
		
		public string TrophyData_TrophyData_034 { get { return "Accumule 20 utilisations de BOOST."; } }
		
		public string TrophyData_TrophyData_035 { get { return "Accumule 35 utilisations de BOOST."; } }
		
		public string TrophyData_TrophyData_036 { get { return "Accumule 70 utilisations de BOOST."; } }
		
		/// <summary>
		/// Like the HowToPlay_ texts, this instruction is wrapped in escaped double quotes, which
		/// become part of the returned string. The same holds for the other Tutorial_
		/// ScreenInstruction values and for Tutorial_NameEntryScreen.
		/// </summary>
		public string Tutorial_AdvancedServeScreenInstruction { get { return "\"Ce service peut être encore plus rapide en y ajoutant un effet latéral. Touche deux fois sous la table pour lancer la balle, puis balaie l\'écran vers le haut lorsqu\'elle retombe.\""; } }
		
		public string Tutorial_ALittleMoreSpinPlease { get { return "un peu plus d\'effet !"; } }
		
		public string Tutorial_DoubleTapBelowTheTable { get { return "touche deux fois sous la table"; } }
		
		public string Tutorial_GoodTossBadTiming { get { return "bon lancer, mais mauvais timing"; } }
		
		public string Tutorial_HelloThere { get { return "Salut salut !"; } }
		
		public string Tutorial_MoreSpinNeeded { get { return "il faut plus d\'effet !"; } }
		
		public string Tutorial_NameEntryScreen { get { return "\"Je suis Wiff Waff, ton robot d\'entraînement. Inscris-toi pour commencer !\""; } }
		
		public string Tutorial_Nearly { get { return "presque !"; } }
		
		public string Tutorial_NiceSpin { get { return "joli !"; } }
		
		public string Tutorial_OneMoreTry { get { return "encore une fois !"; } }
		
		public string Tutorial_ReturnsScreenInstruction { get { return "\"Place ton doigt près du bas de l\'écran et fais-le glisser dans la direction souhaitée.\""; } }
		
		public string Tutorial_ServeScreenInstruction { get { return "\"Pour bien servir, place ta raquette sous la table et frappe la balle vers le haut.\""; } }
		
		public string Tutorial_ShowMeOneMore { get { return "montre-moi encore une fois !"; } }
		
		public string Tutorial_SoClose { get { return "c\'est presque ça !"; } }
		
		public string Tutorial_SpinScreenInstruction { get { return "\"Ajoute un effet latéral en faisant glisser rapidement ton doigt sur le côté après avoir tapé la balle.\""; } }
		
		public string Tutorial_ThatsTheOne { get { return "c\'est ça !"; } }
		
		public string Tutorial_TryAgain { get { return "réessaie !"; } }
		
		/// <summary>
		/// The only Tutorial_ value with a slot: {0} is the player's name, so "Joueur1" gives "bien
		/// joué, Joueur1 !".
		/// </summary>
		public string Tutorial_WellDonePlayer { get { return "bien joué, {0} !"; } }
		
		public string Tutorial_WhatWasThat { get { return "non, ce n\'est pas ça"; } }
		
		/// <summary>
		/// The text is split by CRLFs into paragraphs separated by lines of two spaces, and two
		/// sentences break mid-phrase onto the next line. All of it is returned as one string.
		/// </summary>
		public string UnlicensedMessageScreen_Content { get { return "Le Google Play Store affirme que tu n\'as pas acheté ce jeu.\r\n  \r\nVérifie avoir utilisé ton téléphone pour te connecter\r\nau compte Google que tu as utilisé pour acheter ce jeu.\r\n  \r\nSi tu penses qu\'il s\'agit d\'une erreur, merci de contacter\r\nle Google Play Store."; } }
		
		public string UnlicensedMessageScreen_Title { get { return "Désolé..."; } }
		
		public string VersusConfig_BestOf { get { return "Au meilleur des"; } }
		
		/// <summary>
		/// Both VersusConfig tickers take a name in {0}. The guest line states who is configuring,
		/// and the host line addresses that person directly and adds the instruction to press
		/// Jouer.
		/// </summary>
		public string VersusConfig_TickerGuest { get { return "{0} configure le match."; } }
		
		public string VersusConfig_TickerHost { get { return "{0}, configure le match et appuie sur Jouer pour commencer."; } }
		
		public string VersusConfig_Title { get { return "VS"; } }
		
		public string vs { get { return "vs"; } }
		
		public string Wiff_Waff_says_CN { get { return "Wiff Waff a dit :"; } }
		
		/// <summary>
		/// WiffWaffSays_ texts come in Bronze, Silver and Gold triples per event type. League,
		/// Throwdown and Tournament later add numbered _00/_01/_02 variants, while the single-event
		/// types have one text per medal.
		/// </summary>
		public string WiffWaffSays_AccuracyZones_Bronze { get { return "Attention : les zones rétrécissent, alors concentre-toi et garde ton calme."; } }
		
		public string WiffWaffSays_AccuracyZones_Gold { get { return "Tu as complètement dominé cette épreuve !"; } }
		
		public string WiffWaffSays_AccuracyZones_Silver { get { return "Tu dois encore toucher quelques zones pour décrocher la médaille d\'or. Dommage, tu y étais presque."; } }
		
		public string WiffWaffSays_HalfTable_Bronze { get { return "Ce n\'est jamais facile de jouer sur une table repliée. L\'entraînement va finir par payer, je le sais !"; } }
		
		public string WiffWaffSays_HalfTable_Gold { get { return "Les cibles n\'avaient aucune chance face à toi. Quelle démonstration !"; } }
		
		public string WiffWaffSays_HalfTable_Silver { get { return "Pas mal, tu n\'as pas perdu ta concentration. Ce n\'est pas encore la médaille d\'or, mais on y arrive !"; } }
		
		public string WiffWaffSays_League_Bronze_00 { get { return "Continue à t\'entraîner ! Avec un peu plus de vitesse et des variations d\'effet, tu y arriveras."; } }
		
		public string WiffWaffSays_League_Bronze_01 { get { return "Tu n\'as pas gagné, mais tu n\'as pas démérité non plus. Réessaie !"; } }
		
		public string WiffWaffSays_League_Gold_00 { get { return "Tu ne leur as laissé aucune chance. Tu es insatiable !"; } }
		
		public string WiffWaffSays_League_Gold_01 { get { return "Tu as dominé ce championnat de la tête et des épaules ! Cette médaille d\'or est amplement méritée !"; } }
		
		public string WiffWaffSays_League_Silver_00 { get { return "Tu as failli décrocher la médaille d\'or... mais deuxième, ce n\'est pas si mal !"; } }
		
		public string WiffWaffSays_League_Silver_01 { get { return "Tu n\'étais qu\'à une petite place de la médaille d\'or !"; } }
		
		public string WiffWaffSays_LittleHouse_Bronze { get { return "Nettoie bien ta raquette et réessaie. Donne plus d\'effet à la balle !"; } }
		
		public string WiffWaffSays_LittleHouse_Gold { get { return "Il faut du talent pour servir comme ça, et je peux te dire que tu en as à revendre. C\'est la médaille d\'or !"; } }
		
		public string WiffWaffSays_LittleHouse_Silver { get { return "Tu sais ce que tu fais, ça ne fait aucun doute. Encore un peu plus et la médaille d\'or sera à toi !"; } }
		
		public string WiffWaffSays_MostReturns_Bronze { get { return "Tu sais ce qu\'on dit : si tu ne réussis pas du premier coup, réessaie."; } }
		
		public string WiffWaffSays_MostReturns_Gold { get { return "Tu as vraiment un don pour les retours. Cette médaille d\'or te revient de droit !"; } }
		
		public string WiffWaffSays_MostReturns_Silver { get { return "Bravo, tu n\'as pas baissé les bras. Avec un peu plus d\'entraînement, tu gagneras bientôt la médaille d\'or."; } }
		
		public string WiffWaffSays_Skittles_Bronze { get { return "Tu as compris le truc, il ne te manque plus qu\'un peu de précision."; } }
		
		public string WiffWaffSays_Skittles_Gold { get { return "Incroyable, tu n\'as vraiment laissé aucune chance à ces pauvres quilles\u00A0!"; } }
		
		public string WiffWaffSays_Skittles_Silver { get { return "Bravo, c\'était vraiment bien joué. Et une médaille d\'argent, une !"; } }
		
		public string WiffWaffSays_SpecialEvent_Bronze { get { return "Tu as bien joué pendant cette épreuve, ça ne s\'est pas joué à grand-chose. Retente ta chance !"; } }
		
		public string WiffWaffSays_SpecialEvent_Gold { get { return "Tu étais clairement le meilleur joueur du circuit, aujourd\'hui. C\'était une véritable démonstration\u00A0!"; } }
		
		public string WiffWaffSays_SpecialEvent_Silver { get { return "Impressionnant... Tu as livré un tournoi de haut niveau, récompensé par une médaille d\'argent. Bien joué !"; } }
		
		public string WiffWaffSays_Squares_Bronze { get { return "Ne te laisse pas déconcentrer par la petite taille de la cible. La régularité est la clé du succès."; } }
		
		public string WiffWaffSays_Squares_Gold { get { return "Est-ce qu\'il t\'arrive encore de commettre des erreurs ? Tu nous as livré une vraie performance de champion !"; } }
		
		public string WiffWaffSays_Squares_Silver { get { return "Il ne te manquait pas grand-chose pour arracher cette médaille d\'or... Réessaie !"; } }
		
		/// <summary>
		/// Throwdown results use Loser/Winner rather than medal names, with three numbered variants
		/// each (_00 to _02). The League and Tournament sets have two variants per medal.
		/// </summary>
		public string WiffWaffSays_Throwdown_Loser_00 { get { return "Tu n\'as pas eu de chance, je sais que tu vaux mieux que ça."; } }
		
		public string WiffWaffSays_Throwdown_Loser_01 { get { return "Il faut croire que ce n\'était pas ton jour. Reprends tes esprits et réessaie !"; } }
		
		public string WiffWaffSays_Throwdown_Loser_02 { get { return "Au moins, tu n\'as pas tout perdu : il te reste ta fierté !"; } }
		
		public string WiffWaffSays_Throwdown_Winner_00 { get { return "Ouah, quel match ! Tu as été incroyable !"; } }
		
		public string WiffWaffSays_Throwdown_Winner_01 { get { return "Tu as démontré toute l\'étendue de tes compétences... Je suis fier de toi\u00A0!"; } }
		
		public string WiffWaffSays_Throwdown_Winner_02 { get { return "Ton adversaire n\'a pas démérité, mais tu étais intouchable aujourd\'hui !"; } }
		
		/// <summary>
		/// Tournament feedback has two variants per medal, _00 and _01. Gold_00 ends with a
		/// no-break space before "!" in its first sentence.
		/// </summary>
		public string WiffWaffSays_Tournament_Bronze_00 { get { return "Il faut croire que ce n\'était pas ton jour, c\'est tout. Le vent finira par tourner, ne t\'en fais pas..."; } }
		
		public string WiffWaffSays_Tournament_Bronze_01 { get { return "Les tournois regorgent de compétiteurs acharnés. Avec un peu d\'entraînement, tu les battras tous..."; } }
		
		public string WiffWaffSays_Tournament_Gold_00 { get { return "Tu ne leur as laissé aucune chance\u00A0! Bien joué !"; } }
		
		public string WiffWaffSays_Tournament_Gold_01 { get { return "Ouah, tu as frappé très fort ! Quel tournoi !"; } }
		
		public string WiffWaffSays_Tournament_Silver_00 { get { return "Dommage pour la finale, mais tu termines quand même à la 2e place !"; } }
		
		public string WiffWaffSays_Tournament_Silver_01 { get { return "C\'est dommage de ne pas avoir remporté la médaille d\'or, mais l\'argent aussi te va bien !"; } }
		
		/// <summary>
		/// A plain title with no placeholder. PlayerCards_WorldChampLevelBody returns only
		/// "Champion", so the two are not interchangeable.
		/// </summary>
		public string World_Champion { get { return "Champion du monde"; } }
		
		/// <summary>
		/// The final key pairs with no above. Both are lower-case single words returned unchanged.
		/// </summary>
		public string yes { get { return "oui"; } }
		
	}
}
