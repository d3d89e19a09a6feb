
/*
 * Supplies the Spanish wording for the program's user-facing text: each get-only property of
 * TranslatedText_es returns one fixed string literal, so a caller holding the object through IText
 * gets the Spanish form of a message by property name. The class declares no fields and no
 * constructor, so every instance behaves the same and the getters can be read in any order and any
 * number of times. Values that need runtime data carry composite-format placeholders such as {0},
 * {1} or {0:N0}; these only become real text when the string is passed with arguments to a
 * formatter like string.Format. Line breaks are embedded as CR LF pairs, and doubled braces mark
 * literal braces in that same syntax.
 */
namespace Dalvitro.Unity.TTT.Translations
{
    /// <summary>
    /// Because the class implements IText, the compiler rejects it if any member IText declares
    /// without a body is missing here or differs in name or type, so renaming a key means changing
    /// both places. Each getter returns a literal, and the runtime interns literals, so repeated
    /// reads of one property hand back the same string instance instead of building a new one.
    /// </summary>
    public class TranslatedText_es : IText
    {
        /// <summary>
        /// C# identifiers cannot begin with a digit, so this key starts with an underscore. The
        /// value uses the Spanish ordinal 1.ª with the feminine marker, matching the Common_
        /// ordinals further down.
        /// </summary>
        public string _1st_Place { get { return "1.ª posición"; } }
        /// <summary>
        /// continue is a reserved C# keyword and cannot be a plain property name, so the underscore
        /// makes a legal identifier, and callers must write _continue exactly. The value holds no
        /// placeholder.
        /// </summary>
        public string _continue { get { return "continuar"; } }
        public string arcade { get { return "arcade"; } }
        /// <summary>
        /// {0} is the only placeholder, so a formatter needs at least one argument. With
        /// string.Format and no arguments the call throws FormatException, because index 0 has
        /// nothing to fill it. Example: string.Format(text, "X") returns the same sentence with X
        /// in place of {0}, and every other character stays as written.
        /// </summary>
        public string ArcadeLockedEventDetails_Body { get { return "Desbloquea {0} en el modo Carrera. ¡Manos a la obra!"; } }
        public string ArcadeLockedEventDetails_Locked { get { return "Bloqueado"; } }
        public string ArcadeQuitLegacyDialog_Body { get { return "Si sales ahora, perderás el progreso en esta prueba."; } }
        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames { get { return "¡Enhorabuena, has desbloqueado todos los minijuegos!"; } }
        /// <summary>
        /// The single letter R is plain text inside the sentence, not a placeholder. With no braces
        /// in the value, formatting it with any arguments returns it unchanged.
        /// </summary>
        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames { get { return "Gana R durante tu carrera para desbloquear todos los minijuegos."; } }
        /// <summary>
        /// Each Arena_ key holds one venue name, except Arena_Random, which holds the words for a
        /// random choice rather than a place.
        /// </summary>
        public string Arena_ArtsCentre { get { return "Centro artístico"; } }
        public string Arena_ChurchHall { get { return "Nave de la iglesia"; } }
        public string Arena_DanceStudio { get { return "Escuela de danza"; } }
        public string Arena_Garage { get { return "Taller"; } }
        public string Arena_Nightclub { get { return "Discoteca"; } }
        public string Arena_Random { get { return "Al azar"; } }
        public string Arena_SportsComplex { get { return "Polideportivo"; } }
        public string Arena_TableTennisClub { get { return "Club de tenis de mesa"; } }
        public string Arena_VillageHall { get { return "Centro social"; } }
        /// <summary>
        /// armed_with is a lower-case phrase fragment with no placeholder and no leading or
        /// trailing space. Any text joined to it on either side has to bring its own spacing.
        /// </summary>
        public string armed_with { get { return "equipado con"; } }
        /// <summary>
        /// The upper-case letters of the three AudioSheet_ labels are stored in the literals
        /// themselves, while AudioSheet_Title is stored in lower case. No code here changes case,
        /// so the text comes out exactly as written.
        /// </summary>
        public string AudioSheet_Ambient { get { return "AMBIENTE"; } }
        public string AudioSheet_Ball { get { return "BOLA"; } }
        public string AudioSheet_Music { get { return "MÚSICA"; } }
        /// <summary>
        /// Unlike the one-word labels around it, AudioSheet_Ticker holds a full sentence with
        /// closing punctuation.
        /// </summary>
        public string AudioSheet_Ticker { get { return "Personaliza el sonido del juego como quieras."; } }
        public string AudioSheet_Title { get { return "sonido"; } }
        /// <summary>
        /// BatData_Description_ keys use a three-digit suffix running from 000 to 008. Each value
        /// begins with a lower-case letter, and that casing is part of the literal. Marks such as ¡
        /// and ¿ are ordinary characters in a C# literal and need no escaping.
        /// </summary>
        public string BatData_Description_000 { get { return "¡vaya! ¿de dónde has sacado ese fósil? ¡vas a necesitar una pala mejor!"; } }
        public string BatData_Description_001 { get { return "la Rapid 5 es una pala básica de 3 capas con gomas que generan poco efecto, pero dan mucho control."; } }
        public string BatData_Description_002 { get { return "la Attack 60 es una pala de 3 capas con gomas más rápidas para fomentar un juego agresivo."; } }
        public string BatData_Description_003 { get { return "mejora tu juego con una pala de 5 capas y gomas más avanzadas."; } }
        public string BatData_Description_004 { get { return "pala de 5 capas y mucho efecto con velocidad y control moderados."; } }
        public string BatData_Description_005 { get { return "¡mira cómo vuela esa bola! esta pala de 5 capas es el sueño de cualquier atacante, a costa de un menor efecto."; } }
        public string BatData_Description_006 { get { return "pala profesional de 7 capas con gomas que generan mucho efecto para confundir a tus adversarios."; } }
        public string BatData_Description_007 { get { return "pala de 7 capas superpotente y rápida como el viento... ¡remátala!"; } }
        public string BatData_Description_008 { get { return "lo mejorcito en palas: 7 capas, velocidad máxima, mucho efecto y buen control. ¡Genial!"; } }
        public string BatSelector_ItemLocked { get { return "bloqueado"; } }
        public string BatSelector_Spin { get { return "efecto:"; } }
        public string BatSelector_Ticker { get { return "Selecciona una pala entre las disponibles."; } }
        public string BatSkinData_NoSkin { get { return "Sin diseño"; } }
        public string BatSkinSelector_BuyNow { get { return "comprar"; } }
        /// <summary>
        /// BatSkinSelector_SkinLockedNoBuyOptionBody on the next line holds only the first sentence
        /// of this value. This key adds a second exclamation about buying the item straight after
        /// it.
        /// </summary>
        public string BatSkinSelector_SkinLockedBody { get { return "Consigue P en Multijugador para ganarlo.¡O llévatelo ahora!"; } }
        public string BatSkinSelector_SkinLockedNoBuyOptionBody { get { return "Consigue P en Multijugador para ganarlo."; } }
        public string BatSkinSelector_SkinLockedTitle { get { return "Bloqueado"; } }
        /// <summary>
        /// The CR LF pair splits the value into two lines: the greeting with {0} on the first line
        /// and the closing sentence on the second. Formatting with one argument replaces {0} and
        /// leaves the line break where it is.
        /// </summary>
        public string BatSkinSelector_SkinPurchasedBody { get { return "Buena elección, {0}.\r\nEste diseño ya forma parte de tu colección. ¡Disfrútalo!"; } }
        /// <summary>
        /// {0} comes before a space and the letter P. The placeholder has no format specifier, so
        /// an integer argument is written in its general form without group separators: 1500 gives
        /// "1500 P" inside the sentence.
        /// </summary>
        public string BatSkinSelector_Ticker { get { return "¡Solo necesitas {0} P para ganar un diseño en el sorteo!"; } }
        public string BatSkinSelector_TickerInTab { get { return "¡Gana Prestigio en Multijugador para conseguir más diseños!"; } }
        /// <summary>
        /// The value carries one {0} placeholder. With the argument 5, string.Format returns "mejor
        /// de 5".
        /// </summary>
        public string best_of_PH { get { return "mejor de {0}"; } }
        /// <summary>
        /// The three Binder_ values are single lower-case words for the club, national and
        /// international tiers, with no placeholders.
        /// </summary>
        public string Binder_Club { get { return "club"; } }
        public string Binder_International { get { return "internacional"; } }
        public string Binder_National { get { return "nacional"; } }
        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer { get { return "Consigue más ganando logros en el modo Carrera."; } }
        public string BoostUnavailableDialogController_ItsAllGone { get { return "¡No queda nada!"; } }
        /// <summary>
        /// Every CareerController_ ticker except WinGoldInEventsTicker contains {0}, so each of
        /// those needs one argument when formatted. WinGoldInEventsTicker has no placeholder and
        /// formats to itself whatever arguments are passed.
        /// </summary>
        public string CareerController_CareerIsCompleteTicker { get { return "¡Bien hecho, {0}! ¡Has completado tu carrera!"; } }
        public string CareerController_ChampionshipsTicker { get { return "¡A por el campeonato mundial, {0}!"; } }
        public string CareerController_InternationalSuperstarTicker { get { return "{0}, ¡eres una superestrella internacional!"; } }
        public string CareerController_NationalStarTicker { get { return "{0}, ¡eres una estrella nacional! ¡Sigue así!"; } }
        public string CareerController_OpenTheClubBinderTicker { get { return "{0}, abre la carpeta de Club para empezar. ¡Buena suerte!"; } }
        public string CareerController_ProgressYourClubCareerTicker { get { return "{0}, avanza en tu carrera del club. ¡Manos a la obra!"; } }
        public string CareerController_WinGoldInEventsTicker { get { return "¡Increíble! ¿Puedes ganar el oro en todas las pruebas?"; } }
        /// <summary>
        /// The CareerEventInGame_ values mix capitalised titles, such as the medallist labels, with
        /// lower-case exclamations such as the FinishHim text. The casing comes from the literals,
        /// not from any code here.
        /// </summary>
        public string CareerEventInGame_BigWinner { get { return "¡Triunfador!"; } }
        public string CareerEventInGame_BronzeMedalist { get { return "Medallista de bronce"; } }
        public string CareerEventInGame_Defeated { get { return "¡Has perdido!"; } }
        public string CareerEventInGame_FinishHim { get { return "¡acaba con él!"; } }
        public string CareerEventInGame_GoldMedalist { get { return "Medallista de oro"; } }
        /// <summary>
        /// 'seleccionar' sits inside single quotes, which need no escaping in a C# double-quoted
        /// literal and appear as written in the returned text.
        /// </summary>
        public string CareerEventInGame_HitSelectToSetAPersonalBest { get { return "¡Toca 'seleccionar' para establecer un récord personal!"; } }
        public string CareerEventInGame_OutOfMedals { get { return "Fuera de las medallas"; } }
        public string CareerEventInGame_SilverMedalist { get { return "Medallista de plata"; } }
        /// <summary>
        /// {0:N0} applies the standard N format with zero decimal places. The number is rounded to
        /// a whole value and gets the group separator of the culture used for formatting. Example:
        /// 12345.6 becomes 12,346 under en-US, and under es-ES, where the group separator is a dot,
        /// 123456 becomes 123.456.
        /// </summary>
        public string CareerEventInGame_YourPersonalBestIs { get { return "Tu récord personal es {0:N0}."; } }
        public string CareerEventRestartLegacyDialog_Body { get { return "Si reinicias, perderás el progreso en esta prueba."; } }
        public string CareerEventsSquares_MyBad { get { return "¡culpa mía!"; } }
        /// <summary>
        /// The CR LF pair puts the abbreviation "bonif." on one line and "ganador" on the next, so
        /// a single value yields two lines of text.
        /// </summary>
        public string CareerEventsSquares_WinnerBonus { get { return "bonif.\r\nganador"; } }
        public string CareerLevelController_TapAnyEventToEnter { get { return "Toca cualquier prueba para participar. ¡Buena suerte!"; } }
        public string CareerLevelController_YouDidIt { get { return "¡Lo has logrado! Has desbloqueado todas las pruebas. ¡Buen trabajo!"; } }
        /// <summary>
        /// Lower-case n0 is treated by .NET the same as N0 for the number format, so this value and
        /// CareerEventInGame_YourPersonalBestIs format a number the same way. Example: 2500 becomes
        /// 2,500 under en-US before the trailing R.
        /// </summary>
        public string CareerLevelController_YoureSoClose { get { return "¡Estás muy cerca! La siguiente prueba se desbloquea con {0:n0} R."; } }
        /// <summary>
        /// Uses the same {0:n0} amount as the line above, but keeps it in the middle of a sentence
        /// that ends with encouragement instead of opening with it.
        /// </summary>
        public string CareerLevelController_YourNextEventUnlocks { get { return "La siguiente prueba se desbloquea con {0:n0} R. ¡Sigue así!"; } }
        /// <summary>
        /// The CareerProgress_ labels that name a bonus shorten it to "Bonif." and end with a
        /// colon. The dot and the colon are both part of the values, as are the capital letters.
        /// </summary>
        public string CareerProgress_AchievementBonus { get { return "Bonif. por logro:"; } }
        public string CareerProgress_BackToBackBonus { get { return "Bonif. consecutivos:"; } }
        public string CareerProgress_BallsHitBonus { get { return "Bonif. por golpes:"; } }
        public string CareerProgress_CareerProgress { get { return "progreso carrera"; } }
        public string CareerProgress_EventFinish { get { return "Resultado prueba:"; } }
        public string CareerProgress_Faults { get { return "Faltas"; } }
        public string CareerProgress_LongestRallyBonus { get { return "Bonif. intercambio:"; } }
        public string CareerProgress_NoFaultBonus { get { return "Bonif. sin faltas:"; } }
        public string CareerProgress_Perfect { get { return "¡Perfecto!"; } }
        public string CareerProgress_ReputationEarned { get { return "Reputación ganada:"; } }
        public string CareerProgress_ReturnsBonus { get { return "Bonif. devoluciones:"; } }
        public string CareerProgress_TotalReputation { get { return "Reputación total:"; } }
        public string CareerQuitLegacyDialog_Body { get { return "Si sales ahora, perderás el progreso en la prueba sin ganar Reputación."; } }
        /// <summary>
        /// This restart body has no placeholder, and unlike the quit bodies it talks about the
        /// single match rather than losing progress.
        /// </summary>
        public string CareerTournamentRestartLegacyDialog_Body { get { return "Reiniciarás este partido, no todo el torneo."; } }
        public string Common_Back { get { return "atrás"; } }
        public string Common_Cancel { get { return "cancelar"; } }
        public string Common_Demo { get { return "demo"; } }
        public string Common_Feedback { get { return "comentarios"; } }
        /// <summary>
        /// Common_ ordinals come in two forms: a bare ordinal from 1.ª to 6.ª, and the same ordinal
        /// followed by "posición". The keys are ordered by English name rather than by number. The
        /// fourth-place key is spelled Common_ForthPlace, and callers must use that exact name.
        /// </summary>
        public string Common_Fifth { get { return "5.ª"; } }
        public string Common_FifthPlace { get { return "5.ª posición"; } }
        public string Common_Finalist { get { return "Finalista"; } }
        public string Common_First { get { return "1.ª"; } }
        public string Common_ForthPlace { get { return "4.ª posición"; } }
        public string Common_Forum { get { return "foro"; } }
        public string Common_Fourth { get { return "4.ª"; } }
        /// <summary>
        /// The ellipsis here is three separate dots rather than the single ellipsis character, and
        /// Common_Waiting uses the same three dots. Email_Body further down ends with the single
        /// character instead.
        /// </summary>
        public string Common_Loading { get { return "cargando..."; } }
        public string Common_Ok { get { return "aceptar"; } }
        public string Common_QuarterFinalist { get { return "Cuartofinalista"; } }
        public string Common_Resume { get { return "reanudar"; } }
        public string Common_Second { get { return "2.ª"; } }
        public string Common_SecondPlace { get { return "2.ª posición"; } }
        public string Common_Select { get { return "selecciona"; } }
        public string Common_SemiFinalist { get { return "Semifinalista"; } }
        public string Common_Sixth { get { return "6.ª"; } }
        public string Common_SixthPlace { get { return "6.ª posición"; } }
        public string Common_Third { get { return "3.ª"; } }
        public string Common_ThirdPlace { get { return "3.ª posición"; } }
        public string Common_Try { get { return "probar"; } }
        public string Common_UpdateNow { get { return "actualizar"; } }
        public string Common_Waiting { get { return "esperando..."; } }
        /// <summary>
        /// Every key with the _CN suffix (control_CN, skill_CN, speed_CN, stamina_CN and
        /// Wiff_Waff_says_CN) has a value ending in a colon. stamina_CN shortens its word to
        /// "resist." before the colon.
        /// </summary>
        public string control_CN { get { return "control:"; } }
        public string ControlsSheet_GripBody { get { return "La forma en que quieres sujetar la pala."; } }
        /// <summary>
        /// ControlsSheet_ gives each setting a Title and a Body. Grip and touch also have two
        /// option values each (GripPenhold and GripWestern, TouchAbsolute and TouchRelative), while
        /// offset and opacity have only title and body. None of these values has a placeholder.
        /// </summary>
        public string ControlsSheet_GripPenhold { get { return "asiático"; } }
        public string ControlsSheet_GripTitle { get { return "Agarre"; } }
        public string ControlsSheet_GripWestern { get { return "occidental"; } }
        public string ControlsSheet_OffsetBody { get { return "El punto donde se apoya tu dedo en la pala."; } }
        public string ControlsSheet_OffsetTitle { get { return "Equilibrio"; } }
        public string ControlsSheet_OpacityBody { get { return "La visibilidad de la pala."; } }
        public string ControlsSheet_OpacityTitle { get { return "Opacidad"; } }
        public string ControlsSheet_Ticker { get { return "Ajusta los controles de la pala."; } }
        public string ControlsSheet_Title { get { return "controles"; } }
        public string ControlsSheet_TouchAbsolute { get { return "absoluto"; } }
        public string ControlsSheet_TouchBody { get { return "El modo en que la pala sigue tu dedo."; } }
        public string ControlsSheet_TouchRelative { get { return "relativo"; } }
        public string ControlsSheet_TouchTitle { get { return "Toque"; } }
        /// <summary>
        /// Country_ keys are sorted alphabetically by English key name, and the non-country entries
        /// are slotted into that same order. The Spanish values do not follow it: Germany maps to
        /// Alemania and Netherlands to Holanda. The order has no effect on the compiler or on
        /// lookup by property name.
        /// </summary>
        public string Country_Argentina { get { return "Argentina"; } }
        public string Country_Australia { get { return "Australia"; } }
        public string Country_Austria { get { return "Austria"; } }
        public string Country_Azerbaijan { get { return "Azerbaiyán"; } }
        public string Country_Belarus { get { return "Bielorrusia"; } }
        public string Country_Belgium { get { return "Bélgica"; } }
        public string Country_Brazil { get { return "Brasil"; } }
        public string Country_Bulgaria { get { return "Bulgaria"; } }
        public string Country_Canada { get { return "Canadá"; } }
        public string Country_Chile { get { return "Chile"; } }
        public string Country_China { get { return "China"; } }
        public string Country_Colombia { get { return "Colombia"; } }
        public string Country_CostaRica { get { return "Costa Rica"; } }
        public string Country_Croatia { get { return "Croacia"; } }
        public string Country_Cyprus { get { return "Chipre"; } }
        public string Country_CzechRepublic { get { return "República Checa"; } }
        public string Country_Denmark { get { return "Dinamarca"; } }
        public string Country_Ecuador { get { return "Ecuador"; } }
        public string Country_Egypt { get { return "Egipto"; } }
        public string Country_England { get { return "Inglaterra"; } }
        public string Country_Estonia { get { return "Estonia"; } }
        public string Country_Finland { get { return "Finlandia"; } }
        public string Country_France { get { return "Francia"; } }
        public string Country_Germany { get { return "Alemania"; } }
        public string Country_Greece { get { return "Grecia"; } }
        public string Country_HongKong { get { return "Hong Kong"; } }
        public string Country_Hungary { get { return "Hungría"; } }
        public string Country_Iceland { get { return "Islandia"; } }
        public string Country_India { get { return "India"; } }
        public string Country_Indonesia { get { return "Indonesia"; } }
        public string Country_Ireland { get { return "Irlanda"; } }
        public string Country_Israel { get { return "Israel"; } }
        public string Country_Italy { get { return "Italia"; } }
        public string Country_Japan { get { return "Japón"; } }
        public string Country_Kazakhstan { get { return "Kazajistán"; } }
        public string Country_Kuwait { get { return "Kuwait"; } }
        public string Country_Latvia { get { return "Letonia"; } }
        public string Country_Lebanon { get { return "Líbano"; } }
        public string Country_Lithuania { get { return "Lituania"; } }
        public string Country_Luxembourg { get { return "Luxemburgo"; } }
        public string Country_Malaysia { get { return "Malasia"; } }
        public string Country_Malta { get { return "Malta"; } }
        public string Country_Mexico { get { return "México"; } }
        public string Country_Netherlands { get { return "Holanda"; } }
        public string Country_NewZealand { get { return "Nueva Zelanda"; } }
        public string Country_Norway { get { return "Noruega"; } }
        public string Country_Pakistan { get { return "Pakistán"; } }
        public string Country_Paraguay { get { return "Paraguay"; } }
        public string Country_Peru { get { return "Perú"; } }
        public string Country_Philippines { get { return "Filipinas"; } }
        /// <summary>
        /// Pirate, table-tennis and Miletix entries sit among the real countries as selectable
        /// nationalities. They must stay under the same Country_ prefix.
        /// </summary>
        public string Country_Pirate { get { return "Pirata"; } }
        public string Country_Poland { get { return "Polonia"; } }
        public string Country_Portugal { get { return "Portugal"; } }
        public string Country_Qatar { get { return "Qatar"; } }
        /// <summary>
        /// Country values use Spanish spellings with accents where needed, such as Rumanía and
        /// Arabia Saudí. Accented letters are ordinary characters in a C# literal and need no
        /// escape sequence.
        /// </summary>
        public string Country_Romania { get { return "Rumanía"; } }
        public string Country_Russia { get { return "Rusia"; } }
        public string Country_SaudiArabia { get { return "Arabia Saudí"; } }
        public string Country_Scotland { get { return "Escocia"; } }
        public string Country_Singapore { get { return "Singapur"; } }
        public string Country_Slovakia { get { return "Eslovaquia"; } }
        public string Country_Slovenia { get { return "Eslovenia"; } }
        public string Country_SouthAfrica { get { return "Sudáfrica"; } }
        public string Country_SouthKorea { get { return "Corea del Sur"; } }
        public string Country_Spain { get { return "España"; } }
        public string Country_Sweden { get { return "Suecia"; } }
        public string Country_Switzerland { get { return "Suiza"; } }
        public string Country_TableTennis { get { return "Tenis de mesa"; } }
        public string Country_Taiwan { get { return "Taiwán"; } }
        public string Country_Thailand { get { return "Tailandia"; } }
        public string Country_Turkey { get { return "Turquía"; } }
        public string Country_Ukraine { get { return "Ucrania"; } }
        public string Country_UnitedArabEmirates { get { return "Emiratos Árabes Unidos"; } }
        public string Country_UnitedKingdom { get { return "Reino Unido"; } }
        public string Country_UnitedNationsOfMiletix { get { return "Naciones Unidas de Miletix"; } }
        public string Country_UnitedStates { get { return "Estados Unidos"; } }
        public string Country_Uruguay { get { return "Uruguay"; } }
        public string Country_Vietnam { get { return "Vietnam"; } }
        public string Country_Wales { get { return "Gales"; } }
        /// <summary>
        /// Default_Name returns a single literal word ending in the digit 1, with no placeholder,
        /// so formatting it with arguments leaves it unchanged.
        /// </summary>
        public string Default_Name { get { return "Jugador1"; } }
        public string DisconnectConfirm_Body { get { return "¿Seguro que quieres desconectarte y volver a la pantalla de inicio?"; } }
        public string DisconnectConfirm_Title { get { return "¿Desconectar?"; } }
        /// <summary>
        /// The value for the P1 key has no placeholder, while the P2 key on the next line has one
        /// {0}. Formatting the P2 text with an empty argument list throws FormatException.
        /// </summary>
        public string DisqualificationSplash_P1Disqualification { get { return "¡Estás fuera!"; } }
        public string DisqualificationSplash_P2Disqualification { get { return "¡{0} descalificado!"; } }
        /// <summary>
        /// Needs four arguments, {0} to {3}. With string.Format and only three arguments the call
        /// throws FormatException, because index 3 has nothing to fill it. The value is a greeting
        /// line, a CR LF pair, a line holding a single space, another CR LF pair, and then a
        /// leading space before the sentence, so all of those spaces are part of the text. It ends
        /// with the single ellipsis character rather than three dots.
        /// </summary>
        public string Email_Body { get { return "Buenas a todos:\r\n \r\n Tengo la versión {0} de Table Tennis Touch en mi {1} ({2}) con {3} y esto es lo que opino de ella…"; } }
        /// <summary>
        /// EventDescription_ exists in this class only for indices 00, 02, 04, 07, 09, 11, 13, 16,
        /// 18, 20, 22 and 25, while EventName_ covers every index from 00 to 26. Each description
        /// index has a matching EventName_ key.
        /// </summary>
        public string EventDescription_00 { get { return "Wiff Waff lanza bolas y tú tienes que acertar en tantas zonas como puedas. ¡Fácil!"; } }
        /// <summary>
        /// The 90 in this description and in EventDescription_04 and _07 is literal text, not a
        /// placeholder. Nothing formats it, so the number only changes if the literal is edited.
        /// </summary>
        public string EventDescription_02 { get { return "Derriba tantos bolos como puedas en 90 segundos."; } }
        public string EventDescription_04 { get { return "¡Hora de los intercambios! Devuelve tantas bolas como puedas en 90 segundos."; } }
        public string EventDescription_07 { get { return "Mete tantas bolas en la casa como puedas durante 90 segundos."; } }
        public string EventDescription_09 { get { return "Haz intercambios contra un adversario complicado. ¿Habrá suficiente tiempo?"; } }
        public string EventDescription_11 { get { return "¡Haz intercambios en mesas diminutas! ¿Podrás conseguir la medalla de oro?"; } }
        public string EventDescription_13 { get { return "Domina el control de la bola golpeando objetivos en una mesa plegada."; } }
        public string EventDescription_16 { get { return "Wiff Waff ha subido al máximo nivel en un desafío de bolos más difícil."; } }
        public string EventDescription_18 { get { return "Estos objetivos son más pequeños y las bolas irán más rápido."; } }
        public string EventDescription_20 { get { return "¡Haz intercambios en mesas diminutas contra un adversario que hace efectos complicados!"; } }
        public string EventDescription_22 { get { return "La mitad de la mesa se complica: ¡las anillas no tardarán en desaparecer!"; } }
        public string EventDescription_25 { get { return "Mete la bola en las casas rápidamente para recuperar el tiempo que necesitas."; } }
        /// <summary>
        /// Most EventDetails_ labels end in a colon. The lower-case ones, for mini-game, throwdown,
        /// tournament and training, have no colon, and the training one is shortened to
        /// "entrenam.".
        /// </summary>
        public string EventDetails_ArenaTitle { get { return "Arena:"; } }
        public string EventDetails_Challenge { get { return "Desafío:"; } }
        public string EventDetails_Challenger { get { return "Desafiador:"; } }
        public string EventDetails_EventType { get { return "Tipo de prueba:"; } }
        public string EventDetails_GameStyle { get { return "Estilo de juego:"; } }
        public string EventDetails_MiniGame { get { return "minijuego"; } }
        public string EventDetails_SessionCoach { get { return "Entrenador:"; } }
        public string EventDetails_SessionDetails { get { return "Detalles Sesión:"; } }
        public string EventDetails_SpecialGuest { get { return "Invitado Especial:"; } }
        public string EventDetails_Throwdown { get { return "cara a cara"; } }
        public string EventDetails_TopPrize { get { return "Gran Premio:"; } }
        public string EventDetails_Tournament { get { return "torneo"; } }
        public string EventDetails_Training { get { return "entrenam."; } }
        /// <summary>
        /// EventName_ uses two-digit indices from 00 to 26 with no gaps. The six names Zonas de
        /// Puntería, Bolos, Devolver Bolas, Casita, Cuadrados and Media Mesa come back later with a
        /// II suffix, at 18, 16, 09, 25, 20 and 22.
        /// </summary>
        public string EventName_00 { get { return "Zonas de Puntería"; } }
        public string EventName_01 { get { return "Abierto de Rubber Vision"; } }
        public string EventName_02 { get { return "Bolos"; } }
        public string EventName_03 { get { return "Desafío de Chaudhary"; } }
        public string EventName_04 { get { return "Devolver Bolas"; } }
        public string EventName_05 { get { return "Ventaja de Vázquez"; } }
        public string EventName_06 { get { return "Liga Completely Batty"; } }
        public string EventName_07 { get { return "Casita"; } }
        public string EventName_08 { get { return "Campeonato de Clubes"; } }
        public string EventName_09 { get { return "Devolver Bolas II"; } }
        public string EventName_10 { get { return "Prueba Satélite Spin Doctors"; } }
        public string EventName_11 { get { return "Cuadrados"; } }
        public string EventName_12 { get { return "Escondite de Halvorsen"; } }
        public string EventName_13 { get { return "Media Mesa"; } }
        public string EventName_14 { get { return "Bronca de Bengtsson"; } }
        public string EventName_15 { get { return "Liga Short Back And Sides"; } }
        public string EventName_16 { get { return "Bolos II"; } }
        public string EventName_17 { get { return "Competición Nacional"; } }
        public string EventName_18 { get { return "Zonas de Puntería II"; } }
        public string EventName_19 { get { return "Slick Dangerous por Invitación"; } }
        public string EventName_20 { get { return "Cuadrados II"; } }
        public string EventName_21 { get { return "Ferreira Rocher"; } }
        public string EventName_22 { get { return "Media Mesa II"; } }
        public string EventName_23 { get { return "Schulz Fuera"; } }
        public string EventName_24 { get { return "Liga High Hits Hyper"; } }
        public string EventName_25 { get { return "Casita II"; } }
        public string EventName_26 { get { return "Campeonato Mundial"; } }
        public string EventName_AccuracyZones1Title { get { return "Zonas de Puntería I"; } }
        public string EventName_HalfTable1Title { get { return "Media Mesa I"; } }
        public string EventName_LittleHouses1Title { get { return "Casita I"; } }
        public string EventName_MostReturns1Title { get { return "Devolver Bolas I"; } }
        public string EventName_Skittles1Title { get { return "Bolos I"; } }
        public string EventName_Squares1Title { get { return "Cuadrados I"; } }
        /// <summary>
        /// Two placeholders on two lines: {0} ends the first line, a CR LF pair follows, and {1}
        /// ends the second line. Example: string.Format(text, 11, "cinco") gives "primero en llegar
        /// a 11", a line break, then "partido de cinco".
        /// </summary>
        public string EventSheet_InAFirstToMatch { get { return "primero en llegar a {0}\r\npartido de {1}"; } }
        public string EventSheet_Next { get { return "siguiente"; } }
        /// <summary>
        /// {0} and {1} appear in reading order here. Composite formatting picks each argument by
        /// its index, not by its position in the text, so a translation can reorder the
        /// placeholders while callers keep passing arguments in the same order.
        /// </summary>
        public string EventSheet_P1VsP2GoodLuck { get { return "{0} contra {1}. ¡Buena suerte!"; } }
        public string EventSheet_Title { get { return "prueba"; } }
        /// <summary>
        /// The guest and host footers each take one {0}. The host footer also ends with a three-dot
        /// ellipsis after the request to choose.
        /// </summary>
        public string EventTypeSelect_FooterGuest { get { return "Esperando a que {0} seleccione el tipo de juego"; } }
        public string EventTypeSelect_FooterHost { get { return "¡{0}, eres el anfitrión! Ahora elige el tipo de juego..."; } }
        /// <summary>
        /// The key ends in _EM and the value is wrapped in ¡ and !. get_ready_EM, times_up_EM and
        /// PH_wins_EM follow the same pattern, and only PH_wins_EM holds a placeholder.
        /// </summary>
        public string fault_EM { get { return "¡falta!"; } }
        public string final { get { return "final"; } }
        /// <summary>
        /// The First_to_ values spell out the target score and the best-of count in the literal, so
        /// they take no arguments. MatchIntroduction_FirstTo builds the same kind of phrase from
        /// two placeholders instead.
        /// </summary>
        public string First_to_11_Best_of_3 { get { return "primero en llegar a 11, mejor de 3"; } }
        public string First_to_11_Best_of_5 { get { return "primero en llegar a 11, mejor de 5"; } }
        public string First_to_11_Single_Set { get { return "primero en llegar a 11, un solo set"; } }
        public string First_to_5_Best_of_3 { get { return "primero en llegar a 5, mejor de 3"; } }
        public string First_to_5_Single_Set { get { return "primero en llegar a 5, un solo set"; } }
        public string ForfeitConfirm_Body { get { return "Si sales ahora, no obtendrás la bonificación de Prestigio por buen perdedor."; } }
        public string ForfeitConfirm_Title { get { return "¿Abandonar?"; } }
        public string ForfeitSplash_Text { get { return "¡{0} abandona!"; } }
        public string Game_Service_Play { get { return "Play Juegos"; } }
        /// <summary>
        /// The parentheses are part of each GameResults_BestOf value. Text placed next to these
        /// values gets them without adding its own.
        /// </summary>
        public string GameResults_BestOfFive { get { return "(mejor de cinco)"; } }
        public string GameResults_BestOfOne { get { return "(mejor de uno)"; } }
        public string GameResults_BestOfThree { get { return "(mejor de tres)"; } }
        /// <summary>
        /// The single {0} sits inside the exclamation marks. Formatting with one name gives "¡juego
        /// para " followed by the name and "!".
        /// </summary>
        public string GameResults_Title { get { return "¡juego para {0}!"; } }
        public string GameService_AreYouSignedInToGameCenter { get { return "¿Has iniciado sesión en Game Center?"; } }
        public string GameService_SignIn { get { return "Iniciar sesión"; } }
        public string GameService_UpgradeRequired { get { return "Mejora necesaria"; } }
        /// <summary>
        /// Two sentences split by a CR LF pair, the second a yes/no question. There are no
        /// placeholders, so the text returns unchanged after formatting.
        /// </summary>
        public string GameService_YouNeedToUpgradeYourGooglePlay { get { return "Tienes que actualizar la aplicación Google Play Services.\r\n¿Quieres actualizarla ahora?"; } }
        public string GameService_YoureNotSignedIn { get { return "No has iniciado sesión en Game Center. ¡Hazlo y luego vuelve!"; } }
        public string GameServiceMenuView_Achievements { get { return "logros"; } }
        public string GameServiceMenuView_Goodbye { get { return "¡Adiós!"; } }
        public string GameServiceMenuView_Leaderboards { get { return "clasificaciones"; } }
        /// <summary>
        /// The single {0} sits between the opening greeting and the closing exclamation mark.
        /// </summary>
        public string GameServiceMenuView_WelcomePlayer { get { return "¡Bienvenido, {0}!"; } }
        public string get_ready_EM { get { return "¡prepárate!"; } }
        public string GlassTable_ExtraTime { get { return "tiempo extra"; } }
        public string Group_Based_Knockout { get { return "Eliminación por grupos"; } }
        public string group_stage { get { return "fase de grupos"; } }
        /// <summary>
        /// The three GroupStageExit values differ only in the digit before "de 4". They use the
        /// masculine ordinal marker º, where the round and place labels use the feminine ª.
        /// </summary>
        public string GroupBasedKnockoutEvent_ChampionshipPoint { get { return "punto de campeonato"; } }
        public string GroupBasedKnockoutEvent_GroupStageExit2Of4 { get { return "Final de la fase de grupos (2.º de 4)"; } }
        public string GroupBasedKnockoutEvent_GroupStageExit3Of4 { get { return "Final de la fase de grupos (3.º de 4)"; } }
        public string GroupBasedKnockoutEvent_GroupStageExit4Of4 { get { return "Final de la fase de grupos (4.º de 4)"; } }
        public string High_Score { get { return "Máxima puntuación"; } }
        /// <summary>
        /// Every HowToPlay_ description value starts with an escaped \" so the returned text begins
        /// with a double-quote character. Some values end with the closing quote, and others put a
        /// period after it, as this one does.
        /// </summary>
        public string HowToPlay_AccuracyZones1Description2 { get { return "\"Varía los golpes para dar en todas las zonas\"."; } }
        public string HowToPlay_AccuracyZones2Description2 { get { return "\"¡La regularidad es la clave del éxito!\""; } }
        public string HowToPlay_HalfTable1Description2 { get { return "\"Céntrate en los multiplicadores para lograr un récord\"."; } }
        public string HowToPlay_HalfTable2Description2 { get { return "\"¡Sí, es difícil! Ve a por los multiplicadores, no a por los objetivos más valiosos\"."; } }
        /// <summary>
        /// HowToPlay_HowToPlay is the only HowToPlay_ key whose value has no quote marks.
        /// </summary>
        public string HowToPlay_HowToPlay { get { return "cómo se juega"; } }
        public string HowToPlay_LittleHouses1Description2 { get { return "\"Tienes que meter la bola con efecto. ¡Acuérdate del saque avanzado!\""; } }
        public string HowToPlay_LittleHouses2Description2 { get { return "\"El tiempo es esencial, ¡tienes que ir rápido!\""; } }
        public string HowToPlay_MostReturns1Description2 { get { return "\"La resistencia y la concentración son la clave aquí\"."; } }
        public string HowToPlay_MostReturns2Description2 { get { return "\"Haz que la bola lo sobrepase para ganar bonificaciones de tiempo. ¡Pero no demasiadas!\""; } }
        public string HowToPlay_Skittles1Description2 { get { return "\"Dibuja líneas rectas desde la bola hasta el bolo\"."; } }
        public string HowToPlay_Skittles2Description2 { get { return "\"Los golpes largos y rápidos dan más potencia a la bola\"."; } }
        public string HowToPlay_Squares1Description2 { get { return "\"Relájate, respira y concéntrate\"."; } }
        public string HowToPlay_Squares2Description2 { get { return "\"Esta parece imposible, pero no lo es. ¡Aumenta el multiplicador!\""; } }
        /// <summary>
        /// InGameNotifications_ numbers variants within each category, such as Good01 to Good14 and
        /// Fantastic01 to Fantastic07. Most values are lower case inside ¡ and !, but BadServe02,
        /// BadServe04 and LostLongRally03 are plain phrases ending in three dots.
        /// </summary>
        public string InGameNotifications_Ace01 { get { return "¡ace!"; } }
        /// <summary>
        /// BadServe01 and Good05 are the only notification values with a placeholder, so only those
        /// two need an argument when formatted.
        /// </summary>
        public string InGameNotifications_BadServe01 { get { return "¡{0}, céntrate!"; } }
        public string InGameNotifications_BadServe02 { get { return "un saque inusual..."; } }
        public string InGameNotifications_BadServe03 { get { return "¡no pierdas la concentración!"; } }
        public string InGameNotifications_BadServe04 { get { return "ese no es tu saque normal..."; } }
        public string InGameNotifications_CpuAttackedBasicServe01 { get { return "¡vas a necesitar un saque mejor!"; } }
        public string InGameNotifications_CpuAttackedBasicServe02 { get { return "¡acuérdate del saque avanzado!"; } }
        public string InGameNotifications_Fantastic01 { get { return "¡excelente!"; } }
        public string InGameNotifications_Fantastic02 { get { return "¡excepcional!"; } }
        public string InGameNotifications_Fantastic03 { get { return "¡de primera!"; } }
        public string InGameNotifications_Fantastic04 { get { return "¡impecable!"; } }
        public string InGameNotifications_Fantastic05 { get { return "¡perfecto!"; } }
        public string InGameNotifications_Fantastic06 { get { return "¡magnífico!"; } }
        public string InGameNotifications_Fantastic07 { get { return "¡asombroso!"; } }
        public string InGameNotifications_Good01 { get { return "¡genial!"; } }
        public string InGameNotifications_Good02 { get { return "¡estelar!"; } }
        public string InGameNotifications_Good03 { get { return "¡así se hace!"; } }
        public string InGameNotifications_Good04 { get { return "¡toma ya!"; } }
        public string InGameNotifications_Good05 { get { return "¡típico de {0}!"; } }
        public string InGameNotifications_Good06 { get { return "¡cómete esa!"; } }
        public string InGameNotifications_Good07 { get { return "¡impresionante!"; } }
        public string InGameNotifications_Good08 { get { return "¡sigue así!"; } }
        public string InGameNotifications_Good09 { get { return "¡en toda la cara!"; } }
        public string InGameNotifications_Good10 { get { return "¡un golpe maestro!"; } }
        public string InGameNotifications_Good11 { get { return "¡buen trabajo!"; } }
        public string InGameNotifications_Good12 { get { return "¡devastador!"; } }
        public string InGameNotifications_Good13 { get { return "¡una jugada asombrosa!"; } }
        public string InGameNotifications_Good14 { get { return "¡espléndido!"; } }
        public string InGameNotifications_Great01 { get { return "¡buena jugada!"; } }
        public string InGameNotifications_Great02 { get { return "¡así de fácil!"; } }
        public string InGameNotifications_Great03 { get { return "¡como los dioses!"; } }
        public string InGameNotifications_Long01 { get { return "¡se ha ido!"; } }
        public string InGameNotifications_LostLongRally01 { get { return "¡después de tanto rato!"; } }
        public string InGameNotifications_LostLongRally02 { get { return "¡buen esfuerzo!"; } }
        public string InGameNotifications_LostLongRally03 { get { return "la fuerza es intensa en ti..."; } }
        public string InGameNotifications_LostLongRally04 { get { return "¡un duro golpe!"; } }
        public string InGameNotifications_LostLongRally05 { get { return "¡qué mala suerte!"; } }
        public string InGameNotifications_LostOnEdge01 { get { return "¡ha dado en el borde!"; } }
        public string InGameNotifications_LostOnEdge02 { get { return "¡ha entrado por poco!"; } }
        public string InGameNotifications_LostOnEdge03 { get { return "¡justo en el borde!"; } }
        public string InGameNotifications_LostOnNet01 { get { return "¡cuidado con la red!"; } }
        public string InGameNotifications_LostOnNet02 { get { return "¡bola en la red!"; } }
        public string InGameNotifications_LostOnNet03 { get { return "¡red!"; } }
        public string InGameNotifications_LostPoint01 { get { return "¡mala suerte!"; } }
        public string InGameNotifications_MissedServe01 { get { return "¡oh-oh!"; } }
        public string InGameNotifications_MissedServe02 { get { return "¡oh, no!"; } }
        public string InGameNotifications_Placement01 { get { return "¡buena colocación!"; } }
        public string InGameNotifications_SideSpin01 { get { return "¡buen efecto lateral!"; } }
        public string InGameNotifications_SideSpin02 { get { return "¡buen juego de muñeca!"; } }
        public string InGameNotifications_SmashGood01 { get { return "¡un remate increíble!"; } }
        public string InGameNotifications_SmashGood02 { get { return "¡aplastante!"; } }
        public string InGameNotifications_SmashGreat01 { get { return "¡alucinante!"; } }
        public string InGameNotifications_SmashGreat02 { get { return "¡fuerza bruta!"; } }
        public string InGameNotifications_SmashGreat03 { get { return "¡sin igual!"; } }
        public string InGameNotifications_Stamina01 { get { return "¡un intercambio brillante!"; } }
        public string InGameNotifications_Stamina02 { get { return "¡una resistencia increíble!"; } }
        public string InGameNotifications_Stamina03 { get { return "¡un intercambio maratoniano!"; } }
        public string InGameNotifications_Volley01 { get { return "¡deja que la bola bote!"; } }
        public string InGameNotifications_Volley02 { get { return "¡la bola tiene que botar!"; } }
        /// <summary>
        /// King_Pong returns the same text as PlayerCards_AllGoldLevelBody. The two keys are
        /// separate properties, so editing one leaves the other unchanged.
        /// </summary>
        public string King_Pong { get { return "Rey Pong"; } }
        public string Knockout { get { return "Eliminatoria"; } }
        /// <summary>
        /// The knockout exit labels use the feminine ordinals 1.ª and 2.ª, the same forms as
        /// round_1 and round_2 further down.
        /// </summary>
        public string KnockoutEvent_FirstRoundExit { get { return "fuera en la 1.ª ronda"; } }
        public string KnockoutEvent_SecondRoundExit { get { return "fuera en la 2.ª ronda"; } }
        public string KnockoutEvent_TournamentPoint { get { return "punto de torneo"; } }
        /// <summary>
        /// KnockoutHorizontal_Quarters and KnockoutVertical_Quarters return identical text with one
        /// {0}, while the Start variants of the two keys differ.
        /// </summary>
        public string KnockoutHorizontal_Quarters { get { return "Los cuartos de final de {0}."; } }
        public string KnockoutHorizontal_Round2 { get { return "Segunda ronda de {0}."; } }
        public string KnockoutHorizontal_Start { get { return "¡Bienvenido a {0}! ¡Buena suerte!"; } }
        public string KnockoutVertical_Quarters { get { return "Los cuartos de final de {0}."; } }
        public string KnockoutVertical_Start { get { return "{0} empieza con una fase de grupos. ¡Buena suerte!"; } }
        public string League { get { return "Liga"; } }
        /// <summary>
        /// The LeagueTable_ column keys map to single lower-case letters: GamesPlayed to j,
        /// GoalsScored to f, GoalsConceded to c, Wins to v and Losses to d. None has a placeholder.
        /// </summary>
        public string LeagueTable_GamesPlayed { get { return "j"; } }
        public string LeagueTable_GoalsConceded { get { return "c"; } }
        public string LeagueTable_GoalsScored { get { return "f"; } }
        /// <summary>
        /// The value ends with a space after the period, and that space is part of the returned
        /// string. If another string is appended directly, this space is what separates the two.
        /// {0} sits between "en" and "posición", so an ordinal such as 2.ª fits the slot.
        /// </summary>
        public string LeagueTable_GroupStageSummaryTicker { get { return "Has terminado la fase de grupos en {0} posición. "; } }
        /// <summary>
        /// The 3 is fixed in the literal, so only {0} and {1} vary. Example: string.Format(text, 2,
        /// "X") gives "Partido 2 de 3 en la fase de grupos de X.".
        /// </summary>
        public string LeagueTable_GroupStageTicker { get { return "Partido {0} de 3 en la fase de grupos de {1}."; } }
        public string LeagueTable_KnockoutsTicker { get { return "¡En la eliminatoria!"; } }
        public string LeagueTable_LeagueStandings { get { return "clasificación"; } }
        public string LeagueTable_Losses { get { return "d"; } }
        public string LeagueTable_MatchesCompleted { get { return "partidos completados"; } }
        /// <summary>
        /// Three placeholders, {0}, {1} and {2}, so string.Format needs at least three arguments or
        /// throws FormatException. {2} sits inside the parentheses after "de".
        /// </summary>
        public string LeagueTable_MatchesFinished { get { return "{0} ha terminado {1} (de {2})"; } }
        public string LeagueTable_Pts { get { return "pts"; } }
        /// <summary>
        /// Like LeagueTable_GroupStageSummaryTicker, this value ends with a trailing space that is
        /// part of the string.
        /// </summary>
        public string LeagueTable_StandingsSummaryCongratulationsTicker { get { return "¡Enhorabuena! "; } }
        public string LeagueTable_StandingsSummaryTicker { get { return "Has terminado en {0} posición en {1}."; } }
        /// <summary>
        /// The match total 5 is literal text, unlike the group-stage ticker, which fixes 3. {0} and
        /// {1} are the only parts that vary.
        /// </summary>
        public string LeagueTable_StandingsTicker { get { return "Partido {0} de 5 en {1}."; } }
        public string LeagueTable_StandingsTickerLastMatch { get { return "El último partido de {0}. ¡Buena suerte!"; } }
        /// <summary>
        /// The two CR LF pairs put {0}, the word "contra" and {1} on three separate lines.
        /// </summary>
        public string LeagueTable_VS { get { return "{0}\r\ncontra\r\n{1}"; } }
        public string LeagueTable_Wins { get { return "v"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_But { get { return "pero"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_YouLost { get { return "¡has perdido!"; } }
        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague { get { return "¡has ganado la liga!"; } }
        /// <summary>
        /// The vertical bar between the two words is part of the returned value. No other value in
        /// this class contains one.
        /// </summary>
        public string Lessons_AdvancedServe { get { return "saque|avanzado"; } }
        public string Lessons_Serve { get { return "saque"; } }
        public string Lessons_Spin { get { return "efecto"; } }
        public string Lessons_Title { get { return "lecciones"; } }
        public string Level_Unlocked { get { return "Nivel desbloqueado"; } }
        /// <summary>
        /// The value starts with three dots. The blank separator line holds two spaces between its
        /// two CR LF pairs, and the upper-case phrase is written that way in the literal.
        /// </summary>
        public string LittleHouseLegacyDialog_Body { get { return "... ¡Incluso para un ordenador!\r\n  \r\nTendrás que usar tu saque avanzado para lograr este punto. Acuérdate del entrenamiento (y TOCA DOS VECES para sacar como un profesional)."; } }
        public string LittleHouseLegacyDialog_Title { get { return "Eso es imposible..."; } }
        public string Lobby_AcceptRequestBody { get { return "¿Quieres jugar con {0}?"; } }
        public string Lobby_AcceptRequestTitle { get { return "¿Aceptar invitación?"; } }
        public string Lobby_ConnectingP2Body { get { return "Te estamos conectando..."; } }
        public string Lobby_ConnectingP2Title { get { return "Conectando..."; } }
        public string Lobby_ConnectionFailBody { get { return "No hemos podido conectarte. ¡Comprueba la conexión y vuelve a intentarlo!"; } }
        public string Lobby_ConnectionFailTitle { get { return "¡Error de conexión!"; } }
        public string Lobby_Discovering { get { return "Buscando un adversario en la red local..."; } }
        public string Lobby_FailedHandshakingBody { get { return "Tu adversario no parece dispuesto a escuchar. Lo siento."; } }
        public string Lobby_FailedHandshakingTitle { get { return "¡La negociación ha fallado!"; } }
        /// <summary>
        /// {{GameService}} uses composite-format escaping. Passed through string.Format, each
        /// doubled brace becomes a single one, so the result contains {GameService}. Read raw,
        /// without formatting, the value still holds the doubled braces. There is no numbered
        /// placeholder, so formatting needs no arguments; the title on the next line works the same
        /// way.
        /// </summary>
        public string Lobby_GameCenterFailBody { get { return "Algo ha salido mal con {{GameService}}. Prueba más tarde."; } }
        public string Lobby_GameCenterFailTitle { get { return "¡Error en {{GameService}}!"; } }
        public string Lobby_Inbox { get { return "Buzón"; } }
        public string Lobby_InviteExpiredBody { get { return "La invitación ya no está disponible. Lo siento."; } }
        public string Lobby_InviteExpiredTitle { get { return "Invitación caducada"; } }
        public string Lobby_NetworkErrorBody { get { return "Comprueba la conexión a internet e inténtalo de nuevo."; } }
        public string Lobby_NetworkErrorTitle { get { return "¡Error de red!"; } }
        public string Lobby_NoInternetBody { get { return "Comprueba que tienes conexión a internet y que el modo Avión no está activado."; } }
        public string Lobby_NoWifiBody { get { return "Comprueba que tienes conexión a la red Wi-Fi local y que el modo Avión no está activado."; } }
        /// <summary>
        /// Holds one {0} and a CR LF pair, with the line break falling in the middle of the
        /// sentence.
        /// </summary>
        public string Lobby_P1NeedsToUpgradeBody { get { return "¡Necesitas la última versión de\r\nTable Tennis Touch como {0}!"; } }
        public string Lobby_P1NeedsToUpgradeButton { get { return "actualizar gratis"; } }
        public string Lobby_P1NeedsToUpgradeTitle { get { return "¡Falta la actualización!"; } }
        /// <summary>
        /// {0} opens the value, and a CR LF pair splits the sentence after "tu".
        /// </summary>
        public string Lobby_P2NeedsToUpgradeBody { get { return "{0} tiene que actualizarse a tu\r\nversión de Table Tennis Touch."; } }
        public string Lobby_P2NeedsToUpgradeTitle { get { return "¡Demasiado antigua!"; } }
        public string Lobby_PlayAFriend { get { return "Juega con amigos"; } }
        public string Lobby_Presenting { get { return "¡Ya estáis conectados! ¡A jugar!"; } }
        public string Lobby_QuickGame { get { return "Partido rápido"; } }
        public string Lobby_RequestDeclinedBody { get { return "Qué raro..."; } }
        public string Lobby_RequestDeclinedTitle { get { return "Invit. denegada"; } }
        public string Lobby_RequestSentBody { get { return "Esperando a que {0} acepte..."; } }
        public string Lobby_RequestSentTitle { get { return "¡Invitación enviada!"; } }
        public string Lobby_SearchingTicker { get { return "La sala de espera está bastante tranquila ahora, pero seguiremos emitiendo..."; } }
        public string Lobby_SearchTheLobby { get { return "Busca en la sala"; } }
        public string Lobby_SelectOption { get { return "Selec. opción:"; } }
        public string Lobby_SendInvite { get { return "Enviar invit."; } }
        public string Lobby_StatusAcceptingInvitation { get { return "Aceptando..."; } }
        public string Lobby_StatusRoomConnected { get { return "Conectando..."; } }
        public string Lobby_StatusSendingInvitation { get { return "Esperando..."; } }
        /// <summary>
        /// Only {0} varies; the title for the same case, on Lobby_TimedOutTitle, has no
        /// placeholder.
        /// </summary>
        public string Lobby_TimedOutBody { get { return "{0} no responde."; } }
        public string Lobby_TimedOutHandshakingBody { get { return "Tu adversario no ha respondido a tiempo. Lo siento."; } }
        public string Lobby_TimedOutHandshakingTitle { get { return "¡Conexión caducada!"; } }
        public string Lobby_TimedOutTitle { get { return "Sin respuesta"; } }
        public string Lobby_TypeTicker { get { return "No pierdas tiempo en la sala de espera; ¡invita a jugar a un amigo!"; } }
        /// <summary>
        /// LostConnection_Body_LocalOnly on the next line repeats this value's first sentence. In
        /// place of the second sentence it has two CR LF pairs in a row, leaving an empty line
        /// before the closing request.
        /// </summary>
        public string LostConnection_Body { get { return "El enlace entre tu adversario y tú es demasiado débil para jugar con rapidez.\r\nTu adversario debe de tener una mala conexión a internet o estar muy lejos. Inténtalo de nuevo."; } }
        public string LostConnection_Body_LocalOnly { get { return "El enlace entre tu adversario y tú es demasiado débil para jugar con rapidez.\r\n\r\nInténtalo de nuevo."; } }
        public string LostConnection_Title { get { return "Conexión débil"; } }
        /// <summary>
        /// Uses the same doubled-brace escape as Lobby_GameCenterFailBody, here at the start of the
        /// text, and has no numbered placeholder.
        /// </summary>
        public string LostConnectionGameCenter_Body { get { return "{{GameService}} ha finalizado tu conexión. ¡Qué fastidio!"; } }
        /// <summary>
        /// The MainMenu_ values are all lower case. MainMenu_Arcade has the same value as arcade,
        /// and MainMenu_Audio the same as AudioSheet_Title.
        /// </summary>
        public string MainMenu_Arcade { get { return "arcade"; } }
        public string MainMenu_Audio { get { return "sonido"; } }
        public string MainMenu_Career { get { return "carrera"; } }
        public string MainMenu_Controls { get { return "controles"; } }
        public string MainMenu_Language { get { return "idioma"; } }
        public string MainMenu_Multiplayer { get { return "multijugador"; } }
        public string MainMenu_Options { get { return "opciones"; } }
        public string MainMenu_QuickGame { get { return "partido rápido"; } }
        public string MainMenu_Tutorial { get { return "tutorial"; } }
        public string MainMenuView_AreYouSureYouWantToLeaveTTT { get { return "¿Seguro que quieres salir deTable Tennis Touch?"; } }
        /// <summary>
        /// The one {0} follows the greeting word inside the first pair of exclamation marks.
        /// </summary>
        public string MainMenuView_LetsHitSomeBalls { get { return "¡Hola, {0}! ¡Vamos a darle a la bola!"; } }
        public string match_point { get { return "punto de partido"; } }
        public string match_results { get { return "resultados del partido"; } }
        /// <summary>
        /// Takes two arguments, where the First_to_ values take none. Example: string.Format(text,
        /// 11, "un solo set") gives "primero en llegar a 11, un solo set", exactly the value of
        /// First_to_11_Single_Set.
        /// </summary>
        public string MatchIntroduction_FirstTo { get { return "primero en llegar a {0}, {1}"; } }
        public string MatchMakingCard_Select { get { return "Toca e invita:"; } }
        public string MatchResults_GameResults { get { return "resultados de la partida"; } }
        public string MatchResults_MatchStatistics { get { return "Estadísticas del partido"; } }
        /// <summary>
        /// Each of these two values holds three labels separated by CR LF pairs, all ending in a
        /// colon, so one string yields three lines.
        /// </summary>
        public string MatchResults_PointsAgainst { get { return "Pts. en Contra:\r\nErrores No Forz.:\r\nFaltas Saque:"; } }
        public string MatchResults_PointsForWinning { get { return "Pts. a Favor:\r\nGolpes Ganad.:\r\nAces:"; } }
        public string MatchStatus_Go { get { return "ya"; } }
        /// <summary>
        /// MatchStatus_ pairs a Title with a Subtitle for the let, sudden-death and tie-break
        /// states. The let title is the word for net.
        /// </summary>
        public string MatchStatus_LetSubtitle { get { return "repetición del saque"; } }
        public string MatchStatus_LetTitle { get { return "red"; } }
        public string MatchStatus_SuddenDeathSubtitle { get { return "¡el siguiente punto gana!"; } }
        public string MatchStatus_SuddenDeathTitle { get { return "¡muerte súbita!"; } }
        public string MatchStatus_TieBreakSubtitle { get { return "¡se necesitan 2 puntos consecutivos para ganar!"; } }
        public string MatchStatus_TieBreakTitle { get { return "tie-break"; } }
        public string MatchStatus_YouReceiveTitle { get { return "recibes"; } }
        public string MatchStatus_YourServeTitle { get { return "sacas"; } }
        public string Max_Multiplier { get { return "Multiplicador máx."; } }
        public string MiniGameSelect_GlassTableTitle { get { return "Mesa de Cristal"; } }
        public string MiniGameSelect_SessionDetails { get { return "Una carrera a por los objetivos y el récord. ¡Encadena golpes para lograr multiplicadores!"; } }
        public string MiniGameSelect_TickerGuest { get { return "Esperando a que {0} pulse Jugar..."; } }
        public string MiniGameSelect_TickerHost { get { return "Pulsa Jugar para empezar."; } }
        public string minis { get { return "minis"; } }
        public string ModeSelect_Footer { get { return "Elige si quieres jugar en Wi-Fi local o por internet con {{GameService}}."; } }
        public string ModeSelect_Local { get { return "local"; } }
        public string ModeSelect_Online { get { return "internet"; } }
        /// <summary>
        /// {0} comes before a space and "s". With the argument 5 the result is "bonif. 5 s". A
        /// floating-point argument without a specifier prints in its default form, so 2.5 comes out
        /// as 2.5 or 2,5 depending on the culture used.
        /// </summary>
        public string MostReturns_Bonus { get { return "bonif. {0} s"; } }
        public string MostReturns_Penalty { get { return "penaliz. {0} s"; } }
        /// <summary>
        /// A CR LF pair splits "partido" and "abandonado" onto two lines.
        /// </summary>
        public string MultiplayerMatchResults_Aborted { get { return "partido\r\nabandonado"; } }
        public string MultiplayerMatchResults_Disqualification { get { return "DC"; } }
        public string MultiplayerMatchResults_Forfeit { get { return "abandono"; } }
        public string MultiplayerMatchResults_GoodSport { get { return "Buen Perdedor"; } }
        public string MultiplayerMatchResults_LevelBonus { get { return "Bonif. de Nivel"; } }
        public string MultiplayerMatchResults_LuckyDip { get { return "sorteo"; } }
        public string MultiplayerMatchResults_New { get { return "¡nuevo!"; } }
        public string MultiplayerMatchResults_Rematch { get { return "revancha"; } }
        public string MultiplayerMatchResults_Total { get { return "total"; } }
        public string MultiplayerMatchResults_Winner { get { return "Ganador"; } }
        public string MultiplayerMatchResults_WonByDefault { get { return "gana por defecto"; } }
        public string MultiplayerMatchResultsSplash_Lose { get { return "¡Has perdido!"; } }
        public string New_Event_Unlocked { get { return "Nueva prueba desbloqueada"; } }
        public string New_Skin { get { return "Nuevo"; } }
        public string New_Weapon { get { return "Nueva arma"; } }
        public string no { get { return "no"; } }
        public string No_network_found { get { return "No se encuentra ninguna red."; } }
        public string OpponentQuit_Body { get { return "Tu amigo se ha ido. ¿Le has dicho algo malo?"; } }
        /// <summary>
        /// The title takes {0}, and the body on OpponentQuit_Body has no placeholder.
        /// </summary>
        public string OpponentQuit_Title { get { return "¡{0} ha salido!"; } }
        public string OptionsController_ChangeTheGameLanguage { get { return "Cambia el idioma del juego."; } }
        public string OptionsController_Restore { get { return "restaurar"; } }
        public string OptionsController_TailorTheGameToSuitYou { get { return "Personaliza el juego para que se adapte a ti, ¡o averigua quién lo ha creado!"; } }
        public string OptionsCredits_Strap { get { return "¡ven a saludar!"; } }
        public string OptionsCredits_Title { get { return "créditos"; } }
        /// <summary>
        /// {0} follows the word "Versión" after a single space.
        /// </summary>
        public string OptionsCredits_Version { get { return "Versión {0}"; } }
        public string OptionsLanguage_Apply { get { return "aplicar"; } }
        public string OptionsLanguage_LanguageDialogueBody { get { return "Table Tennis Touch se reiniciará en el idioma seleccionado."; } }
        public string OptionsLanguage_LanguageDialogueTitle { get { return "¿Cambiar idioma?"; } }
        public string OptionsLanguage_Title { get { return "idioma"; } }
        public string OverlayMessages_ChangeEnds { get { return "cambiar bordes"; } }
        public string OverlayMessages_GamePoint { get { return "punto de juego"; } }
        public string OverlayMessages_ReplayPoint { get { return "repetir punto"; } }
        /// <summary>
        /// Only {0} varies; it stands between "a que" and "saque".
        /// </summary>
        public string OverlayMessages_WaitingForPlayerToServe { get { return "esperando a que {0} saque.."; } }
        public string OverlayMessages_YouLose { get { return "¡has perdido!"; } }
        public string OverlayMessages_YouNeedToServe { get { return "¡Tienes que sacar!"; } }
        public string OverlayMessages_YouWin { get { return "¡has ganado!"; } }
        /// <summary>
        /// The value is "{0} gana" inside ¡ and !. Formatting with one name puts it straight after
        /// the opening mark.
        /// </summary>
        public string PH_wins_EM { get { return "¡{0} gana!"; } }
        public string play { get { return "jugar"; } }
        /// <summary>
        /// This value is the same text as King_Pong. Each PlayerCards_ level body is capitalised,
        /// and the world-champion one is shortened to "Campeón mun.".
        /// </summary>
        public string PlayerCards_AllGoldLevelBody { get { return "Rey Pong"; } }
        public string PlayerCards_ClubLevelBody { get { return "Club"; } }
        public string PlayerCards_InternationalLevelBody { get { return "Internacional"; } }
        /// <summary>
        /// PlayerCards_LevelTitle and PlayerCards_RatingTitle end with a colon, while the level
        /// bodies do not.
        /// </summary>
        public string PlayerCards_LevelTitle { get { return "Nivel:"; } }
        public string PlayerCards_NationalLevelBody { get { return "Nacional"; } }
        public string PlayerCards_RatingTitle { get { return "Clasificación:"; } }
        public string PlayerCards_WorldChampLevelBody { get { return "Campeón mun."; } }
        public string PointOfSale_BlockWhilstConnectingToStoreBody { get { return "(Comprueba que tienes una conexión a internet activa)."; } }
        /// <summary>
        /// {0} precedes a three-dot ellipsis. PointOfSale_StoreUnavailableTitle,
        /// TransactionFailedBody and TransactionFailedTitle also take one {0} each.
        /// </summary>
        public string PointOfSale_BlockWhilstConnectingToStoreTitle { get { return "Contactando con {0}..."; } }
        public string PointOfSale_NoTransactionsToRestoreBody { get { return "iTunes dice que no se ha realizado ninguna compra con esta ID de Apple."; } }
        public string PointOfSale_NoTransactionsToRestoreTitle { get { return "No hay nada que restaurar..."; } }
        public string PointOfSale_StoreUnavailableBody { get { return "No podemos conectar con la tienda. Comprueba la conexión a internet e inténtalo de nuevo."; } }
        public string PointOfSale_StoreUnavailableTitle { get { return "¡{0} no está disponible!"; } }
        public string PointOfSale_TransactionFailedBody { get { return "{0} no puede procesar tu pedido. Vuelve a intentarlo en unos minutos."; } }
        public string PointOfSale_TransactionFailedTitle { get { return "¡{0} dice que no!"; } }
        public string PointOfSale_TransactionsRestoredBody { get { return "Tus compras anteriores han sido restauradas a su antigua gloria."; } }
        public string PointOfSale_TransactionsRestoredTitle { get { return "¡Compras restablecidas!"; } }
        public string PrestigeExplained_Body { get { return "Gana Prestigio en el modo Multijugador. ¡Gana suficiente P y podrás ganar un diseño de pala en el sorteo!"; } }
        public string PrestigeExplained_FooterText { get { return "Siguiente Sorteo con:"; } }
        public string PrestigeExplained_Title { get { return "Prestigio"; } }
        public string quarter_final { get { return "cuartos de final"; } }
        public string quick_tips { get { return "consejos"; } }
        /// <summary>
        /// Three placeholders. Example: string.Format(text, "A", "B", 3) gives "A contra B al mejor
        /// de 3". With two arguments the call throws FormatException.
        /// </summary>
        public string QuickGame_Ticker { get { return "{0} contra {1} al mejor de {2}"; } }
        public string QuickGameQuitterLegacyDialog_Body { get { return "¿Seguro que quieres salir?"; } }
        public string QuickGameRestartLegacyDialog_Body { get { return "¿Seguro que quieres reiniciar?"; } }
        /// <summary>
        /// QuickTips_ runs from 0 to 7 with single-digit suffixes, unlike the two- and three-digit
        /// suffixes used by other numbered keys here.
        /// </summary>
        public string QuickTips_0 { get { return "Cuanto más rápido deslices el dedo, más rápido golpearás la bola. ¡Deslízalo muy rápido para hacer un remate!"; } }
        public string QuickTips_1 { get { return "Para hacer un saque avanzado, simplemente toca dos veces debajo de la base de la mesa para lanzar la bola."; } }
        public string QuickTips_2 { get { return "Puedes añadir Boost durante un partido para que te ayude a golpear la bola más rápido y añadir efecto."; } }
        public string QuickTips_3 { get { return "Para añadir efecto a un golpe, dale a la bola y entonces desliza el dedo rápidamente en la dirección en la que quieres el efecto."; } }
        public string QuickTips_4 { get { return "¡Intenta variar la longitud, el ángulo, la velocidad y el efecto de tus golpes para sorprender a tu adversario!"; } }
        public string QuickTips_5 { get { return "Puedes jugar con 9 palas diferentes. Gana puntos de Reputación en el modo Carrera para desbloquear palas mejores."; } }
        public string QuickTips_6 { get { return "No olvides que tienes que dejar botar la bola antes de golpearla. ¡Las voleas no están permitidas en el tenis de mesa!"; } }
        public string QuickTips_7 { get { return "Si no conseguiste el oro en una prueba, puedes volver a participar para ganar toda la Reputación disponible."; } }
        public string quit { get { return "salir"; } }
        public string Quit_QM { get { return "¿Salir?"; } }
        /// <summary>
        /// One CR LF pair after the first line, then two in a row that leave a blank line before
        /// the last sentence. {0} is the only placeholder and sits in the second line.
        /// </summary>
        public string RateUs_Body { get { return "¡Esperamos que estés disfrutando de Table Tennis Touch!\r\nSi es así, nos ayudarías mucho puntuando el juego en {0}.\r\n\r\nSi crees que podemos mejorar, escríbenos. ¡Nos encantaría conocer tu opinión!"; } }
        public string RateUs_Email { get { return "correo"; } }
        public string RateUs_Never { get { return "nunca"; } }
        public string RateUs_RateUs { get { return "valóranos"; } }
        /// <summary>
        /// The long and short titles each take one {0}, and the long one adds an interjection
        /// before the greeting.
        /// </summary>
        public string RateUs_TitleLongMessage { get { return "¡Ah, hola, {0}!"; } }
        public string RateUs_TitleShortMessage { get { return "¡Hola, {0}!"; } }
        public string Ready { get { return "listo"; } }
        public string ReputationExplained_Body { get { return "La Reputación sirve para seguir tu progreso en el modo Carrera. Ganar R es la única forma de avanzar por la clasificación para desbloquear pruebas, palas y adversarios."; } }
        public string ReputationExplained_FooterAll { get { return "¡Has desbloqueado todas las pruebas!"; } }
        /// <summary>
        /// Ends in a colon and has no placeholder, unlike
        /// CareerLevelController_YourNextEventUnlocks, which builds the amount into the sentence
        /// with {0:n0}.
        /// </summary>
        public string ReputationExplained_FooterText { get { return "La siguiente prueba se desbloquea con:"; } }
        public string ReputationExplained_Title { get { return "Reputación en carrera"; } }
        public string restart { get { return "reiniciar"; } }
        public string Restart_QM { get { return "¿Reiniciar?"; } }
        public string returns { get { return "devoluciones"; } }
        /// <summary>
        /// round_1 and round_2 use the same feminine ordinal forms as KnockoutEvent_FirstRoundExit
        /// and KnockoutEvent_SecondRoundExit.
        /// </summary>
        public string round_1 { get { return "1.ª ronda"; } }
        public string round_2 { get { return "2.ª ronda"; } }
        public string Searching_EL { get { return "Buscando..."; } }
        public string semi_final { get { return "semifinal"; } }
        public string sign_out { get { return "cerrar sesión"; } }
        public string single_set { get { return "un solo set"; } }
        public string skill_CN { get { return "habilidad:"; } }
        public string skins { get { return "diseños"; } }
        /// <summary>
        /// The two SlowDown_ bodies differ only in the adjective before "tarjeta".
        /// </summary>
        public string SlowDown_InternationalBinder { get { return "Necesitas más Reputación para obtener tu tarjeta internacional. ¡Sigue así!"; } }
        public string SlowDown_NationalBinder { get { return "Necesitas más Reputación para obtener tu tarjeta nacional. ¡Sigue así!"; } }
        public string SlowDown_Title { get { return "¡Más Despacio!"; } }
        public string speed_CN { get { return "velocidad:"; } }
        public string stamina_CN { get { return "resist.:"; } }
        /// <summary>
        /// Each of these two values takes one {0}, and the Final variant adds an exclamation after
        /// the period.
        /// </summary>
        public string The_Final_of_the_PH_FS_Good_luck_EM { get { return "La Final de {0}. ¡Buena suerte!"; } }
        public string The_Semi_Finals_of_the_PH_FS { get { return "La Semifinal de {0}."; } }
        public string Time_Out { get { return "Tiempo Ouerto"; } }
        /// <summary>
        /// The TimedEventsCommon_ values are lower-case words, apart from the personal-best message
        /// in exclamation marks.
        /// </summary>
        public string TimedEventsCommon_Faults { get { return "faltas"; } }
        public string TimedEventsCommon_HousesHit { get { return "casas"; } }
        public string TimedEventsCommon_PersonalBest { get { return "¡récord personal!"; } }
        public string TimedEventsCommon_Score { get { return "puntuación"; } }
        public string TimedEventsCommon_Skittles { get { return "bolos"; } }
        public string TimedEventsCommon_ZonesHit { get { return "zonas"; } }
        public string TimeOut_Ticker { get { return "¡Solicitado tiempo muerto! Pulsa 'listo' para continuar."; } }
        public string TimeOut_Title { get { return "tiempo"; } }
        public string times_up_EM { get { return "¡tiempo!"; } }
        /// <summary>
        /// The TimesUp_ labels end in a colon, except the medal and no-medal messages, NewRecord
        /// and Retry.
        /// </summary>
        public string TimesUp_BackToBack { get { return "Consecutivos:"; } }
        public string TimesUp_BallsHit { get { return "Bolas golpeadas:"; } }
        /// <summary>
        /// Each of the three medal messages puts the medal name on the first line and a remark on a
        /// second line after a CR LF pair.
        /// </summary>
        public string TimesUp_BronzeMedal { get { return "¡Medalla de bronce!\r\nGran esfuerzo, ¡bien hecho!"; } }
        public string TimesUp_Faults { get { return "Faltas:"; } }
        public string TimesUp_Game { get { return "Esta partida:"; } }
        public string TimesUp_GoldMedal { get { return "¡Medalla de oro!\r\n¡Verdaderamente impresionante!"; } }
        public string TimesUp_LongestRally { get { return "Intercambio más largo:"; } }
        public string TimesUp_NewPersonalBest { get { return "Nuevo récord personal:"; } }
        public string TimesUp_NewRecord { get { return "¡RÉCORD!"; } }
        public string TimesUp_NoMedal { get { return "¡Esta vez no hay medalla! ¡Sigue intentándolo!"; } }
        public string TimesUp_PersonalBest { get { return "Récord personal:"; } }
        public string TimesUp_PersonalBestNoMedal { get { return "Esta vez no hay medalla, ¡pero has logrado un nuevo récord personal!"; } }
        public string TimesUp_PreviousRecord { get { return "Récord anterior:"; } }
        public string TimesUp_Retry { get { return "reintentar"; } }
        public string TimesUp_SecondsSaved { get { return "Segundos ahorrados:"; } }
        public string TimesUp_SilverMedal { get { return "¡Medalla de plata!\r\nUn trabajo excelente, ¡sigue así!"; } }
        /// <summary>
        /// Holds the same text as Group_Based_Knockout, as a separate property.
        /// </summary>
        public string TournamentType_GroupBasedKnockout { get { return "Eliminación por grupos"; } }
        /// <summary>
        /// The value is only {0}, so formatting returns the argument's text and this translation
        /// adds nothing around it. Example: string.Format(text, "Liga") gives "Liga".
        /// </summary>
        public string TournamentWonAnimator_TheAsPrefix { get { return "{0}"; } }
        public string TrophiesView_Awards { get { return "premios"; } }
        /// <summary>
        /// Two labels, each ending in a colon, on two lines separated by a CR LF pair.
        /// </summary>
        public string TrophiesView_TrophiesWonTrophiesRemaining { get { return "Trofeos ganados:\r\nTrofeos restantes:"; } }
        /// <summary>
        /// The multiple form takes {0}, and the single form below has none. Example:
        /// string.Format(text, 3) gives "¡Has ganado 3 logros!".
        /// </summary>
        public string TrophiesWon_WonMultipleAchievements { get { return "¡Has ganado {0} logros!"; } }
        public string TrophiesWon_WonSingleAchievement { get { return "¡Has ganado un logro!"; } }
        /// <summary>
        /// TrophyData_TrophyData_ suffixes run from 000 to 036. Numbers such as 5, 500 and 100 000
        /// are literal text, and the space in 100 000 is typed into the string rather than produced
        /// by a culture's group separator.
        /// </summary>
        public string TrophyData_TrophyData_000 { get { return "Completa tu primer torneo."; } }
        public string TrophyData_TrophyData_001 { get { return "Gana tu primera prueba."; } }
        public string TrophyData_TrophyData_002 { get { return "Completa 5 torneos."; } }
        public string TrophyData_TrophyData_003 { get { return "Gana con sets consecutivos."; } }
        public string TrophyData_TrophyData_004 { get { return "Gana un tie-break."; } }
        public string TrophyData_TrophyData_005 { get { return "Gana un partido por 11 a 0."; } }
        public string TrophyData_TrophyData_006 { get { return "Pierde un partido por 11 a 0."; } }
        public string TrophyData_TrophyData_007 { get { return "Termina en primera posición en un torneo."; } }
        public string TrophyData_TrophyData_008 { get { return "Gana el oro en una prueba de entrenamiento cronometrada."; } }
        public string TrophyData_TrophyData_009 { get { return "Gana dos pruebas seguidas."; } }
        public string TrophyData_TrophyData_010 { get { return "Gana la prueba Cara a cara."; } }
        public string TrophyData_TrophyData_011 { get { return "Gana la prueba Casita."; } }
        public string TrophyData_TrophyData_012 { get { return "Gana la prueba Bolos."; } }
        public string TrophyData_TrophyData_013 { get { return "Remonta un 0 a 10 y termina ganando."; } }
        public string TrophyData_TrophyData_014 { get { return "Gana la prueba Cuadrados."; } }
        public string TrophyData_TrophyData_015 { get { return "Gana la prueba Media mesa."; } }
        public string TrophyData_TrophyData_016 { get { return "Abre la carpeta Nacional."; } }
        public string TrophyData_TrophyData_017 { get { return "Consigue un multiplicador x50 en Media mesa."; } }
        public string TrophyData_TrophyData_018 { get { return "Gana todas las pruebas Cara a cara."; } }
        public string TrophyData_TrophyData_019 { get { return "Juega y gana con todas las palas disponibles."; } }
        public string TrophyData_TrophyData_020 { get { return "Juega 500 intercambios."; } }
        public string TrophyData_TrophyData_021 { get { return "Juega 100 partidos."; } }
        public string TrophyData_TrophyData_022 { get { return "Abre la carpeta Internacional."; } }
        public string TrophyData_TrophyData_023 { get { return "Consigue 100 000 puntos de Reputación."; } }
        public string TrophyData_TrophyData_024 { get { return "Gana todas las pruebas del modo Carrera."; } }
        public string TrophyData_TrophyData_025 { get { return "Gana el Campeonato mundial."; } }
        public string TrophyData_TrophyData_026 { get { return "Consigue 250 000 puntos de Reputación."; } }
        public string TrophyData_TrophyData_027 { get { return "Juega la misma prueba 3 veces seguidas."; } }
        public string TrophyData_TrophyData_028 { get { return "Juega 13 partidos."; } }
        public string TrophyData_TrophyData_029 { get { return "Consigue 50 000 puntos de Reputación."; } }
        public string TrophyData_TrophyData_030 { get { return "Juega 75 intercambios."; } }
        public string TrophyData_TrophyData_031 { get { return "Gana un partido sin BOOST."; } }
        public string TrophyData_TrophyData_032 { get { return "Gana un torneo sin BOOST."; } }
        public string TrophyData_TrophyData_033 { get { return "Gana el Campeonato mundial sin BOOST."; } }
        public string TrophyData_TrophyData_034 { get { return "Acumula 20 usos de BOOST."; } }
        public string TrophyData_TrophyData_035 { get { return "Acumula 35 usos de BOOST."; } }
        public string TrophyData_TrophyData_036 { get { return "Acumula 70 usos de BOOST."; } }
        /// <summary>
        /// The whole instruction is wrapped in escaped \" marks, with the period after the closing
        /// quote.
        /// </summary>
        public string Tutorial_AdvancedServeScreenInstruction { get { return "\"Este saque puede ser rápido y con mucho efecto lateral. Toca dos veces debajo de la mesa para lanzar, y luego desliza el dedo hacia arriba mientras cae\"."; } }
        public string Tutorial_ALittleMoreSpinPlease { get { return "¡un poco más de efecto, por favor!"; } }
        public string Tutorial_DoubleTapBelowTheTable { get { return "toca dos veces debajo de la mesa."; } }
        public string Tutorial_GoodTossBadTiming { get { return "buen lanzamiento, pero mal sincronizado."; } }
        public string Tutorial_HelloThere { get { return "¡Hola!"; } }
        public string Tutorial_MoreSpinNeeded { get { return "¡tienes que dar más efecto!"; } }
        /// <summary>
        /// Wrapped in escaped double quotes like the other screen instructions, and holds no
        /// placeholder.
        /// </summary>
        public string Tutorial_NameEntryScreen { get { return "\"Soy Wiff Waff, tu robot de entrenamiento. ¡Inscríbete y empezaremos en seguida!\""; } }
        public string Tutorial_Nearly { get { return "¡casi!"; } }
        public string Tutorial_NiceSpin { get { return "¡buen efecto!"; } }
        public string Tutorial_OneMoreTry { get { return "¡inténtalo otra vez!"; } }
        public string Tutorial_ReturnsScreenInstruction { get { return "\"Coloca el dedo cerca de la parte inferior de la pantalla y deslízalo en la dirección en la que quieres que vaya la bola\"."; } }
        public string Tutorial_ServeScreenInstruction { get { return "\"Para realizar un saque sin riesgos, coloca la pala debajo de la mesa y muévela hacia arriba para darle a la bola\"."; } }
        public string Tutorial_ShowMeOneMore { get { return "¡una vez más!"; } }
        public string Tutorial_SoClose { get { return "¡ha faltado poco!"; } }
        public string Tutorial_SpinScreenInstruction { get { return "\"Para dar un efecto lateral, mueve el dedo rápidamente hacia un lado cuando le hayas dado a la bola\"."; } }
        public string Tutorial_ThatsTheOne { get { return "¡así se hace!"; } }
        public string Tutorial_TryAgain { get { return "¡inténtalo otra vez!"; } }
        /// <summary>
        /// The only Tutorial_ value with a placeholder: {0} follows "bien hecho," inside the
        /// exclamation marks.
        /// </summary>
        public string Tutorial_WellDonePlayer { get { return "¡bien hecho, {0}!"; } }
        public string Tutorial_WhatWasThat { get { return "va a ser que no..."; } }
        /// <summary>
        /// Three paragraphs separated by blank lines, each made of two CR LF pairs in a row. There
        /// is no placeholder.
        /// </summary>
        public string UnlicensedMessageScreen_Content { get { return "Según la tienda Google Play, no has comprado este juego.\r\n\r\nAsegúrate de que has iniciado sesión en tu teléfono con la cuenta de Google que utilizaste para comprar el juego.\r\n\r\nSi crees que este mensaje es erróneo, ponte en contacto con la tienda Google Play."; } }
        public string UnlicensedMessageScreen_Title { get { return "Lo siento..."; } }
        /// <summary>
        /// VersusConfig_TickerGuest and VersusConfig_TickerHost each take one {0}. The host value
        /// also puts 'jugar' in single quotes, which need no escaping in the literal.
        /// </summary>
        public string VersusConfig_BestOf { get { return "Mejor de"; } }
        public string VersusConfig_TickerGuest { get { return "{0} está configurando el partido..."; } }
        public string VersusConfig_TickerHost { get { return "{0}, configura el partido y pulsa 'jugar' para empezar."; } }
        public string VersusConfig_Title { get { return "VS"; } }
        /// <summary>
        /// vs and VersusConfig_Title hold the same two letters, one lower case and one upper case.
        /// </summary>
        public string vs { get { return "vs"; } }
        public string Wiff_Waff_says_CN { get { return "Wiff Waff dice:"; } }
        /// <summary>
        /// WiffWaffSays_ keys pair an event type with a medal: Bronze, Silver or Gold. For League
        /// and Tournament the medal is followed by a two-digit variant, 00 or 01. Throwdown uses
        /// Loser and Winner with variants 00 to 02.
        /// </summary>
        public string WiffWaffSays_AccuracyZones_Bronze { get { return "Ten cuidado con esas zonas cuando se vayan haciendo más pequeñas. Céntrate en la precisión y no pierdas la calma."; } }
        public string WiffWaffSays_AccuracyZones_Gold { get { return "Esas zonas no dejaban de desaparecer. ¡Has superado la prueba con creces!"; } }
        public string WiffWaffSays_AccuracyZones_Silver { get { return "Tienes que acertar en muchas zonas para conseguir el oro. Has estado muy cerca."; } }
        public string WiffWaffSays_HalfTable_Bronze { get { return "No es fácil jugar en una mesa plegada. Casi lo tienes dominado, ¡no dejes de practicar!"; } }
        public string WiffWaffSays_HalfTable_Gold { get { return "Has dado en todos los objetivos. Un resultado impresionante, ¡enhorabuena!"; } }
        public string WiffWaffSays_HalfTable_Silver { get { return "Ha sido un final muy prudente. No como para llevarse el oro, ¡pero puedes alegrarte!"; } }
        public string WiffWaffSays_League_Bronze_00 { get { return "No dejes de practicar tus golpes: con una buena velocidad y variación en los efectos, pronto estarás en lo más alto."; } }
        public string WiffWaffSays_League_Bronze_01 { get { return "Hoy no has podido ganar, pero lo has dado todo. ¡Inténtalo otra vez!"; } }
        public string WiffWaffSays_League_Gold_00 { get { return "Los demás no tenían ninguna oportunidad. ¡Menudo nivelazo!"; } }
        public string WiffWaffSays_League_Gold_01 { get { return "Has dominado esta liga completamente, ¡y esa medalla de oro lo demuestra!"; } }
        public string WiffWaffSays_League_Silver_00 { get { return "Casi consigues el oro... Sea como sea, esa segunda plaza está más que merecida."; } }
        public string WiffWaffSays_League_Silver_01 { get { return "No puedo creer que hayas estado tan cerca. ¡Te has quedado a un puesto del oro!"; } }
        public string WiffWaffSays_LittleHouse_Bronze { get { return "Desempolva esa pala y vamos a intentarlo otra vez. ¡Consigue un mayor efecto si quieres ganar!"; } }
        public string WiffWaffSays_LittleHouse_Gold { get { return "Sacar así es cuestión de talento; es innegable que tú lo tienes. ¡Medalla de oro!"; } }
        public string WiffWaffSays_LittleHouse_Silver { get { return "Está claro que sabes lo que haces. ¡Unas cuantas más en el blanco y conseguirás el oro!"; } }
        /// <summary>
        /// The saying is quoted with escaped \" marks in the middle of the sentence, and the final
        /// period follows the closing quote.
        /// </summary>
        public string WiffWaffSays_MostReturns_Bronze { get { return "Ya sabes el dicho: \"Si al principio no tienes mucho éxito... sigue dándole a la bola\"."; } }
        public string WiffWaffSays_MostReturns_Gold { get { return "Vaya, se ve que sabes cómo jugar la bola. ¡Puntuaciones altas, medalla de oro!"; } }
        public string WiffWaffSays_MostReturns_Silver { get { return "Has hecho un esfuerzo digno de admirar. Con un poco más de práctica conseguirás el oro."; } }
        public string WiffWaffSays_Skittles_Bronze { get { return "Le estás cogiendo el tranquillo, solo tienes que conseguir algo más de precisión al colocar la bola."; } }
        public string WiffWaffSays_Skittles_Gold { get { return "Un gran trabajo, has arrasado en esta prueba. ¡Los bolos no tenían nada que hacer contra ti!"; } }
        public string WiffWaffSays_Skittles_Silver { get { return "Lo has hecho muy bien contra esos bolos. ¡Medalla de plata!"; } }
        public string WiffWaffSays_SpecialEvent_Bronze { get { return "Lo has hecho bien en esta prueba, pero se te han escapado los puestos altos. ¡Inténtalo otra vez!"; } }
        public string WiffWaffSays_SpecialEvent_Gold { get { return "Has sido sin duda el que mejor ha jugado hoy. ¡Tu actuación ha sido impresionante!"; } }
        public string WiffWaffSays_SpecialEvent_Silver { get { return "Increíble... Un torneo de alto nivel y has terminado llevándote la medalla de plata. ¡Bien hecho!"; } }
        public string WiffWaffSays_Squares_Bronze { get { return "No dejes que la zona reducida te intimide. ¡La constancia hará que consigas las medallas!"; } }
        public string WiffWaffSays_Squares_Gold { get { return "¿Has llegado a cometer algún error? ¡Ha sido impresionante ver lo que has hecho!"; } }
        public string WiffWaffSays_Squares_Silver { get { return "Hoy te ha faltado muy poco para conseguir la medalla de oro... ¡Vuelve a intentarlo!"; } }
        public string WiffWaffSays_Throwdown_Loser_00 { get { return "Hoy no has tenido suerte, pero tienes el talento para ganar."; } }
        public string WiffWaffSays_Throwdown_Loser_01 { get { return "Hoy no ha sido tu día. Refréscate y vuelve a intentarlo."; } }
        public string WiffWaffSays_Throwdown_Loser_02 { get { return "Puede que hoy hayas perdido, ¡pero sigues teniendo tu orgullo!"; } }
        public string WiffWaffSays_Throwdown_Winner_00 { get { return "¡Vaya! ¡Menudo partido y menudo resultado! ¡Impresionante!"; } }
        public string WiffWaffSays_Throwdown_Winner_01 { get { return "Muy buenos movimientos... ¡Estoy orgulloso de ti!"; } }
        public string WiffWaffSays_Throwdown_Winner_02 { get { return "Él ha jugado al máximo de sus posibilidades, ¡pero has sido tú quien ha dominado!"; } }
        public string WiffWaffSays_Tournament_Bronze_00 { get { return "Hoy no ha sido tu mejor día. Seguro que la próxima vez lo harás mejor..."; } }
        public string WiffWaffSays_Tournament_Bronze_01 { get { return "Hay jugadores muy buenos ahí fuera, pero con un poco de práctica seguro que los atrapas..."; } }
        public string WiffWaffSays_Tournament_Gold_00 { get { return "Has llegado. Has jugado. ¡Los has destrozado a todos! ¡Bien hecho!"; } }
        public string WiffWaffSays_Tournament_Gold_01 { get { return "¡Vaya! ¡Has demostrado quién manda aquí! ¡Un resultado impresionante!"; } }
        public string WiffWaffSays_Tournament_Silver_00 { get { return "Ha sido una final muy competida, pero el resultado no ha estado mal: ¡has quedado en segundo lugar!"; } }
        public string WiffWaffSays_Tournament_Silver_01 { get { return "Has tenido mala suerte y no te has podido llevar el oro, ¡pero la medalla de plata no está mal!"; } }
        public string World_Champion { get { return "Ganador"; } }
        /// <summary>
        /// yes and no return the lower-case answer words. The accent in sí is part of the value.
        /// </summary>
        public string yes { get { return "sí"; } }
    }
}
