/*
 * Supplies Italian user-facing text through the IText interface: each property getter returns one
 * fixed string literal and does nothing else. There are no fields, constructors or shared state,
 * so every instance gives identical results and the properties can be read in any order, any
 * number of times. Many values are plain labels. Others are composite format strings whose
 * numbered items, such as {0} or {0:N0}, are filled by a formatting call made by the reader. A few
 * hold literal line breaks, doubled quotes or doubled braces, and C# verbatim-string and
 * composite-format rules decide what those become.
 */
namespace Dalvitro.Unity.TTT.Translations
{
    /// <summary>
    /// Implements IText by returning string literals. C# interns literals, so repeated reads of one
    /// property return the same string instance, and string immutability means no caller can alter
    /// the stored wording through it. Code that holds an IText reference to this class sees these
    /// Italian values wherever it reads a property. Non-ASCII characters such as ° and accented
    /// vowels sit directly in the literals, so the encoding used to read this source file decides
    /// which characters are compiled in.
    /// </summary>
    public class TranslatedText_it : IText
    {
        /// <summary>
        /// A C# identifier cannot begin with a digit, so this member name starts with an
        /// underscore. The value uses the degree sign as an ordinal marker, so "1° posto" is the
        /// whole text and no number is substituted into it.
        /// </summary>
        public string _1st_Place
        {
            get { return @"1° posto"; }
        }

        /// <summary>
        /// The bare word continue is a C# keyword and cannot name a property without an @ or a
        /// prefix, so an underscore is prepended. The returned value is the ordinary lowercase
        /// word.
        /// </summary>
        public string _continue
        {
            get { return @"continua"; }
        }

        public string arcade
        {
            get { return @"arcade"; }
        }

        public string ArcadeLockedEventDetails_Body
        {
            // Holds one format item, {0}, between single quotes. Single quotes are ordinary
            // characters in composite format text, so they stay in the output around the inserted
            // value: formatting with "Birilli" yields "Sblocca 'Birilli' in modalità Carriera.
            // Datti da fare!". Without a formatting call the caller would show the raw {0}.
            get { return @"Sblocca '{0}' in modalità Carriera. Datti da fare!"; }
        }

        public string ArcadeLockedEventDetails_Locked
        {
            get { return @"bloccato"; }
        }

        public string ArcadeQuitLegacyDialog_Body
        {
            // Plain sentence with no format items. Passing it through string.Format with or
            // without arguments returns it unchanged, because it contains no braces.
            get { return @"Se lasci adesso, perdi i progressi fatti in questo incontro."; }
        }

        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
        {
            get { return @"Complimenti, hai sbloccato tutti i minigiochi!"; }
        }

        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
        {
            // The letter R here is literal text inside the sentence, not a format item. No number
            // is inserted, so the message reads the same whatever amount the player has.
            get { return @"Guadagna R in Carriera per sbloccare tutti i minigiochi."; }
        }

        public string Arena_ArtsCentre
        {
            get { return @"Centro Artistico"; }
        }

        public string Arena_ChurchHall
        {
            get { return @"Sala Parrocchiale"; }
        }

        public string Arena_DanceStudio
        {
            get { return @"Scuola di Danza"; }
        }

        public string Arena_Garage
        {
            get { return @"Garage"; }
        }

        public string Arena_Nightclub
        {
            get { return @"Nightclub"; }
        }

        public string Arena_Random
        {
            get { return @"Casuale"; }
        }

        public string Arena_SportsComplex
        {
            get { return @"Complesso Sportivo"; }
        }

        public string Arena_TableTennisClub
        {
            get { return @"Club Tennis Tavolo"; }
        }

        /// <summary>
        /// The value does not follow the English member name word for word. Callers get whatever
        /// text is written here, so a wording change affects only what is shown, never which
        /// property is read.
        /// </summary>
        public string Arena_VillageHall
        {
            get { return @"Municipio"; }
        }

        public string armed_with
        {
            get { return @"armato di"; }
        }

        public string AudioSheet_Ambient
        {
            // The three audio category labels in this group are stored already uppercased in the
            // literals. Any case shown on screen therefore comes straight from this text unless a
            // caller changes it.
            get { return @"AMBIENTE"; }
        }

        public string AudioSheet_Ball
        {
            get { return @"PALLINA"; }
        }

        public string AudioSheet_Music
        {
            get { return @"MUSICA"; }
        }

        public string AudioSheet_Ticker
        {
            // Unlike the uppercase category labels beside it, this ticker line is ordinary
            // sentence case with a final full stop and no format items.
            get { return @"Rendi come vuoi il suono del gioco."; }
        }

        public string AudioSheet_Title
        {
            get { return @"audio"; }
        }

        /// <summary>
        /// Opens a series of bat descriptions whose suffixes run from 000 to 008, nine entries with
        /// three-digit zero-padded numbering. Each is a self-contained sentence with no format
        /// items. The "!?" and "..." sequences are literal punctuation.
        /// </summary>
        public string BatData_Description_000
        {
            get { return @"wow! dove hai scovato quel vecchio fossile!? ...hai bisogno di una racchetta migliore!"; }
        }

        public string BatData_Description_001
        {
            // Starts with a lowercase letter, as several entries in this series do. The hyphenated
            // forms such as "3-tele" are part of the text, not ranges or placeholders.
            get { return @"la Rapid 5 è un telaio base a 3-tele con gomme a basso-spin, ma molto facile da controllare."; }
        }

        public string BatData_Description_002
        {
            get { return @"La Attack 60 ha un telaio a 3-tele con gomme più veloci per un gioco aggressivo."; }
        }

        public string BatData_Description_003
        {
            get { return @"passa ad uno stadio superiore con un telaio a 5-tele e gomme più avanzate."; }
        }

        public string BatData_Description_004
        {
            // Contains no braces, so formatting calls leave it untouched.
            get { return @"Slick abbestia, è una racchetta a 5-tele ad alto spin, con velocità e controllo discreti."; }
        }

        public string BatData_Description_005
        {
            get { return @"guarda che pallina vigorosa!! 5-tele, è il sogno di ogni attaccante, ma a spese dello spin."; }
        }

        public string BatData_Description_006
        {
            get { return @"un telaio professionale a 7-tele, con gomme da super spin per vincere in astuzia sui tuoi avversari."; }
        }

        public string BatData_Description_007
        {
            // Mixes a single ellipsis character with three separate full stops. Both are literal
            // characters returned exactly as written, and neither is interpreted by any formatting
            // rule.
            get { return @"una racchetta a 7-tele di massima potenza… e si vede: questa cosa è veloce... schiaccia quelle palline!!!"; }
        }

        public string BatData_Description_008
        {
            // In a verbatim string a doubled quote stands for one double-quote character. The
            // returned value is therefore: La "cream" de la "cream". 7-tele, massima velocità,
            // alto spin, e buon controllo. Bella lì! Its length counts each doubled pair as one
            // character.
            get { return @"La ""cream"" de la ""cream"". 7-tele, massima velocità, alto spin, e buon controllo. Bella lì!"; }
        }

        public string BatSelector_ItemLocked
        {
            // Short lowercase label with no format items.
            get { return @"opzione bloccata"; }
        }

        public string BatSelector_Spin
        {
            // Label ending in a colon; the returned text stops at the colon and holds no value of
            // its own.
            get { return @"spin:"; }
        }

        public string BatSelector_Ticker
        {
            get { return @"Scegli tre le racchette disponibili."; }
        }

        public string BatSkinData_NoSkin
        {
            // Fixed label with no format items; formatting it returns it unchanged.
            get { return @"Senza rivestimento"; }
        }

        public string BatSkinSelector_BuyNow
        {
            get { return @"compra"; }
        }

        public string BatSkinSelector_SkinLockedBody
        {
            // This verbatim literal spans two source lines, so the line break written in the file
            // becomes part of the string. A space sits before that break and is kept too. Because
            // the break is taken as typed, the exact characters (CR LF or LF alone) follow the
            // line endings this source file was saved with.
            get { return @"Guadagna P in multigiocatore per avere più possibilità di vincere. 
O ottienilo adesso!"; }
        }

        public string BatSkinSelector_SkinLockedNoBuyOptionBody
        {
            // Same first sentence as the body above, but a single line with no break and no second
            // sentence.
            get { return @"Guadagna P in multigiocatore per avere più possibilità di vincere."; }
        }

        public string BatSkinSelector_SkinLockedTitle
        {
            get { return @"Bloccato"; }
        }

        public string BatSkinSelector_SkinPurchasedBody
        {
            // Combines one format item with an embedded line break. Formatting with "Giocatore1"
            // gives "Scelta di classe, Giocatore1. " followed by the break and then the second
            // sentence. The space before the break stays in the result.
            get { return @"Scelta di classe, {0}. 
Questo rivestimento fa parte della tua collezione, adesso. Buon divertimento!"; }
        }

        public string BatSkinSelector_Ticker
        {
            // {0} carries no format specifier and is followed directly by the letter P. A number
            // is therefore written with its default ToString form and no group separators: 1500
            // becomes "Sono richieste solo 1500P per vincere un rivestimento nel Lucky Dip!". This
            // differs from the {0:n0} items elsewhere in this class.
            get { return @"Sono richieste solo {0}P per vincere un rivestimento nel Lucky Dip!"; }
        }

        public string BatSkinSelector_TickerInTab
        {
            // Same theme as the ticker above but with no format item, so it needs no arguments.
            get { return @"Guadagna Prestigio in multigiocatore per vincere più rivestimenti!"; }
        }

        public string best_of_PH
        {
            // One format item at the end. Formatting with 5 gives "al meglio di 5". If the string
            // is shown without formatting, the literal {0} appears.
            get { return @"al meglio di {0}"; }
        }

        public string Binder_Club
        {
            // The three labels in this group are lowercase single words with no format items.
            get { return @"club"; }
        }

        public string Binder_International
        {
            get { return @"internazionale"; }
        }

        public string Binder_National
        {
            get { return @"nazionale"; }
        }

        /// <summary>
        /// Plain sentence; any arguments passed while formatting it are ignored because it has no
        /// format items.
        /// </summary>
        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
        {
            get { return @"Ottieni di più, vincendo gli obiettivi in Carriera."; }
        }

        public string BoostUnavailableDialogController_ItsAllGone
        {
            get { return @"È tutto finito!"; }
        }

        public string CareerController_CareerIsCompleteTicker
        {
            // {0} sits after "Ben fatto, ". For example, formatting with "Giocatore1" yields "Ben
            // fatto, Giocatore1! La tua Carriera è completa!". A caller that omits the argument
            // gets a FormatException from string.Format.
            get { return @"Ben fatto, {0}! La tua Carriera è completa!"; }
        }

        public string CareerController_ChampionshipsTicker
        {
            // Here {0} is the first thing in the string. Formatting with "Giocatore1" gives
            // "Giocatore1, vai ai Campionati Mondiali!".
            get { return @"{0}, vai ai Campionati Mondiali!"; }
        }

        public string CareerController_InternationalSuperstarTicker
        {
            get { return @"{0}, sei una superstar internazionale!"; }
        }

        public string CareerController_NationalStarTicker
        {
            // Same leading {0} pattern as the neighbouring tickers, followed by two sentences.
            get { return @"{0}, sei una star nazionale. Avanti così!"; }
        }

        public string CareerController_OpenTheClubBinderTicker
        {
            // One format item at the start. The rest of the text, including the exclamation, is
            // fixed.
            get { return @"{0}, apri il quaderno del club per iniziare. Buona fortuna!"; }
        }

        public string CareerController_ProgressYourClubCareerTicker
        {
            get { return @"{0}, migliora la tua carriera nei club. Datti da fare!"; }
        }

        public string CareerController_WinGoldInEventsTicker
        {
            // The only ticker in this group without a format item. A caller that formats all
            // tickers with a name argument still gets this exact text, because string.Format
            // ignores unused arguments.
            get { return @"Sorprendente! Riuscirai a vincere l'oro in tutti gli incontri?"; }
        }

        public string CareerEventInGame_BigWinner
        {
            // The labels in this group are short phrases with no format items; each begins with an
            // uppercase letter except the one below in lowercase.
            get { return @"Grande campione!"; }
        }

        public string CareerEventInGame_BronzeMedalist
        {
            get { return @"Medaglia di bronzo"; }
        }

        public string CareerEventInGame_Defeated
        {
            get { return @"Sconfitta"; }
        }

        public string CareerEventInGame_FinishHim
        {
            // Lowercase exclamation, returned exactly as written.
            get { return @"finiscilo!"; }
        }

        public string CareerEventInGame_GoldMedalist
        {
            get { return @"Medaglia d'oro"; }
        }

        public string CareerEventInGame_HitSelectToSetAPersonalBest
        {
            // The single quotes around the word are ordinary characters and appear in the output.
            // The text contains no format items.
            get { return @"Premi 'seleziona' per stabilire un Miglior Risultato Personale!"; }
        }

        public string CareerEventInGame_OutOfMedals
        {
            get { return @"Fuori dal podio"; }
        }

        public string CareerEventInGame_SilverMedalist
        {
            get { return @"Medaglia d'argento"; }
        }

        public string CareerEventInGame_YourPersonalBestIs
        {
            // {0:N0} formats a number with group separators and zero decimal places, using the
            // culture the formatting call supplies. With Italian culture 12345 becomes "Il tuo
            // Miglior risultato personale è 12.345."; with an English culture it becomes "12,345".
            // The full stop after the item is literal text.
            get { return @"Il tuo Miglior risultato personale è {0:N0}."; }
        }

        public string CareerEventRestartLegacyDialog_Body
        {
            // Single sentence with no format items.
            get { return @"Se ricominci, perdi i progressi fatti in questo incontro."; }
        }

        public string CareerEventsSquares_MyBad
        {
            get { return @"colpa mia!"; }
        }

        public string CareerEventsSquares_WinnerBonus
        {
            // Two-line verbatim literal: "bonus " plus a trailing space, then the source line
            // break, then "del vincitore". The break's characters follow the file's line endings.
            get { return @"bonus 
del vincitore"; }
        }

        public string CareerLevelController_TapAnyEventToEnter
        {
            // Fixed instruction text with no format items.
            get { return @"Tocca un incontro qualsiasi per entrare. Buona fortuna!"; }
        }

        public string CareerLevelController_YouDidIt
        {
            get { return @"Ce l'hai fatta! Hai sbloccato tutti gli incontri. Bel lavoro!"; }
        }

        public string CareerLevelController_YoureSoClose
        {
            // The lowercase n in {0:n0} behaves the same as N, because standard numeric format
            // specifiers ignore case. With Italian culture, 7500 gives "Sei così vicino! Il tuo
            // prossimo incontro si sblocca tra 7.500R." with the R written directly after the
            // number.
            get { return @"Sei così vicino! Il tuo prossimo incontro si sblocca tra {0:n0}R."; }
        }

        public string CareerLevelController_YourNextEventUnlocks
        {
            // Uses the same {0:n0} item as the message above, followed by a different closing
            // sentence.
            get { return @"Il tuo prossimo incontro si sblocca tra {0:n0}R. Avanti così!"; }
        }

        public string CareerProgress_AchievementBonus
        {
            // The progress labels from here on end in a colon. Several use abbreviations ending in
            // a full stop, which are part of the text.
            get { return @"Bonus obiettivo:"; }
        }

        public string CareerProgress_BackToBackBonus
        {
            get { return @"Bonus rinvii cons.:"; }
        }

        public string CareerProgress_BallsHitBonus
        {
            get { return @"Bonus palline colp.:"; }
        }

        public string CareerProgress_CareerProgress
        {
            get { return @"progresso carriera"; }
        }

        /// <summary>
        /// Label ending in a colon, with no format items.
        /// </summary>
        public string CareerProgress_EventFinish
        {
            get { return @"Fine incontro:"; }
        }

        public string CareerProgress_Faults
        {
            // Single word with no colon, unlike most labels beside it.
            get { return @"Fault"; }
        }

        public string CareerProgress_LongestRallyBonus
        {
            get { return @"Bonus rally più lungo:"; }
        }

        public string CareerProgress_NoFaultBonus
        {
            get { return @"Bonus nessun fault:"; }
        }

        /// <summary>
        /// Exclamation label with no format items.
        /// </summary>
        public string CareerProgress_Perfect
        {
            get { return @"Perfetto!"; }
        }

        public string CareerProgress_ReputationEarned
        {
            // Contains an abbreviation ending in a full stop, followed by the label colon.
            get { return @"Reputaz. ottenuta:"; }
        }

        public string CareerProgress_ReturnsBonus
        {
            get { return @"Bonus rinvii:"; }
        }

        public string CareerProgress_TotalReputation
        {
            get { return @"Reputazione totale:"; }
        }

        public string CareerQuitLegacyDialog_Body
        {
            // One long sentence with no format items; it is returned as written.
            get { return @"Se esci adesso, perdi i progressi fatti in questo incontro e non guadagni nessuna Reputazione."; }
        }

        public string CareerTournamentRestartLegacyDialog_Body
        {
            // Short sentence contrasting the match and the whole tournament; it has no format
            // items.
            get { return @"Ricominci la partita, non l'intero torneo."; }
        }

        public string Common_Back
        {
            // The Common_ group holds short shared labels. Most are lowercase single words
            // returned unchanged by any formatting call.
            get { return @"indietro"; }
        }

        public string Common_Cancel
        {
            get { return @"annulla"; }
        }

        public string Common_Demo
        {
            get { return @"demo"; }
        }

        public string Common_Feedback
        {
            get { return @"feedback"; }
        }

        /// <summary>
        /// Each position in this group has two forms: a bare ordinal such as "5°" and a longer form
        /// with the word posto. Both are fixed literals; no number is formatted in.
        /// </summary>
        public string Common_Fifth
        {
            get { return @"5°"; }
        }

        /// <summary>
        /// Lowercase "posto" follows the ordinal here.
        /// </summary>
        public string Common_FifthPlace
        {
            get { return @"5° posto"; }
        }

        public string Common_Finalist
        {
            get { return @"Finalista"; }
        }

        public string Common_First
        {
            get { return @"1°"; }
        }

        /// <summary>
        /// The member name is used as written; its value is the 4° form of the place label.
        /// </summary>
        public string Common_ForthPlace
        {
            get { return @"4° posto"; }
        }

        public string Common_Forum
        {
            get { return @"forum"; }
        }

        public string Common_Fourth
        {
            get { return @"4°"; }
        }

        public string Common_Loading
        {
            // The trailing three full stops are literal characters, not an ellipsis glyph.
            get { return @"caricamento..."; }
        }

        public string Common_Ok
        {
            get { return @"ok"; }
        }

        public string Common_QuarterFinalist
        {
            get { return @"Quarti di finale"; }
        }

        public string Common_Resume
        {
            get { return @"riprendi"; }
        }

        public string Common_Second
        {
            get { return @"2°"; }
        }

        public string Common_SecondPlace
        {
            // Written with a capital P, while the other place labels in this group use lowercase
            // posto. Each property returns exactly its own literal.
            get { return @"2° Posto"; }
        }

        public string Common_Select
        {
            get { return @"seleziona"; }
        }

        public string Common_SemiFinalist
        {
            // Two separate words with a space between them, returned unchanged.
            get { return @"Semi finale"; }
        }

        public string Common_Sixth
        {
            get { return @"6°"; }
        }

        public string Common_SixthPlace
        {
            get { return @"6° posto"; }
        }

        public string Common_Third
        {
            get { return @"3°"; }
        }

        public string Common_ThirdPlace
        {
            get { return @"3° posto"; }
        }

        public string Common_Try
        {
            // Lowercase single word with no format items.
            get { return @"prova"; }
        }

        public string Common_UpdateNow
        {
            get { return @"aggiorna adesso"; }
        }

        public string Common_Waiting
        {
            get { return @"in attesa"; }
        }

        public string control_CN
        {
            // Ends in a colon, like the other members whose names end in _CN in this class.
            get { return @"controllo:"; }
        }

        public string ControlsSheet_GripBody
        {
            // Sentence ending in a full stop, with no format items.
            get { return @"Come preferisci impugnare la racchetta."; }
        }

        public string ControlsSheet_GripPenhold
        {
            get { return @"a penna"; }
        }

        public string ControlsSheet_GripTitle
        {
            // Abbreviated title ending in a full stop, which is part of the returned text.
            get { return @"Impugn."; }
        }

        public string ControlsSheet_GripWestern
        {
            // Also abbreviated with a trailing full stop.
            get { return @"occident."; }
        }

        public string ControlsSheet_OffsetBody
        {
            get { return @"In questa impugnatura la racchetta resta sotto il tuo dito."; }
        }

        public string ControlsSheet_OffsetTitle
        {
            // The returned word is the same as the English member name segment.
            get { return @"Offset"; }
        }

        public string ControlsSheet_OpacityBody
        {
            get { return @"La visibilità della tua racchetta."; }
        }

        public string ControlsSheet_OpacityTitle
        {
            get { return @"Opacità"; }
        }

        public string ControlsSheet_Ticker
        {
            get { return @"Imposta le opzioni di controllo della racchetta."; }
        }

        public string ControlsSheet_Title
        {
            get { return @"controlli"; }
        }

        public string ControlsSheet_TouchAbsolute
        {
            get { return @"assoluto"; }
        }

        public string ControlsSheet_TouchBody
        {
            // Plain sentence with no format items.
            get { return @"Come la racchetta dovrebbe seguire il tuo dito."; }
        }

        public string ControlsSheet_TouchRelative
        {
            get { return @"relativo"; }
        }

        public string ControlsSheet_TouchTitle
        {
            get { return @"Touch"; }
        }

        /// <summary>
        /// The Country_ group returns one fixed name per member, with no format items. Several
        /// values match their English member name exactly and others are Italian forms; either way
        /// the getter just returns its literal.
        /// </summary>
        public string Country_Argentina
        {
            get { return @"Argentina"; }
        }

        public string Country_Australia
        {
            get { return @"Australia"; }
        }

        public string Country_Austria
        {
            get { return @"Austria"; }
        }

        public string Country_Azerbaijan
        {
            get { return @"Azerbaijan"; }
        }

        public string Country_Belarus
        {
            get { return @"Bielorussia"; }
        }

        public string Country_Belgium
        {
            get { return @"Belgio"; }
        }

        public string Country_Brazil
        {
            get { return @"Brasile"; }
        }

        public string Country_Bulgaria
        {
            get { return @"Bulgaria"; }
        }

        public string Country_Canada
        {
            get { return @"Canada"; }
        }

        public string Country_Chile
        {
            get { return @"Cile"; }
        }

        public string Country_China
        {
            get { return @"Cina"; }
        }

        public string Country_Colombia
        {
            get { return @"Colombia"; }
        }

        public string Country_CostaRica
        {
            get { return @"Costa Rica"; }
        }

        public string Country_Croatia
        {
            get { return @"Croazia"; }
        }

        public string Country_Cyprus
        {
            get { return @"Cipro"; }
        }

        public string Country_CzechRepublic
        {
            get { return @"Repubblica Ceca"; }
        }

        public string Country_Denmark
        {
            get { return @"Danimarca"; }
        }

        public string Country_Ecuador
        {
            get { return @"Ecuador"; }
        }

        public string Country_Egypt
        {
            get { return @"Egitto"; }
        }

        public string Country_England
        {
            get { return @"Inghilterra"; }
        }

        public string Country_Estonia
        {
            get { return @"Estonia"; }
        }

        public string Country_Finland
        {
            get { return @"Finlandia"; }
        }

        public string Country_France
        {
            get { return @"Francia"; }
        }

        public string Country_Germany
        {
            get { return @"Germania"; }
        }

        public string Country_Greece
        {
            get { return @"Grecia"; }
        }

        public string Country_HongKong
        {
            get { return @"Hong Kong"; }
        }

        public string Country_Hungary
        {
            get { return @"Ungheria"; }
        }

        public string Country_Iceland
        {
            get { return @"Islanda"; }
        }

        public string Country_India
        {
            get { return @"India"; }
        }

        public string Country_Indonesia
        {
            get { return @"Indonesia"; }
        }

        public string Country_Ireland
        {
            get { return @"Irlanda"; }
        }

        public string Country_Israel
        {
            get { return @"Israele"; }
        }

        public string Country_Italy
        {
            get { return @"Italia"; }
        }

        public string Country_Japan
        {
            get { return @"Giappone"; }
        }

        public string Country_Kazakhstan
        {
            get { return @"Kazakistan"; }
        }

        public string Country_Kuwait
        {
            get { return @"Kuwait"; }
        }

        public string Country_Latvia
        {
            get { return @"Lettonia"; }
        }

        public string Country_Lebanon
        {
            get { return @"Libano"; }
        }

        public string Country_Lithuania
        {
            get { return @"Lituania"; }
        }

        public string Country_Luxembourg
        {
            get { return @"Lussemburgo"; }
        }

        public string Country_Malaysia
        {
            get { return @"Malesia"; }
        }

        public string Country_Malta
        {
            get { return @"Malta"; }
        }

        public string Country_Mexico
        {
            get { return @"Messico"; }
        }

        public string Country_Netherlands
        {
            get { return @"Paesi Bassi"; }
        }

        public string Country_NewZealand
        {
            get { return @"Nuova Zelanda"; }
        }

        public string Country_Norway
        {
            get { return @"Norvegia"; }
        }

        public string Country_Pakistan
        {
            get { return @"Pakistan"; }
        }

        public string Country_Paraguay
        {
            get { return @"Paraguay"; }
        }

        public string Country_Peru
        {
            get { return @"Perù"; }
        }

        public string Country_Philippines
        {
            get { return @"Filippine"; }
        }

        /// <summary>
        /// Not every member under the Country_ prefix names a nation; this one and a few others
        /// return other labels in the same way.
        /// </summary>
        public string Country_Pirate
        {
            get { return @"Pirati"; }
        }

        public string Country_Poland
        {
            get { return @"Polonia"; }
        }

        public string Country_Portugal
        {
            get { return @"Portogallo"; }
        }

        public string Country_Qatar
        {
            get { return @"Qatar"; }
        }

        public string Country_Romania
        {
            get { return @"Romania"; }
        }

        public string Country_Russia
        {
            get { return @"Russia"; }
        }

        public string Country_SaudiArabia
        {
            get { return @"Arabia Saudita"; }
        }

        public string Country_Scotland
        {
            get { return @"Scozia"; }
        }

        public string Country_Singapore
        {
            get { return @"Singapore"; }
        }

        public string Country_Slovakia
        {
            get { return @"Slovacchia"; }
        }

        public string Country_Slovenia
        {
            get { return @"Slovenia"; }
        }

        public string Country_SouthAfrica
        {
            get { return @"Sudafrica"; }
        }

        public string Country_SouthKorea
        {
            get { return @"Corea del Sud"; }
        }

        public string Country_Spain
        {
            get { return @"Spagna"; }
        }

        public string Country_Sweden
        {
            get { return @"Svezia"; }
        }

        public string Country_Switzerland
        {
            get { return @"Svizzera"; }
        }

        /// <summary>
        /// Another Country_ entry whose value is not a nation name.
        /// </summary>
        public string Country_TableTennis
        {
            get { return @"Tennis Tavolo"; }
        }

        public string Country_Taiwan
        {
            get { return @"Taiwan"; }
        }

        public string Country_Thailand
        {
            get { return @"Thailandia"; }
        }

        public string Country_Turkey
        {
            get { return @"Turchia"; }
        }

        public string Country_Ukraine
        {
            get { return @"Ucraina"; }
        }

        public string Country_UnitedArabEmirates
        {
            get { return @"Emirati Arabi Uniti"; }
        }

        public string Country_UnitedKingdom
        {
            get { return @"Regno Unito"; }
        }

        /// <summary>
        /// The value keeps the word Miletix as written and translates the rest.
        /// </summary>
        public string Country_UnitedNationsOfMiletix
        {
            get { return @"Nazioni Unite di Miletix"; }
        }

        public string Country_UnitedStates
        {
            get { return @"Stati Uniti"; }
        }

        public string Country_Uruguay
        {
            get { return @"Uruguay"; }
        }

        public string Country_Vietnam
        {
            get { return @"Vietnam"; }
        }

        public string Country_Wales
        {
            get { return @"Galles"; }
        }

        public string Default_Name
        {
            // A fixed name ending in the digit 1, stored as text. No number is formatted in.
            get { return @"Giocatore1"; }
        }

        public string DisconnectConfirm_Body
        {
            // A question with no format items.
            get { return @"Sicuro di volerti disconnettere e di voler tornare alla schermata principale?"; }
        }

        public string DisconnectConfirm_Title
        {
            get { return @"Disconnettersi?"; }
        }

        public string DisqualificationSplash_P1Disqualification
        {
            // The two disqualification messages differ in shape: this one has no format item,
            // while the next begins with {0}.
            get { return @"Sei fuori!"; }
        }

        public string DisqualificationSplash_P2Disqualification
        {
            // Formatting with "Giocatore1" gives "Giocatore1 squalificato!".
            get { return @"{0} squalificato!"; }
        }

        public string Email_Body
        {
            // The only regular, non-verbatim literal in this class, so \r\n here is an escape for
            // carriage return plus line feed whatever line endings the file uses. The value has
            // four format items, {0} to {3}, so string.Format needs at least four arguments or
            // throws FormatException. For example ("2.0", "Pixel", "Android 10", "Android")
            // produces "Ho Table Tennis Touch versione 2.0 sul mio Pixel (Android 10) che usa
            // Android ...". The second line of the text is a single space.
            get { return "Salve,\r\n \r\nHo Table Tennis Touch versione {0} sul mio {1} ({2}) che usa {3} e questo è ciò che ne penso..."; }
        }

        public string EventDescription_00
        {
            // Event descriptions use two-digit suffixes with gaps: 00, 02, 04, 07, 09 and so on. A
            // skipped number has no description property in this class.
            get { return @"Wiff Waff spara palline, colpisci quante più zone riesci. Facile!"; }
        }

        public string EventDescription_02
        {
            // The figure 90 here is fixed text in the sentence, not a format item, so changing a
            // time limit elsewhere leaves this wording as it is.
            get { return @"Abbatti quanti più birilli riesci, in 90 secondi."; }
        }

        public string EventDescription_04
        {
            get { return @"Rally! Esegui quanti più rinvii riesci in 90 secondi."; }
        }

        public string EventDescription_07
        {
            // Also states 90 seconds as fixed text.
            get { return @"Esegui il servizio con quante più palline riesci, centrando la casa, in 90 secondi."; }
        }

        public string EventDescription_09
        {
            get { return @"Rally contro un avversario agguerrito. C'è abbastanza tempo?"; }
        }

        public string EventDescription_11
        {
            // Plain sentence ending in a question with no format items.
            get { return @"Rally su tavoli piccolissimi! Riuscirai a difendere quella medaglia d'oro?"; }
        }

        public string EventDescription_13
        {
            get { return @"Perfeziona il controllo della pallina, colpendo bersagli su un tavolo piegato."; }
        }

        public string EventDescription_16
        {
            get { return @"Wiff Waff ha ingranato la settima per questa sfida di birilli difficilissima."; }
        }

        public string EventDescription_18
        {
            get { return @"I bersagli sono più piccoli e le palline più veloci."; }
        }

        public string EventDescription_20
        {
            get { return @"Rally su tavoli piccolissimi contro un avversario con uno spin aggressivo!"; }
        }

        public string EventDescription_22
        {
            // The two exclamation marks are literal and the text contains no braces.
            get { return @"Mezzo Tavolo diventa ancora più difficile: i cerchi non rimarranno!!"; }
        }

        public string EventDescription_25
        {
            // Fixed description with no format items.
            get { return @"Esegui velocemente il servizio e colpisci all'interno delle case per recuperare il tempo che ti serve."; }
        }

        public string EventDetails_ArenaTitle
        {
            // The detail labels in this group end in colons, except the lowercase event-type words
            // such as minigioco and torneo, which are standalone labels.
            get { return @"Arena:"; }
        }

        public string EventDetails_Challenge
        {
            get { return @"Sfida:"; }
        }

        public string EventDetails_Challenger
        {
            get { return @"Sfidante:"; }
        }

        public string EventDetails_EventType
        {
            get { return @"Tipo di incontro:"; }
        }

        public string EventDetails_GameStyle
        {
            get { return @"Stile di gioco:"; }
        }

        public string EventDetails_MiniGame
        {
            get { return @"minigioco"; }
        }

        public string EventDetails_SessionCoach
        {
            get { return @"Allenatore:"; }
        }

        public string EventDetails_SessionDetails
        {
            get { return @"Dettagli sessione:"; }
        }

        public string EventDetails_SpecialGuest
        {
            // Contains an abbreviation with a full stop before the colon.
            get { return @"Ospite d'eccez.:"; }
        }

        public string EventDetails_Throwdown
        {
            get { return @"uno contro uno"; }
        }

        public string EventDetails_TopPrize
        {
            get { return @"Primo premio:"; }
        }

        public string EventDetails_Tournament
        {
            get { return @"torneo"; }
        }

        public string EventDetails_Training
        {
            get { return @"allenamento"; }
        }

        public string EventName_00
        {
            // Event names use two-digit suffixes from 00 to 26 with no gaps, unlike the
            // description series above.
            get { return @"Zone di Precisione"; }
        }

        public string EventName_01
        {
            // The doubled quotes yield single double-quote characters, so the returned value is
            // "Rubber Vision" Open, including the quotes around the first two words.
            get { return @"""Rubber Vision"" Open"; }
        }

        public string EventName_02
        {
            get { return @"Birilli"; }
        }

        public string EventName_03
        {
            get { return @"Sfida Chaudhary"; }
        }

        public string EventName_04
        {
            get { return @"Maggior Numero di Rinvii"; }
        }

        public string EventName_05
        {
            get { return @"Vantaggio Vasquez"; }
        }

        public string EventName_06
        {
            // Single quotes need no escaping in a verbatim literal and appear in the value.
            get { return @"Lega 'Completely Batty'"; }
        }

        public string EventName_07
        {
            get { return @"Casa Piccola"; }
        }

        public string EventName_08
        {
            get { return @"Campioni di Club"; }
        }

        public string EventName_09
        {
            get { return @"Maggior Numero di Rinvii II"; }
        }

        public string EventName_10
        {
            // The literal ends in three quote characters: the first two are the escape for one
            // double quote, and the third ends the literal. The value is Evento Satellite "Spin
            // Doctors" with the closing quote as its last character.
            get { return @"Evento Satellite ""Spin Doctors"""; }
        }

        public string EventName_11
        {
            get { return @"Quadrati"; }
        }

        public string EventName_12
        {
            get { return @"Nascondiglio di Halvorsen"; }
        }

        public string EventName_13
        {
            get { return @"Mezzo Tavolo"; }
        }

        public string EventName_14
        {
            get { return @"Baruffa di Bengtsson"; }
        }

        public string EventName_15
        {
            // A quoted English title inside the Italian text; each doubled quote becomes one quote
            // character.
            get { return @"Lega ""Short Back And Sides"""; }
        }

        public string EventName_16
        {
            get { return @"Birilli II"; }
        }

        public string EventName_17
        {
            get { return @"Valutazione Nazionale"; }
        }

        public string EventName_18
        {
            get { return @"Zone di Precisione II"; }
        }

        public string EventName_19
        {
            // The quoted part comes first, followed by Italian words.
            get { return @"""Slick Dangerous"" su Invito"; }
        }

        public string EventName_20
        {
            get { return @"Quadrati II"; }
        }

        public string EventName_21
        {
            get { return @"Ferreira Rocher"; }
        }

        public string EventName_22
        {
            get { return @"Mezzo Tavolo II"; }
        }

        public string EventName_23
        {
            // Plain text with no escapes or format items.
            get { return @"Sfida Schulz"; }
        }

        public string EventName_24
        {
            get { return @"Lega ""High Hits Hyper"""; }
        }

        public string EventName_25
        {
            get { return @"Casa Piccola II"; }
        }

        public string EventName_26
        {
            // Last entry in the numbered event name series.
            get { return @"Campionati Mondiali"; }
        }

        public string EventName_AccuracyZones1Title
        {
            // The entries in this group add the roman numeral I. The matching plain names in the
            // numbered series above have no numeral, and the II forms sit in that series.
            get { return @"Zone di Precisione I"; }
        }

        public string EventName_HalfTable1Title
        {
            get { return @"Mezzo Tavolo I"; }
        }

        public string EventName_LittleHouses1Title
        {
            get { return @"Casa Piccola I"; }
        }

        public string EventName_MostReturns1Title
        {
            get { return @"Maggior Numero di Rinvii I"; }
        }

        public string EventName_Skittles1Title
        {
            get { return @"Birilli I"; }
        }

        public string EventName_Squares1Title
        {
            get { return @"Quadrati I"; }
        }

        public string EventSheet_InAFirstToMatch
        {
            // The format items appear in reverse order: {1} is written before {0}, and a line
            // break separates the two lines. Formatting with arguments ("x", "y") gives "in una
            // partita", then a line break, then "y a x". Swapping arguments at a call site
            // therefore swaps the displayed values.
            get { return @"in una partita
{1} a {0}"; }
        }

        public string EventSheet_Next
        {
            // Lowercase single word with no format items.
            get { return @"successivo"; }
        }

        public string EventSheet_P1VsP2GoodLuck
        {
            // Two format items in argument order. For example ("Giocatore1", "Wiff Waff") gives
            // "Giocatore1 vs Wiff Waff. Buona fortuna!".
            get { return @"{0} vs {1}. Buona fortuna!"; }
        }

        public string EventSheet_Title
        {
            get { return @"incontro"; }
        }

        public string EventTypeSelect_FooterGuest
        {
            // Guest and host footers each take one argument, the name, in {0}.
            get { return @"In attesa che {0} selezioni il tipo di partita"; }
        }

        public string EventTypeSelect_FooterHost
        {
            // {0} starts the sentence; the trailing three full stops are literal.
            get { return @"{0}, sei l'host! Adesso scegli il tipo di partita..."; }
        }

        public string fault_EM
        {
            // Lowercase word followed by an exclamation mark; the member name suffix is used as
            // is.
            get { return @"fault!"; }
        }

        public string final
        {
            get { return @"finale"; }
        }

        public string First_to_11_Best_of_3
        {
            // The match format labels in this group state their numbers as fixed text, so no
            // format items are involved.
            get { return @"Primo a 11, al meglio di 3"; }
        }

        public string First_to_11_Best_of_5
        {
            get { return @"Primo a 11, al meglio di 5"; }
        }

        public string First_to_11_Single_Set
        {
            get { return @"Primo a 11, set singolo"; }
        }

        public string First_to_5_Best_of_3
        {
            get { return @"Primo a 5, al meglio di 3"; }
        }

        public string First_to_5_Single_Set
        {
            get { return @"Primo a 5, set singolo"; }
        }

        public string ForfeitConfirm_Body
        {
            // Plain sentence with no format items.
            get { return @"Se uscirai adesso, non avrai il tuo bonus Prestigio Sportivo."; }
        }

        public string ForfeitConfirm_Title
        {
            get { return @"Dai forfeit?"; }
        }

        public string ForfeitSplash_Text
        {
            // Formatting with "Wiff Waff" yields "Wiff Waff dà forfeit!".
            get { return @"{0} dà forfeit!"; }
        }

        public string Game_Service_Play
        {
            get { return @"Play Giochi"; }
        }

        public string GameResults_BestOfFive
        {
            // The three best-of labels include their surrounding parentheses in the value.
            get { return @"(al meglio di cinque)"; }
        }

        public string GameResults_BestOfOne
        {
            get { return @"(al meglio di una)"; }
        }

        public string GameResults_BestOfThree
        {
            get { return @"(al meglio di tre)"; }
        }

        public string GameResults_Title
        {
            // Formatting with 2 yields "game 2!". The lowercase word game is fixed text.
            get { return @"game {0}!"; }
        }

        public string GameService_AreYouSignedInToGameCenter
        {
            // A question with no format items.
            get { return @"Hai eseguito l'accesso a Game Center?"; }
        }

        public string GameService_SignIn
        {
            get { return @"Accedi"; }
        }

        public string GameService_UpgradeRequired
        {
            get { return @"Aggiornamento richiesto"; }
        }

        public string GameService_YouNeedToUpgradeYourGooglePlay
        {
            // Plain sentences naming a platform service as fixed text.
            get { return @"Devi aggiornare la tua app Google Play Services. Aggiornare adesso?"; }
        }

        public string GameService_YoureNotSignedIn
        {
            get { return @"Non hai eseguito l'accesso a Game Center. Accedi e torna qui!"; }
        }

        public string GameServiceMenuView_Achievements
        {
            get { return @"obiettivi"; }
        }

        public string GameServiceMenuView_Goodbye
        {
            get { return @"Arrivederci!"; }
        }

        public string GameServiceMenuView_Leaderboards
        {
            get { return @"classifiche"; }
        }

        public string GameServiceMenuView_WelcomePlayer
        {
            // One format item at the end: "Ti diamo il benvenuto, Giocatore1" for the argument
            // "Giocatore1".
            get { return @"Ti diamo il benvenuto, {0}"; }
        }

        public string get_ready_EM
        {
            // Lowercase exclamation with no format items.
            get { return @"preparati!"; }
        }

        public string GlassTable_ExtraTime
        {
            get { return @"tempo supplementare"; }
        }

        public string Group_Based_Knockout
        {
            // The same text is returned by TournamentType_GroupBasedKnockout further down; each
            // property holds its own copy of the literal.
            get { return @"Eliminazione diretta a gruppi"; }
        }

        public string group_stage
        {
            get { return @"fase a gironi"; }
        }

        public string GroupBasedKnockoutEvent_ChampionshipPoint
        {
            get { return @"punto valido per il campionato"; }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit2Of4
        {
            // The "2° di 4" ranks in these three exit labels are fixed text; only the first number
            // changes between them.
            get { return @"Uscita dalla fase a gironi (2° di 4)"; }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit3Of4
        {
            get { return @"Uscita dalla fase a gironi (3° di 4)"; }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit4Of4
        {
            get { return @"Uscita dalla fase a gironi (4° di 4)"; }
        }

        public string High_Score
        {
            get { return @"Punteggio Migliore"; }
        }

        public string HowToPlay_AccuracyZones1Description2
        {
            // The quote characters at each end are part of the value, produced by the doubled
            // quotes at the start and end of the verbatim literal. The returned text therefore
            // starts and ends with a double-quote character.
            get { return @"""Varia i tuoi colpi per colpire tutte le zone."""; }
        }

        public string HowToPlay_AccuracyZones2Description2
        {
            get { return @"""La costanza è la chiave del successo!"""; }
        }

        public string HowToPlay_HalfTable1Description2
        {
            get { return @"""Concentrati sui moltiplicatori per raggiungere un punteggio più alto."""; }
        }

        public string HowToPlay_HalfTable2Description2
        {
            // Same surrounding quotes as the other HowToPlay descriptions, plus an exclamation
            // inside.
            get { return @"""Sì, è dura! Mira ai moltiplicatori, non ai bersagli di valore più alto."""; }
        }

        public string HowToPlay_HowToPlay
        {
            // Lowercase title with no surrounding quotes, unlike the description entries beside
            // it.
            get { return @"come giocare"; }
        }

        public string HowToPlay_LittleHouses1Description2
        {
            get { return @"""Devi far ruotare la pallina: ricordati del Servizio avanzato!"""; }
        }

        public string HowToPlay_LittleHouses2Description2
        {
            get { return @"""Il tempo è un fattore essenziale, quindi devi essere veloce!"""; }
        }

        public string HowToPlay_MostReturns1Description2
        {
            get { return @"""La resistenza e la concentrazione sono fondamentali."""; }
        }

        public string HowToPlay_MostReturns2Description2
        {
            get { return @"""Vinci i bonus di tempo impedendogli di colpire le palline. Ma non troppe!"""; }
        }

        public string HowToPlay_Skittles1Description2
        {
            // Quoted tip text; the doubled quotes become single quote characters at both ends.
            get { return @"""Traccia linee rette dalla pallina al birillo."""; }
        }

        public string HowToPlay_Skittles2Description2
        {
            get { return @"""Colpi lunghi e veloci danno più potenza alla pallina."""; }
        }

        public string HowToPlay_Squares1Description2
        {
            get { return @"""Rilassati, respira e concentrati."""; }
        }

        public string HowToPlay_Squares2Description2
        {
            get { return @"""Questo sembra impossibile. Non lo è. Accumula i moltiplicatori!"""; }
        }

        /// <summary>
        /// The in-game notification group holds numbered variants per situation, such as Good01 to
        /// Good14 and Fantastic01 to Fantastic07. Most variants have no format items.
        /// </summary>
        public string InGameNotifications_Ace01
        {
            get { return @"ace!"; }
        }

        public string InGameNotifications_BadServe01
        {
            // The only BadServe variant with a format item. Formatting with "Giocatore1" gives
            // "Giocatore1, concentrati!". Its siblings ignore any argument because string.Format
            // skips unused arguments.
            get { return @"{0}, concentrati!"; }
        }

        public string InGameNotifications_BadServe02
        {
            get { return @"un servizio insolito"; }
        }

        public string InGameNotifications_BadServe03
        {
            get { return @"stai concentrato"; }
        }

        public string InGameNotifications_BadServe04
        {
            get { return @"non è il tuo solito servizio"; }
        }

        public string InGameNotifications_CpuAttackedBasicServe01
        {
            // No format items; the text is returned unchanged.
            get { return @"hai bisogno di un servizio migliore!"; }
        }

        public string InGameNotifications_CpuAttackedBasicServe02
        {
            get { return @"ricorda il servizio avanzato"; }
        }

        public string InGameNotifications_Fantastic01
        {
            get { return @"eccellente!"; }
        }

        public string InGameNotifications_Fantastic02
        {
            get { return @"eccezionale!"; }
        }

        public string InGameNotifications_Fantastic03
        {
            get { return @"di prima qualità!"; }
        }

        public string InGameNotifications_Fantastic04
        {
            get { return @"impeccabile!"; }
        }

        public string InGameNotifications_Fantastic05
        {
            // Lowercase exclamation with no format items.
            get { return @"semplicemente perfetto!"; }
        }

        public string InGameNotifications_Fantastic06
        {
            get { return @"notevole!"; }
        }

        public string InGameNotifications_Fantastic07
        {
            get { return @"livello mondiale!"; }
        }

        public string InGameNotifications_Good01
        {
            get { return @"evvai!"; }
        }

        public string InGameNotifications_Good02
        {
            get { return @"per tutte le palline!"; }
        }

        public string InGameNotifications_Good03
        {
            // Interjection returned exactly as spelled.
            get { return @"hee-yaa!"; }
        }

        public string InGameNotifications_Good04
        {
            get { return @"conto, prego!"; }
        }

        public string InGameNotifications_Good05
        {
            // The one Good variant with a format item: "bel colpo, Giocatore1!" for the argument
            // "Giocatore1".
            get { return @"bel colpo, {0}!"; }
        }

        public string InGameNotifications_Good06
        {
            get { return @"mangia il mio pong!"; }
        }

        public string InGameNotifications_Good07
        {
            get { return @"impressionante!"; }
        }

        public string InGameNotifications_Good08
        {
            get { return @"così si fa!"; }
        }

        public string InGameNotifications_Good09
        {
            get { return @"bacia la mia faccia!"; }
        }

        public string InGameNotifications_Good10
        {
            get { return @"colpo da maestro!"; }
        }

        public string InGameNotifications_Good11
        {
            get { return @"bel lavoro!"; }
        }

        public string InGameNotifications_Good12
        {
            get { return @"cannoniere!"; }
        }

        public string InGameNotifications_Good13
        {
            get { return @"giocata indimenticabile!"; }
        }

        public string InGameNotifications_Good14
        {
            get { return @"superbo!"; }
        }

        public string InGameNotifications_Great01
        {
            // The apostrophe is an ordinary character in a verbatim literal and needs no escape.
            get { return @"un'azione di classe!"; }
        }

        public string InGameNotifications_Great02
        {
            get { return @"ping pong fluido!"; }
        }

        public string InGameNotifications_Great03
        {
            get { return @"un dio tra gli uomini!"; }
        }

        public string InGameNotifications_Long01
        {
            get { return @"è lunga!"; }
        }

        public string InGameNotifications_LostLongRally01
        {
            get { return @"sul più bello!"; }
        }

        public string InGameNotifications_LostLongRally02
        {
            get { return @"bella prova!"; }
        }

        public string InGameNotifications_LostLongRally03
        {
            // No closing punctuation; the value ends after the last word.
            get { return @"la forza è potente in lui"; }
        }

        public string InGameNotifications_LostLongRally04
        {
            get { return @"dura svolta!"; }
        }

        public string InGameNotifications_LostLongRally05
        {
            get { return @"sfortunato!"; }
        }

        public string InGameNotifications_LostOnEdge01
        {
            get { return @"bordo fortunato"; }
        }

        public string InGameNotifications_LostOnEdge02
        {
            // Plain exclamation with no format items.
            get { return @"dentro per un pelo!"; }
        }

        public string InGameNotifications_LostOnEdge03
        {
            get { return @"proprio sul bordo!"; }
        }

        public string InGameNotifications_LostOnNet01
        {
            get { return @"attenzione alla rete!"; }
        }

        public string InGameNotifications_LostOnNet02
        {
            get { return @"net!"; }
        }

        public string InGameNotifications_LostOnNet03
        {
            get { return @"net!"; }
        }

        public string InGameNotifications_LostPoint01
        {
            get { return @"che sfortuna!"; }
        }

        public string InGameNotifications_MissedServe01
        {
            // The apostrophe stays as written.
            get { return @"d'oh!"; }
        }

        public string InGameNotifications_MissedServe02
        {
            get { return @"oh no!"; }
        }

        public string InGameNotifications_Placement01
        {
            get { return @"grande piazzamento!"; }
        }

        public string InGameNotifications_SideSpin01
        {
            // Contains an elided article with an apostrophe, returned as written.
            get { return @"bell'effetto laterale!"; }
        }

        public string InGameNotifications_SideSpin02
        {
            get { return @"ottimo polso!"; }
        }

        public string InGameNotifications_SmashGood01
        {
            get { return @"schiacciata stupenda!"; }
        }

        public string InGameNotifications_SmashGood02
        {
            get { return @"schiaccia!"; }
        }

        public string InGameNotifications_SmashGreat01
        {
            get { return @"accidenti!"; }
        }

        public string InGameNotifications_SmashGreat02
        {
            get { return @"potenza pura!"; }
        }

        public string InGameNotifications_SmashGreat03
        {
            // Lowercase exclamation with no format items.
            get { return @"ce ne può essere solo uno!"; }
        }

        public string InGameNotifications_Stamina01
        {
            get { return @"rally brillante!"; }
        }

        public string InGameNotifications_Stamina02
        {
            get { return @"resistenza incredibile!"; }
        }

        public string InGameNotifications_Stamina03
        {
            get { return @"maratona di rally!"; }
        }

        public string InGameNotifications_Volley01
        {
            // The two Volley variants are both plain exclamations with no format items.
            get { return @"fai rimbalzare la pallina!"; }
        }

        public string InGameNotifications_Volley02
        {
            get { return @"la pallina deve prima rimbalzare!"; }
        }

        public string King_Pong
        {
            // The value is the same as PlayerCards_AllGoldLevelBody further down; each property
            // keeps its own literal.
            get { return @"King Pong"; }
        }

        public string Knockout
        {
            get { return @"Eliminazione diretta"; }
        }

        public string KnockoutEvent_FirstRoundExit
        {
            // The ordinal round numbers are fixed text using the degree-sign marker.
            get { return @"uscita al 1° round"; }
        }

        public string KnockoutEvent_SecondRoundExit
        {
            get { return @"uscita al 2° round"; }
        }

        public string KnockoutEvent_TournamentPoint
        {
            get { return @"punto del torneo"; }
        }

        public string KnockoutHorizontal_Quarters
        {
            // Differs from KnockoutVertical_Quarters only by the final full stop. For the argument
            // "Birilli" this gives "Quarti di finale dell'evento: Birilli." with the full stop.
            get { return @"Quarti di finale dell'evento: {0}."; }
        }

        public string KnockoutHorizontal_Round2
        {
            get { return @"2° round dell'evento: {0}."; }
        }

        public string KnockoutHorizontal_Start
        {
            // {0} is followed by a full stop and a second sentence.
            get { return @"Ti diamo il benvenuto all'evento: {0}. Buona fortuna!"; }
        }

        public string KnockoutVertical_Quarters
        {
            // Same wording as the horizontal form but with no trailing full stop after {0}.
            get { return @"Quarti di finale dell'evento: {0}"; }
        }

        public string KnockoutVertical_Start
        {
            // {0} sits in the middle: "L'evento Birilli inizia con una fase a gironi. Buona
            // fortuna!" for the argument "Birilli".
            get { return @"L'evento {0} inizia con una fase a gironi. Buona fortuna!"; }
        }

        public string League
        {
            get { return @"Lega"; }
        }

        public string LeagueTable_GamesPlayed
        {
            // The league table headings in this group are one or two lowercase letters. Their
            // values are fixed and do not follow the first letters of the English member names.
            get { return @"g"; }
        }

        public string LeagueTable_GoalsConceded
        {
            get { return @"s"; }
        }

        public string LeagueTable_GoalsScored
        {
            get { return @"f"; }
        }

        public string LeagueTable_GroupStageSummaryTicker
        {
            // The value ends in a space after the full stop, and that space is part of the
            // returned string. With Common_Second's "2°" as the argument this gives "Hai finito la
            // fase a gironi al 2° posto. " including the trailing space.
            get { return @"Hai finito la fase a gironi al {0} posto. "; }
        }

        public string LeagueTable_GroupStageTicker
        {
            // The total of 3 is fixed text; only the current match number and the event name are
            // format items. For example (2, "Birilli") gives "Match 2 di 3 nella fase a gironi
            // dell'evento: Birilli.".
            get { return @"Match {0} di 3 nella fase a gironi dell'evento: {1}."; }
        }

        public string LeagueTable_KnockoutsTicker
        {
            get { return @"Vai alle eliminazioni dirette!"; }
        }

        public string LeagueTable_LeagueStandings
        {
            get { return @"classifiche di lega"; }
        }

        public string LeagueTable_Losses
        {
            get { return @"l"; }
        }

        public string LeagueTable_MatchesCompleted
        {
            // Lowercase label with no format items.
            get { return @"match completati"; }
        }

        public string LeagueTable_MatchesFinished
        {
            // Three format items in order: a name, a position and a total. ("Giocatore1", 2, 6)
            // gives "Giocatore1 ha concluso in pos.: 2 (di 6)". The "pos." abbreviation and the
            // colon are literal.
            get { return @"{0} ha concluso in pos.: {1} (di {2})"; }
        }

        public string LeagueTable_Pts
        {
            get { return @"pt"; }
        }

        public string LeagueTable_StandingsSummaryCongratulationsTicker
        {
            get { return @"Congratulazioni!"; }
        }

        public string LeagueTable_StandingsSummaryTicker
        {
            // Two format items, for a position and a league name, with the abbreviation "pos."
            // fixed between them.
            get { return @"Hai concluso in pos. {0} nella lega: {1}."; }
        }

        public string LeagueTable_StandingsTicker
        {
            // The total of 5 is fixed text here. (3, "Lega") gives "Match 3 di 5 nella lega:
            // Lega.".
            get { return @"Match {0} di 5 nella lega: {1}."; }
        }

        public string LeagueTable_StandingsTickerLastMatch
        {
            // One format item naming the league, then a second sentence.
            get { return @"È l'ultimo match nelle lega: {0}. Buona fortuna!"; }
        }

        public string LeagueTable_VS
        {
            // Three lines in one verbatim literal: {0}, then "vs.", then {1}, separated by the
            // file's line breaks. ("A", "B") yields A, a line break, "vs.", another line break and
            // B.
            get { return @"{0}
vs.
{1}"; }
        }

        public string LeagueTable_Wins
        {
            get { return @"v"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_But
        {
            // The three values in this group are short fragments; each is returned on its own
            // without joining.
            get { return @"ma"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouLost
        {
            get { return @"hai perso!"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
        {
            get { return @"hai vinto la lega!"; }
        }

        public string Lessons_AdvancedServe
        {
            // The vertical bar is an ordinary character in this string. The getter returns it
            // unchanged and no formatting rule treats it as special.
            get { return @"servizio|avanzato"; }
        }

        public string Lessons_Serve
        {
            get { return @"servizio"; }
        }

        public string Lessons_Spin
        {
            get { return @"spin"; }
        }

        public string Lessons_Title
        {
            get { return @"lezioni"; }
        }

        public string Level_Unlocked
        {
            get { return @"Livello sbloccato"; }
        }

        public string LittleHouseLegacyDialog_Body
        {
            // This verbatim literal spans four source lines, including an empty one, so the value
            // holds two consecutive line breaks between the first sentence and the paragraph after
            // it. The uppercase word DOPPIO-TOCCO is literal text.
            get { return @"... anche per un computer!

Devi usare il tuo Servizio avanzato per fare questo tiro. Ricordati il tuo training (e il DOPPIO-TOCCO per un servizio da professionisti)."; }
        }

        public string LittleHouseLegacyDialog_Title
        {
            // Ends with a space followed by three full stops, all part of the value.
            get { return @"È impossibile ..."; }
        }

        public string Lobby_AcceptRequestBody
        {
            // Formatting with "Giocatore1" gives "Vuoi giocare contro Giocatore1?".
            get { return @"Vuoi giocare contro {0}?"; }
        }

        public string Lobby_AcceptRequestTitle
        {
            get { return @"Accetti l'invito?"; }
        }

        public string Lobby_ConnectingP2Body
        {
            get { return @"Ti stiamo inserendo."; }
        }

        public string Lobby_ConnectingP2Title
        {
            // Also returned by Lobby_StatusRoomConnected; the two properties hold separate
            // identical literals.
            get { return @"Connessione..."; }
        }

        public string Lobby_ConnectionFailBody
        {
            get { return @"Non ti possiamo connettere adesso. Controlla le prese e riprova!"; }
        }

        public string Lobby_ConnectionFailTitle
        {
            get { return @"Connessione fallita!"; }
        }

        public string Lobby_Discovering
        {
            // Fixed sentence with no format items.
            get { return @"Ricerca avversario nella tua rete locale."; }
        }

        public string Lobby_FailedHandshakingBody
        {
            get { return @"Il tuo avversario non sta collaborando. Mi spiace."; }
        }

        public string Lobby_FailedHandshakingTitle
        {
            get { return @"Stretta di mano fallita"; }
        }

        public string Lobby_GameCenterFailBody
        {
            // When this is used as a composite format string, each doubled brace becomes one
            // literal brace, so formatting yields "Qualcosa è andato storto con {GameService}.
            // ..." in braces rather than a format item. Shown without any formatting call, the
            // doubled braces remain as written.
            get { return @"Qualcosa è andato storto con {{GameService}}. Riprova nuovamente tra un po'."; }
        }

        public string Lobby_GameCenterFailTitle
        {
            // Same doubled-brace token as the body above. Through string.Format it becomes
            // "{GameService} fallito!", and it needs no arguments because doubled braces are not
            // format items.
            get { return @"{{GameService}} fallito!"; }
        }

        public string Lobby_Inbox
        {
            get { return @"Posta in entrata"; }
        }

        public string Lobby_InviteExpiredBody
        {
            // Two sentences with no format items.
            get { return @"L'invito non è più disponibile. Mi spiace."; }
        }

        public string Lobby_InviteExpiredTitle
        {
            get { return @"Invito scaduto"; }
        }

        public string Lobby_NetworkErrorBody
        {
            get { return @"Controlla la tua connessione Internet e poi riprova."; }
        }

        public string Lobby_NetworkErrorTitle
        {
            // Plain title with no format items.
            get { return @"Malfunzionamenti sulla rete!"; }
        }

        public string Lobby_NoInternetBody
        {
            get { return @"Controlla di essere connesso a Internet e di non essere in Modalità Aereo."; }
        }

        public string Lobby_NoWifiBody
        {
            get { return @"Verifica di essere sulla rete Wi-Fi locale e non in Modalità Aereo."; }
        }

        public string Lobby_P1NeedsToUpgradeBody
        {
            // {0} appears at the end before the exclamation: "... come Giocatore1!" for the
            // argument "Giocatore1".
            get { return @"Devi avere l'ultima versione di Table Tennis Touch, come {0}!"; }
        }

        public string Lobby_P1NeedsToUpgradeButton
        {
            // Lowercase button label with no format items.
            get { return @"aggiorna gratis"; }
        }

        public string Lobby_P1NeedsToUpgradeTitle
        {
            get { return @"È necessario l'aggiornamento"; }
        }

        public string Lobby_P2NeedsToUpgradeBody
        {
            // {0} opens the sentence; the product name later in the text is fixed.
            get { return @"{0} deve aggiornare alla tua versione di Table Tennis Touch."; }
        }

        public string Lobby_P2NeedsToUpgradeTitle
        {
            get { return @"È troppo indietro"; }
        }

        public string Lobby_PlayAFriend
        {
            get { return @"Sfida un amico"; }
        }

        public string Lobby_Presenting
        {
            // Two short sentences with no format items.
            get { return @"Sei connesso! Gioca!"; }
        }

        public string Lobby_QuickGame
        {
            get { return @"Partita veloce"; }
        }

        public string Lobby_RequestDeclinedBody
        {
            // Single word and full stop.
            get { return @"Imbarazzante."; }
        }

        public string Lobby_RequestDeclinedTitle
        {
            get { return @"Il tuo amico ha detto 'no'"; }
        }

        public string Lobby_RequestSentBody
        {
            // Formatting with "Giocatore1" yields "In attesa che Giocatore1 accetti.".
            get { return @"In attesa che {0} accetti."; }
        }

        public string Lobby_RequestSentTitle
        {
            get { return @"Invito spedito"; }
        }

        public string Lobby_SearchingTicker
        {
            // The three full stops at the end are literal.
            get { return @"La lobby non è molto trafficata al momento, ma la ricerca continua..."; }
        }

        public string Lobby_SearchTheLobby
        {
            get { return @"Cerca la lobby"; }
        }

        public string Lobby_SelectOption
        {
            get { return @"Seleziona l'opzione:"; }
        }

        public string Lobby_SendInvite
        {
            get { return @"Manda l'invito"; }
        }

        public string Lobby_StatusAcceptingInvitation
        {
            // The lobby status labels end in three literal full stops.
            get { return @"Accettazione..."; }
        }

        public string Lobby_StatusRoomConnected
        {
            get { return @"Connessione..."; }
        }

        public string Lobby_StatusSendingInvitation
        {
            get { return @"In attesa..."; }
        }

        public string Lobby_TimedOutBody
        {
            // {0} followed by a fixed phrase: "Giocatore1 non risponde." for the argument
            // "Giocatore1".
            get { return @"{0} non risponde."; }
        }

        public string Lobby_TimedOutHandshakingBody
        {
            get { return @"Il tuo avversario non ha risposto in tempo. Mi spiace."; }
        }

        public string Lobby_TimedOutHandshakingTitle
        {
            get { return @"Connessione scaduta"; }
        }

        public string Lobby_TimedOutTitle
        {
            get { return @"Nessuna risposta"; }
        }

        public string Lobby_TypeTicker
        {
            // Sentence with a colon inside; no format items.
            get { return @"Evita le lunghe attese nella lobby: invita un amico a giocare!"; }
        }

        public string LostConnection_Body
        {
            // Spans four source lines with an empty line in the middle, so two line breaks
            // separate the two paragraphs. The breaks follow the file's line endings, and the text
            // contains no format items.
            get { return @"Il collegamento tra te e il tuo avversario è troppo debole per giochi veloci.

Il tuo avversario potrebbe avere una cattiva connessione a Internet o essere davvero lontano. Riprova."; }
        }

        public string LostConnection_Body_LocalOnly
        {
            // Same first paragraph as the body above and the same blank-line gap, but the second
            // paragraph is a single word and full stop.
            get { return @"Il collegamento tra te e il tuo avversario è troppo debole per giochi veloci.

Riprova."; }
        }

        public string LostConnection_Title
        {
            get { return @"Connessione debole"; }
        }

        public string LostConnectionGameCenter_Body
        {
            // Through composite formatting the doubled braces turn into a single-brace
            // {GameService} token in the output. The string needs no arguments.
            get { return @"{{GameService}} ha terminato la tua connessione. Peccato."; }
        }

        public string MainMenu_Arcade
        {
            // The main menu labels are lowercase; this one has the same text as the top-level
            // arcade property.
            get { return @"arcade"; }
        }

        public string MainMenu_Audio
        {
            get { return @"audio"; }
        }

        public string MainMenu_Career
        {
            get { return @"carriera"; }
        }

        public string MainMenu_Controls
        {
            get { return @"controlli"; }
        }

        public string MainMenu_Language
        {
            get { return @"lingua"; }
        }

        public string MainMenu_Multiplayer
        {
            get { return @"multigiocatore"; }
        }

        public string MainMenu_Options
        {
            get { return @"opzioni"; }
        }

        public string MainMenu_QuickGame
        {
            get { return @"partita veloce"; }
        }

        public string MainMenu_Tutorial
        {
            // Lowercase single word with no format items.
            get { return @"corso"; }
        }

        public string MainMenuView_AreYouSureYouWantToLeaveTTT
        {
            // The product name inside this question is fixed text, not a format item.
            get { return @"Sei sicuro di voler abbandonare Table Tennis Touch?"; }
        }

        public string MainMenuView_LetsHitSomeBalls
        {
            // Formatting with "Giocatore1" yields "Ciao, Giocatore1, colpisci qualche pallina!".
            get { return @"Ciao, {0}, colpisci qualche pallina!"; }
        }

        public string match_point
        {
            get { return @"match point"; }
        }

        public string match_results
        {
            get { return @"risultato del match"; }
        }

        public string MatchIntroduction_FirstTo
        {
            // Two format items separated by a comma. (11, "al meglio di 3") yields "primo a 11, al
            // meglio di 3", and the second argument could itself be the output of best_of_PH.
            get { return @"primo a {0}, {1}"; }
        }

        public string MatchMakingCard_Select
        {
            get { return @"Seleziona invito:"; }
        }

        public string MatchResults_GameResults
        {
            get { return @"risultato del set"; }
        }

        public string MatchResults_MatchStatistics
        {
            get { return @"Statistiche match"; }
        }

        public string MatchResults_PointsAgainst
        {
            // Three labels in one string, one per line, joined by the file's line breaks. Each
            // line ends in a colon and none holds a value.
            get { return @"Punti subiti:
Errori non forzati:
Fault:"; }
        }

        public string MatchResults_PointsForWinning
        {
            // Also three colon-ended labels on separate lines, in a fixed order.
            get { return @"Punti segnati:
Colpi vincenti:
Ace:"; }
        }

        public string MatchStatus_Go
        {
            get { return @"vai"; }
        }

        public string MatchStatus_LetSubtitle
        {
            // The subtitle and title pairs in this group hold no format items.
            get { return @"servi di nuovo"; }
        }

        public string MatchStatus_LetTitle
        {
            get { return @"let"; }
        }

        public string MatchStatus_SuddenDeathSubtitle
        {
            get { return @"il prossimo punto vince!"; }
        }

        public string MatchStatus_SuddenDeathTitle
        {
            get { return @"morte improvvisa"; }
        }

        public string MatchStatus_TieBreakSubtitle
        {
            // The digit 2 is fixed text, not a format item.
            get { return @"sono necessari 2 punti consecutivi per vincere!"; }
        }

        public string MatchStatus_TieBreakTitle
        {
            get { return @"tie break"; }
        }

        public string MatchStatus_YouReceiveTitle
        {
            get { return @"ricevi"; }
        }

        public string MatchStatus_YourServeTitle
        {
            get { return @"servi"; }
        }

        public string Max_Multiplier
        {
            // Fixed label with no format items.
            get { return @"Moltiplicatore Max"; }
        }

        public string MiniGameSelect_GlassTableTitle
        {
            get { return @"Tavolo di Vetro"; }
        }

        public string MiniGameSelect_SessionDetails
        {
            // Lowercase sentence with no format items.
            get { return @"gara ai bersagli e ai punteggi alti. Concatena i tuoi colpi per moltiplicare!"; }
        }

        public string MiniGameSelect_TickerGuest
        {
            // Formatting with "Giocatore1" yields "Aspettiamo che Giocatore1 prema Gioca".
            get { return @"Aspettiamo che {0} prema Gioca"; }
        }

        public string MiniGameSelect_TickerHost
        {
            get { return @"Premi Gioca per iniziare."; }
        }

        public string minis
        {
            get { return @"mini"; }
        }

        public string ModeSelect_Footer
        {
            // Contains the doubled-brace token; composite formatting turns it into {GameService}
            // with single braces and needs no arguments.
            get { return @"Scegli se giocare sulla tua rete Wi-Fi locale o online con {{GameService}}."; }
        }

        public string ModeSelect_Local
        {
            get { return @"locale"; }
        }

        public string ModeSelect_Online
        {
            get { return @"online"; }
        }

        public string MostReturns_Bonus
        {
            // The s after {0} is literal, so the unit follows the number directly: 5 gives "bonus
            // di 5s".
            get { return @"bonus di {0}s"; }
        }

        public string MostReturns_Penalty
        {
            // Same shape as the bonus text: 3 gives "penalità di 3s".
            get { return @"penalità di {0}s"; }
        }

        public string MultiplayerMatchResults_Aborted
        {
            // Two-line verbatim value: "match", a line break from the source, then "abbandonato".
            get { return @"match
abbandonato"; }
        }

        public string MultiplayerMatchResults_Disqualification
        {
            // Two uppercase letters and nothing else.
            get { return @"SQ"; }
        }

        public string MultiplayerMatchResults_Forfeit
        {
            get { return @"forfeit"; }
        }

        public string MultiplayerMatchResults_GoodSport
        {
            get { return @"Sportivo"; }
        }

        public string MultiplayerMatchResults_LevelBonus
        {
            get { return @"Bonus Livello"; }
        }

        public string MultiplayerMatchResults_LuckyDip
        {
            // Two lowercase words on separate lines, joined by the file's line break.
            get { return @"lucky
dip"; }
        }

        public string MultiplayerMatchResults_New
        {
            get { return @"nuovo!"; }
        }

        public string MultiplayerMatchResults_Rematch
        {
            get { return @"rivincita"; }
        }

        public string MultiplayerMatchResults_Total
        {
            get { return @"totale"; }
        }

        public string MultiplayerMatchResults_Winner
        {
            get { return @"Vincitore"; }
        }

        public string MultiplayerMatchResults_WonByDefault
        {
            // Lowercase phrase with no format items.
            get { return @"vince per default"; }
        }

        public string MultiplayerMatchResultsSplash_Lose
        {
            get { return @"Hai perso!"; }
        }

        public string New_Event_Unlocked
        {
            get { return @"Nuovo evento sbloccato"; }
        }

        public string New_Skin
        {
            // Single word with no format items.
            get { return @"Nuovo"; }
        }

        public string New_Weapon
        {
            get { return @"Nuova arma"; }
        }

        public string no
        {
            get { return @"no"; }
        }

        public string No_network_found
        {
            // Plain sentence with no final punctuation.
            get { return @"Non è stata trovata la rete"; }
        }

        public string OpponentQuit_Body
        {
            get { return @"Il tuo amico ha lasciato. È stato qualcosa che hai detto?"; }
        }

        public string OpponentQuit_Title
        {
            // Formatting with "Giocatore1" yields "Giocatore1 ha mollato!".
            get { return @"{0} ha mollato!"; }
        }

        public string OptionsController_ChangeTheGameLanguage
        {
            get { return @"Cambia la lingua del gioco."; }
        }

        public string OptionsController_Restore
        {
            get { return @"ripristina"; }
        }

        public string OptionsController_TailorTheGameToSuitYou
        {
            // The comma and exclamation are literal, and the text has no format items.
            get { return @"Personalizza il gioco secondo i tuoi gusti, o scopri chi l'ha creato!"; }
        }

        public string OptionsCredits_Strap
        {
            get { return @"passa a salutarci!"; }
        }

        public string OptionsCredits_Title
        {
            get { return @"crediti"; }
        }

        public string OptionsCredits_Version
        {
            // Formatting with "2.0" yields "Versione 2.0". A numeric argument would use its
            // default ToString form.
            get { return @"Versione {0}"; }
        }

        public string OptionsLanguage_Apply
        {
            get { return @"applica"; }
        }

        public string OptionsLanguage_LanguageDialogueBody
        {
            // The product name is fixed text inside the sentence.
            get { return @"Table Tennis Touch ripartirà nella lingua selezionata."; }
        }

        public string OptionsLanguage_LanguageDialogueTitle
        {
            get { return @"Vuoi cambiare lingua?"; }
        }

        public string OptionsLanguage_Title
        {
            get { return @"lingua"; }
        }

        public string OverlayMessages_ChangeEnds
        {
            get { return @"cambio campo"; }
        }

        public string OverlayMessages_GamePoint
        {
            get { return @"game point"; }
        }

        public string OverlayMessages_ReplayPoint
        {
            get { return @"rigioca punto"; }
        }

        public string OverlayMessages_WaitingForPlayerToServe
        {
            // {0} sits inside the sentence: "in attesa che Giocatore1 esegua il servizio" for the
            // argument "Giocatore1".
            get { return @"in attesa che {0} esegua il servizio"; }
        }

        public string OverlayMessages_YouLose
        {
            // Same text as LeagueWonAfterLosingLastMatchAnimator_YouLost; the two properties hold
            // separate literals.
            get { return @"hai perso!"; }
        }

        public string OverlayMessages_YouNeedToServe
        {
            get { return @"Devi servire!"; }
        }

        public string OverlayMessages_YouWin
        {
            get { return @"hai vinto!"; }
        }

        public string PH_wins_EM
        {
            // {0} comes after the verb: "Vince Giocatore1!" for the argument "Giocatore1".
            get { return @"Vince {0}!"; }
        }

        public string play
        {
            get { return @"gioca"; }
        }

        public string PlayerCards_AllGoldLevelBody
        {
            // The player card level bodies in this group are capitalised labels with no format
            // items.
            get { return @"King Pong"; }
        }

        public string PlayerCards_ClubLevelBody
        {
            get { return @"Club"; }
        }

        public string PlayerCards_InternationalLevelBody
        {
            get { return @"Internazionale"; }
        }

        public string PlayerCards_LevelTitle
        {
            get { return @"Livello:"; }
        }

        public string PlayerCards_NationalLevelBody
        {
            get { return @"Nazionale"; }
        }

        public string PlayerCards_RatingTitle
        {
            get { return @"Classifica:"; }
        }

        public string PlayerCards_WorldChampLevelBody
        {
            get { return @"Campione del mondo"; }
        }

        public string PointOfSale_BlockWhilstConnectingToStoreBody
        {
            // The parentheses are part of the value.
            get { return @"(Assicurati di avere una connessione a Internet funzionante)"; }
        }

        public string PointOfSale_BlockWhilstConnectingToStoreTitle
        {
            // {0} takes the store name, followed by three literal full stops.
            get { return @"Stiamo contattando {0}..."; }
        }

        public string PointOfSale_NoTransactionsToRestoreBody
        {
            // A fixed sentence naming a store and an account type as literal text, with no format
            // items.
            get { return @"iTunes dice che non sono stati fatti acquisti con questo ID Apple."; }
        }

        public string PointOfSale_NoTransactionsToRestoreTitle
        {
            get { return @"Niente da ripristinare"; }
        }

        public string PointOfSale_StoreUnavailableBody
        {
            get { return @"Non possiamo connetterti con lo store. Verifica la tua connessione a Internet e poi riprova."; }
        }

        public string PointOfSale_StoreUnavailableTitle
        {
            // {0} opens the title; the rest is fixed.
            get { return @"{0} non disponibile"; }
        }

        public string PointOfSale_TransactionFailedBody
        {
            // One format item at the start and two sentences after it.
            get { return @"{0} non può elaborare la tua richiesta. Riprova tra poco."; }
        }

        public string PointOfSale_TransactionFailedTitle
        {
            // Formatting with a store name puts it first, before the fixed rest of the sentence.
            get { return @"{0} ha risposto di no"; }
        }

        public string PointOfSale_TransactionsRestoredBody
        {
            get { return @"I tuoi acquisti precedenti sono stati ripristinati nel loro vecchio splendore."; }
        }

        public string PointOfSale_TransactionsRestoredTitle
        {
            get { return @"Acquisti ripristinati!"; }
        }

        public string PrestigeExplained_Body
        {
            // P stands alone as a letter in the text, with no number formatted next to it.
            get { return @"Vinci Prestigio in multigiocatore. Guadagna P a sufficienza e potrai vincere un rivestimento per la racchetta con il Lucky Dip!"; }
        }

        public string PrestigeExplained_FooterText
        {
            // Label ending in a colon; the value shown after it comes from outside this string.
            get { return @"Prossimo Lucky Dip:"; }
        }

        public string PrestigeExplained_Title
        {
            // Contains an abbreviation with a trailing full stop.
            get { return @"Prestigio multig."; }
        }

        public string quarter_final
        {
            get { return @"quarti di finale"; }
        }

        public string quick_tips
        {
            get { return @"dritta"; }
        }

        public string QuickGame_Ticker
        {
            // Three format items in order: two player names, then the best-of count.
            // ("Giocatore1", "Wiff Waff", 3) yields "Giocatore1 vs Wiff Waff al meglio di 3".
            get { return @"{0} vs {1} al meglio di {2}"; }
        }

        public string QuickGameQuitterLegacyDialog_Body
        {
            get { return @"Vuoi davvero uscire?"; }
        }

        public string QuickGameRestartLegacyDialog_Body
        {
            get { return @"Vuoi davvero ricominciare?"; }
        }

        public string QuickTips_0
        {
            // The numbered quick tips run from QuickTips_0 to QuickTips_7 without zero padding,
            // and each is a plain sentence with no format items.
            get { return @"Più velocemente farai scorrere il dito, più velocemente colpirai la pallina. Colpisci davvero veloce per la schiacciata!"; }
        }

        public string QuickTips_1
        {
            get { return @"Per un servizio all'avanguardia, dai semplicemente un doppio-tocco al di sotto della base del tavolo per lanciare la pallina."; }
        }

        public string QuickTips_2
        {
            get { return @"Puoi aggiungere Boost durante un match: ti aiuterà a colpire la pallina più velocemente e ad aggiungere maggior spin."; }
        }

        public string QuickTips_3
        {
            get { return @"Per aggiungere spin a un colpo, colpisci la pallina e poi trascina il dito nella direzione in cui vorresti lo spin."; }
        }

        public string QuickTips_4
        {
            get { return @"Prova a modificare la lunghezza, l'angolo, la velocità e lo spin dei tuoi colpi per confondere il tuo avversario!"; }
        }

        public string QuickTips_5
        {
            // The 9 in this tip is fixed text and is not computed. There are nine bat descriptions
            // in this class, BatData_Description_000 to _008.
            get { return @"Ci sono 9 racchette con cui giocare. Vinci punti Reputazione in modalità Carriera per avere accesso a racchette migliori."; }
        }

        public string QuickTips_6
        {
            // The exclamation and the colon are literal; the text contains no braces.
            get { return @"Non dimenticarti di lasciar rimbalzare la pallina prima di colpirla. Nel tennis tavolo non sono consentite le volée!"; }
        }

        public string QuickTips_7
        {
            get { return @"Se non vinci l'oro in un incontro, puoi rientrare ancora per collezionare tutti i punti Reputazione disponibili."; }
        }

        public string quit
        {
            // Same text as sign_out; each property keeps its own literal.
            get { return @"esci"; }
        }

        public string Quit_QM
        {
            get { return @"Vuoi uscire?"; }
        }

        public string RateUs_Body
        {
            // Spans four source lines with one empty line, so a blank line separates the greeting
            // from the request. {0} sits in the second paragraph: formatting with a store name
            // gives "... dando un voto al nostro gioco su" followed by that name.
            get { return @"Speriamo che Table Tennis Touch ti sia piaciuto!

Ci potresti aiutare davvero dando un voto al nostro gioco su {0}.
Ma se pensi che possiamo fare di meglio, mandaci una email. Ci piacerebbe avere la tua opinione!"; }
        }

        public string RateUs_Email
        {
            get { return @"email"; }
        }

        public string RateUs_Never
        {
            get { return @"mai"; }
        }

        public string RateUs_RateUs
        {
            get { return @"dacci un voto"; }
        }

        public string RateUs_TitleLongMessage
        {
            // The long and short titles differ in one word and both take a name in {0}: "Oh ciao,
            // Giocatore1!" for the argument "Giocatore1".
            get { return @"Oh ciao, {0}!"; }
        }

        public string RateUs_TitleShortMessage
        {
            get { return @"Oh salve, {0}!"; }
        }

        public string Ready
        {
            get { return @"pronto"; }
        }

        public string ReputationExplained_Body
        {
            // Long sentence mentioning R as a plain letter; no format items.
            get { return @"La Reputazione traccia i tuoi progressi in Carriera. Guadagnare R è l'unico modo per progredire tra i ranghi e sbloccare incontri, racchette e avversari."; }
        }

        public string ReputationExplained_FooterAll
        {
            get { return @"Hai sbloccato tutti gli incontri!"; }
        }

        public string ReputationExplained_FooterText
        {
            // Ends with a colon; any count shown after it is supplied separately.
            get { return @"Prossimo incontro della Carriera tra:"; }
        }

        public string ReputationExplained_Title
        {
            get { return @"Reputazione Carriera"; }
        }

        public string restart
        {
            get { return @"ricomincia"; }
        }

        public string Restart_QM
        {
            get { return @"Vuoi ricominciare?"; }
        }

        public string returns
        {
            get { return @"rinvii"; }
        }

        public string round_1
        {
            // Round labels use the degree-sign ordinal and fixed numbers.
            get { return @"1° round"; }
        }

        public string round_2
        {
            get { return @"2° round"; }
        }

        public string Searching_EL
        {
            get { return @"Ricerca..."; }
        }

        public string semi_final
        {
            get { return @"semi finali"; }
        }

        public string sign_out
        {
            get { return @"esci"; }
        }

        public string single_set
        {
            get { return @"set singolo"; }
        }

        public string skill_CN
        {
            get { return @"capacità:"; }
        }

        public string skins
        {
            get { return @"rivestim."; }
        }

        public string SlowDown_InternationalBinder
        {
            // Fixed sentence with no format items.
            get { return @"Devi avere più Reputazione per ricevere la tessera nazionale. Non mollare!"; }
        }

        public string SlowDown_NationalBinder
        {
            get { return @"Devi avere più Reputazione per ricevere la tessera nazionale. Non mollare!"; }
        }

        public string SlowDown_Title
        {
            // Short exclamation used as a title.
            get { return @"Rallenta!"; }
        }

        public string speed_CN
        {
            get { return @"velocità:"; }
        }

        public string stamina_CN
        {
            // Abbreviated label ending in a full stop and a colon.
            get { return @"resisten.:"; }
        }

        public string The_Final_of_the_PH_FS_Good_luck_EM
        {
            // Formatting with "Birilli" yields "La finale dell'evento: Birilli. Buona fortuna!".
            get { return @"La finale dell'evento: {0}. Buona fortuna!"; }
        }

        public string The_Semi_Finals_of_the_PH_FS
        {
            // One format item followed by a full stop: "La semi finale dell'evento: Birilli." for
            // "Birilli".
            get { return @"La semi finale dell'evento: {0}."; }
        }

        public string Time_Out
        {
            get { return @"Time out"; }
        }

        public string TimedEventsCommon_Faults
        {
            // The timed-event labels in this group are lowercase single words, except the
            // personal-best phrase, which ends in an exclamation mark.
            get { return @"fault"; }
        }

        public string TimedEventsCommon_HousesHit
        {
            get { return @"case"; }
        }

        public string TimedEventsCommon_PersonalBest
        {
            get { return @"miglior risultato personale!"; }
        }

        public string TimedEventsCommon_Score
        {
            get { return @"punteggio"; }
        }

        public string TimedEventsCommon_Skittles
        {
            get { return @"birilli"; }
        }

        public string TimedEventsCommon_ZonesHit
        {
            get { return @"zone"; }
        }

        public string TimeOut_Ticker
        {
            // The single quotes around the button word are literal.
            get { return @"Richiesto Time out! Premi 'pronto' per riprendere."; }
        }

        public string TimeOut_Title
        {
            get { return @"timeout"; }
        }

        public string times_up_EM
        {
            get { return @"tempo scaduto!"; }
        }

        public string TimesUp_BackToBack
        {
            // The time-up labels here end in colons; the values beside them come from outside
            // these strings.
            get { return @"Consecutivi:"; }
        }

        public string TimesUp_BallsHit
        {
            get { return @"Palline Colpite:"; }
        }

        public string TimesUp_BronzeMedal
        {
            // Two lines in one value: the medal line, a line break from the source file, then the
            // praise line.
            get { return @"Medaglia di bronzo!
Bel lavoro, ben fatto!"; }
        }

        public string TimesUp_Faults
        {
            get { return @"Fault:"; }
        }

        public string TimesUp_Game
        {
            get { return @"Questo Set:"; }
        }

        public string TimesUp_GoldMedal
        {
            // The first line ends in a space before the line break, and the space is kept in the
            // value.
            get { return @"Medaglia d'oro! 
Davvero eccezionale, di livello mondiale!"; }
        }

        public string TimesUp_LongestRally
        {
            get { return @"Rally Più Lungo:"; }
        }

        public string TimesUp_NewPersonalBest
        {
            get { return @"Nuovo Record Personale:"; }
        }

        /// <summary>
        /// Uppercase text stored as written.
        /// </summary>
        public string TimesUp_NewRecord
        {
            get { return @"NUOVO RECORD"; }
        }

        public string TimesUp_NoMedal
        {
            get { return @"Nessuna medaglia, questa volta. Continua a provare!"; }
        }

        public string TimesUp_PersonalBest
        {
            get { return @"Miglior Risultato Personale:"; }
        }

        public string TimesUp_PersonalBestNoMedal
        {
            // The abbreviation MRP is fixed text in the sentence.
            get { return @"Nessuna medaglia, questa volta, ma hai fatto un nuovo MRP!"; }
        }

        public string TimesUp_PreviousRecord
        {
            get { return @"Record Precedente:"; }
        }

        public string TimesUp_Retry
        {
            get { return @"riprova"; }
        }

        public string TimesUp_SecondsSaved
        {
            get { return @"Secondi Risparmiati:"; }
        }

        public string TimesUp_SilverMedal
        {
            // Two-line value, matching the shape of the bronze and gold texts.
            get { return @"Medaglia d'argento!
Lavoro eccellente, continua così!"; }
        }

        public string TournamentType_GroupBasedKnockout
        {
            // Same value as Group_Based_Knockout above.
            get { return @"Eliminazione diretta a gruppi"; }
        }

        public string TournamentWonAnimator_TheAsPrefix
        {
            // {0} follows the fixed prefix: "L'evento Birilli" for the argument "Birilli".
            get { return @"L'evento {0}"; }
        }

        public string TrophiesView_Awards
        {
            get { return @"premi"; }
        }

        public string TrophiesView_TrophiesWonTrophiesRemaining
        {
            // Two colon-ended labels on separate lines in a single value; the counts are not part
            // of the string.
            get { return @"Trofei vinti:
Trofei rimanenti:"; }
        }

        public string TrophiesWon_WonMultipleAchievements
        {
            // Plural form with the count in {0}: 3 yields "Hai raggiunto 3 obiettivi!". The
            // singular form below has no format item, so the number 1 is never written out.
            get { return @"Hai raggiunto {0} obiettivi!"; }
        }

        public string TrophiesWon_WonSingleAchievement
        {
            // Singular form with no format item.
            get { return @"Hai raggiunto un obiettivo!"; }
        }

        public string TrophyData_TrophyData_000
        {
            // The trophy texts run from TrophyData_TrophyData_000 to _036 with three-digit
            // suffixes. None contains format items.
            get { return @"Completa il tuo primo torneo"; }
        }

        public string TrophyData_TrophyData_001
        {
            get { return @"Vinci il tuo primo incontro"; }
        }

        public string TrophyData_TrophyData_002
        {
            get { return @"Completa 5 tornei"; }
        }

        public string TrophyData_TrophyData_003
        {
            get { return @"Hai vinto in set consecutivi"; }
        }

        public string TrophyData_TrophyData_004
        {
            get { return @"Vinci un tie break"; }
        }

        public string TrophyData_TrophyData_005
        {
            // The score 11-0 is fixed text, not a range or format item.
            get { return @"Vinci un set 11-0"; }
        }

        public string TrophyData_TrophyData_006
        {
            get { return @"Hai perso un set 0-11"; }
        }

        public string TrophyData_TrophyData_007
        {
            get { return @"Sei arrivato 1° in un torneo"; }
        }

        public string TrophyData_TrophyData_008
        {
            get { return @"Hai vinto l'oro in un incontro di training a cronometro"; }
        }

        public string TrophyData_TrophyData_009
        {
            get { return @"Hai vinto due incontri consecutivi"; }
        }

        public string TrophyData_TrophyData_010
        {
            get { return @"Hai vinto un evento Uno contro uno"; }
        }

        public string TrophyData_TrophyData_011
        {
            get { return @"Hai vinto un evento Casa Piccola"; }
        }

        public string TrophyData_TrophyData_012
        {
            get { return @"Hai vinto un evento Birilli"; }
        }

        public string TrophyData_TrophyData_013
        {
            get { return @"Rimonta da 0-10 e vinci"; }
        }

        public string TrophyData_TrophyData_014
        {
            get { return @"Hai vinto un evento Quadrati"; }
        }

        public string TrophyData_TrophyData_015
        {
            get { return @"Hai vinto un evento Mezzo Tavolo"; }
        }

        public string TrophyData_TrophyData_016
        {
            get { return @"Apri il quaderno nazionale"; }
        }

        public string TrophyData_TrophyData_017
        {
            // The multiplier x50 is literal text.
            get { return @"Ottieni un moltiplicatore di x50 in Mezzo Tavolo"; }
        }

        public string TrophyData_TrophyData_018
        {
            get { return @"Hai vinto tutti gli incontri Uno contro uno"; }
        }

        public string TrophyData_TrophyData_019
        {
            get { return @"Gioca e vinci tutte le racchette a disposizione"; }
        }

        public string TrophyData_TrophyData_020
        {
            get { return @"Esegui 500 rally"; }
        }

        public string TrophyData_TrophyData_021
        {
            get { return @"Gioca 100 set"; }
        }

        public string TrophyData_TrophyData_022
        {
            get { return @"Apri il quaderno internazionale"; }
        }

        public string TrophyData_TrophyData_023
        {
            // The figure 100.000 is fixed text with a full stop as thousands separator. It is not
            // produced by a numeric format, so it does not change with the formatting culture.
            get { return @"Raggiungi 100.000 punti Reputazione"; }
        }

        public string TrophyData_TrophyData_024
        {
            get { return @"Vinci tutti gli incontri della carriera"; }
        }

        public string TrophyData_TrophyData_025
        {
            get { return @"Vinci i Campionati Mondiali"; }
        }

        public string TrophyData_TrophyData_026
        {
            // Also a fixed figure with a literal thousands full stop.
            get { return @"Raggiungi 250.000 punti Reputazione"; }
        }

        public string TrophyData_TrophyData_027
        {
            get { return @"Tenta lo stesso incontro 3 volte consecutive"; }
        }

        public string TrophyData_TrophyData_028
        {
            get { return @"Gioca 13 set"; }
        }

        public string TrophyData_TrophyData_029
        {
            get { return @"Raggiungi 50.000 punti Reputazione"; }
        }

        public string TrophyData_TrophyData_030
        {
            get { return @"Esegui 75 rally"; }
        }

        public string TrophyData_TrophyData_031
        {
            // BOOST is stored uppercase in each trophy text that mentions it.
            get { return @"Vinci un match senza BOOST"; }
        }

        public string TrophyData_TrophyData_032
        {
            get { return @"Vinci un torneo senza BOOST"; }
        }

        public string TrophyData_TrophyData_033
        {
            get { return @"Vinci i Campionati Mondiali senza BOOST"; }
        }

        public string TrophyData_TrophyData_034
        {
            // The count 20 is fixed text in the description.
            get { return @"Accumula 20 applicazioni di BOOST"; }
        }

        public string TrophyData_TrophyData_035
        {
            get { return @"Accumula 35 applicazioni di BOOST"; }
        }

        public string TrophyData_TrophyData_036
        {
            get { return @"Accumula 70 applicazioni di BOOST"; }
        }

        public string Tutorial_AdvancedServeScreenInstruction
        {
            // The tutorial instructions are wrapped in double quotes made by doubled quote pairs
            // at each end of the literal. The value therefore begins and ends with a quote
            // character around the two sentences.
            get { return @"""Questo servizio può essere veloce con molto spin laterale. Tocca due volte sotto al tavolo per lanciare, poi scorri verso l'alto mentre cade."""; }
        }

        public string Tutorial_ALittleMoreSpinPlease
        {
            get { return @"per piacere, un po' più di spin!"; }
        }

        public string Tutorial_DoubleTapBelowTheTable
        {
            // Lowercase instruction with a hyphenated word and no format items.
            get { return @"doppio-tocco sotto il tavolo"; }
        }

        public string Tutorial_GoodTossBadTiming
        {
            get { return @"bel lancio, ma pessimo tempismo"; }
        }

        public string Tutorial_HelloThere
        {
            get { return @"Ciao!"; }
        }

        public string Tutorial_MoreSpinNeeded
        {
            get { return @"c'è bisogno di più spin!"; }
        }

        public string Tutorial_NameEntryScreen
        {
            // Quoted like the other tutorial screen instructions; the robot name inside is plain
            // text.
            get { return @"""Sono Wiff Waff, il tuo robot da allenamento. Accedi e iniziamo!"""; }
        }

        public string Tutorial_Nearly
        {
            get { return @"quasi!"; }
        }

        public string Tutorial_NiceSpin
        {
            get { return @"bello spin!"; }
        }

        public string Tutorial_OneMoreTry
        {
            get { return @"provane ancora uno!"; }
        }

        public string Tutorial_ReturnsScreenInstruction
        {
            get { return @"""Mantieni il dito vicino alla parte bassa dello schermo e scorri nella direzione in cui vuoi che vada la pallina."""; }
        }

        public string Tutorial_ServeScreenInstruction
        {
            // Quoted sentence with no format items.
            get { return @"""Per eseguire il servizio in modo sicuro, metti la tua racchetta al di sotto del tavolo e colpisci la pallina mandandola verso l'alto."""; }
        }

        public string Tutorial_ShowMeOneMore
        {
            get { return @"fammene vedere un altro!"; }
        }

        public string Tutorial_SoClose
        {
            get { return @"c'eri quasi!"; }
        }

        public string Tutorial_SpinScreenInstruction
        {
            // Quoted sentence with no format items.
            get { return @"""Aggiungi spin laterale muovendo velocemente il dito verso un lato dopo aver colpito la pallina."""; }
        }

        public string Tutorial_ThatsTheOne
        {
            get { return @"così!"; }
        }

        public string Tutorial_TryAgain
        {
            get { return @"riprova!"; }
        }

        public string Tutorial_WellDonePlayer
        {
            // Formatting with "Giocatore1" yields "ben fatto, Giocatore1!".
            get { return @"ben fatto, {0}!"; }
        }

        public string Tutorial_WhatWasThat
        {
            get { return @"direi di no"; }
        }

        public string UnlicensedMessageScreen_Content
        {
            // A single long paragraph with no line breaks or format items. The store and account
            // names are fixed text.
            get { return @"Lo store di Google Play dice che non hai acquistato questo gioco. Per piacere, controlla di aver eseguito l'accesso sul tuo cellulare con l'account Google che hai utilizzato per acquistare questo gioco. Se ritieni che questo messaggio sia sbagliato, contatta lo store di Google Play."; }
        }

        public string UnlicensedMessageScreen_Title
        {
            // Ends with a space and three literal full stops.
            get { return @"Spiacenti ..."; }
        }

        public string VersusConfig_BestOf
        {
            get { return @"Al meglio di"; }
        }

        public string VersusConfig_TickerGuest
        {
            // {0} opens the guest ticker: "Giocatore1 sta configurando il match" for "Giocatore1".
            get { return @"{0} sta configurando il match"; }
        }

        public string VersusConfig_TickerHost
        {
            // The host ticker takes a name in {0} and ends with a fixed instruction.
            get { return @"{0}, configura il match e poi premi Gioca per iniziare."; }
        }

        public string VersusConfig_Title
        {
            get { return @"VS"; }
        }

        public string vs
        {
            get { return @"vs"; }
        }

        public string Wiff_Waff_says_CN
        {
            // Label ending in a colon; the quoted remark shown after it comes from elsewhere.
            get { return @"Wiff Waff dice:"; }
        }

        public string WiffWaffSays_AccuracyZones_Bronze
        {
            // The WiffWaffSays_ group gives one closing remark for each event type and medal, and
            // numbered variants for league, throwdown and tournament. None has format items.
            get { return @"Guarda le zone man mano che diventano più piccole: concentrati sull'accuratezza e rimani calmo."; }
        }

        public string WiffWaffSays_AccuracyZones_Gold
        {
            get { return @"Quelle zone non facevano che scomparire. Hai stravinto!"; }
        }

        public string WiffWaffSays_AccuracyZones_Silver
        {
            get { return @"Ci sono un sacco di zone da colpire per arrivare all'oro. Eri davvero vicino, oggi."; }
        }

        public string WiffWaffSays_HalfTable_Bronze
        {
            get { return @"Non è cosa facile giocare su un tavolo piegato. Ci sei quasi, continua solo ad esercitarti!"; }
        }

        public string WiffWaffSays_HalfTable_Gold
        {
            get { return @"Eri su tutti i bersagli. Un risultato eccellente, ben fatto!"; }
        }

        public string WiffWaffSays_HalfTable_Silver
        {
            get { return @"È stato un bel finale. Non è proprio oro, ma non essere deluso!"; }
        }

        public string WiffWaffSays_League_Bronze_00
        {
            // League remarks have two numbered variants per medal, _00 and _01.
            get { return @"Continua ad esercitarti sui colpi: un sacco di variazioni di velocità e di spin e vedrai che ce la farai."; }
        }

        public string WiffWaffSays_League_Bronze_01
        {
            get { return @"Non hai vinto oggi, ma hai dato filo da torcere. Riprova!"; }
        }

        public string WiffWaffSays_League_Gold_00
        {
            get { return @"Gli altri ragazzi non avevano scampo. Cose di primo livello!"; }
        }

        public string WiffWaffSays_League_Gold_01
        {
            get { return @"Hai dominato totalmente la lega, e hai una medaglia d'oro per dimostrarlo!"; }
        }

        public string WiffWaffSays_League_Silver_00
        {
            // The three full stops are literal.
            get { return @"Sei quasi arrivato all'oro... comunque, un risultato eccellente col secondo posto."; }
        }

        public string WiffWaffSays_League_Silver_01
        {
            get { return @"Incredibile quanto ci fossi vicino. A un passo dall'oro!"; }
        }

        public string WiffWaffSays_LittleHouse_Bronze
        {
            get { return @"Dai una spolverata a quella racchetta e riprova. Aumenta lo spin per vincere!"; }
        }

        public string WiffWaffSays_LittleHouse_Gold
        {
            get { return @"Servire così è una dote; ne hai chiaramente in abbondanza. Medaglia d'oro!"; }
        }

        public string WiffWaffSays_LittleHouse_Silver
        {
            get { return @"È chiaro che sai quello che fai. Un po' più preciso e sei pronto per l'oro!"; }
        }

        public string WiffWaffSays_MostReturns_Bronze
        {
            // Contains a literal ellipsis made of three full stops mid-sentence.
            get { return @"Sai cosa si dice, se non hai successo alla prima... colpisci qualche pallina da tennis tavolo in più."; }
        }

        public string WiffWaffSays_MostReturns_Gold
        {
            // The figure 10 is fixed text.
            get { return @"Wow, è chiaro che sai come tenere in gioco la pallina. 10 e lode: medaglia d'oro!"; }
        }

        public string WiffWaffSays_MostReturns_Silver
        {
            get { return @"È stato uno sforzo audace. Con un po' più di pratica, arrivi all'oro."; }
        }

        public string WiffWaffSays_Skittles_Bronze
        {
            get { return @"Ci stai prendendo la mano. Hai solo bisogno di un po' più di accuratezza nel piazzamento della pallina."; }
        }

        public string WiffWaffSays_Skittles_Gold
        {
            get { return @"Lavoro stupendo, hai assolutamente fatto tuo questo evento. I birilli non avevano scampo!"; }
        }

        public string WiffWaffSays_Skittles_Silver
        {
            get { return @"Che lavoro impressionante contro quei birilli. Una medaglia d'argento!"; }
        }

        public string WiffWaffSays_SpecialEvent_Bronze
        {
            get { return @"È stato un grande incontro quello di oggi, ma ti è sfuggito il primo premio. Provaci ancora!"; }
        }

        public string WiffWaffSays_SpecialEvent_Gold
        {
            get { return @"Eri il miglior giocatore sul circuito, oggi. Un'incredibile performance nel finale!"; }
        }

        public string WiffWaffSays_SpecialEvent_Silver
        {
            get { return @"Impressionante... un torneo al top e te ne vai con una medaglia d'argento. Ben fatto!"; }
        }

        public string WiffWaffSays_Squares_Bronze
        {
            get { return @"Non farti mandare in crisi dall'area bersaglio ridotta. La costanza ti porterà a raggiungere le medaglie più importanti."; }
        }

        public string WiffWaffSays_Squares_Gold
        {
            get { return @"Ma qualche volta sbagli? È stato incredibile da vedere!"; }
        }

        public string WiffWaffSays_Squares_Silver
        {
            get { return @"Mancava pochissimo per arrivare all'oro... riprovaci!"; }
        }

        public string WiffWaffSays_Throwdown_Loser_00
        {
            // The throwdown remarks have three variants, _00 to _02, for both losing and winning.
            get { return @"Sfortunato questa volta, ma lo so che hai le capacità per batterlo."; }
        }

        public string WiffWaffSays_Throwdown_Loser_01
        {
            get { return @"Non era la tua giornata, oggi. Lascia che ti passi e ritorna a giocare."; }
        }

        public string WiffWaffSays_Throwdown_Loser_02
        {
            get { return @"Avrai anche perso la sfida, ma hai ancora il tuo orgoglio!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_00
        {
            get { return @"Wow, che risultato e che match! Incredibile!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_01
        {
            get { return @"Belle mosse... Sono così fiero di te!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_02
        {
            get { return @"Ha usato i suoi colpi migliori oggi, ma tu hai totalmente dominato!"; }
        }

        public string WiffWaffSays_Tournament_Bronze_00
        {
            // The three trailing full stops are part of the value.
            get { return @"Non era giornata oggi, tutto qui. Sono sicuro che tornerai ancora più agguerrito la prossima volta..."; }
        }

        public string WiffWaffSays_Tournament_Bronze_01
        {
            get { return @"La competizione è dura, ma con allenamento sufficiente, ce la farai..."; }
        }

        public string WiffWaffSays_Tournament_Gold_00
        {
            get { return @"Sei entrato. Hai giocato. Li hai distrutti tutti! Ben fatto!"; }
        }

        public string WiffWaffSays_Tournament_Gold_01
        {
            get { return @"Wow, hai dimostrato al resto del campo chi è il boss! Risultato incredibile!"; }
        }

        public string WiffWaffSays_Tournament_Silver_00
        {
            // The ordinal 2° is fixed text.
            get { return @"È stata una finale dura, ma tuttavia un gran risultato: 2° posto!"; }
        }

        public string WiffWaffSays_Tournament_Silver_01
        {
            get { return @"È davvero una sfortuna andar via senza l'oro, ma l'argento va comunque bene!"; }
        }

        public string World_Champion
        {
            // Same value as PlayerCards_WorldChampLevelBody.
            get { return @"Campione del mondo"; }
        }

        public string yes
        {
            // Returns the accented word; the accent depends on the source file being read with the
            // right encoding.
            get { return @"sì"; }
        }
    }
}
