/*
 * Supplies Portuguese display text for the game's menus, dialogs, tickers, results screens and
 * in-match callouts through the IText contract. Every member is a read-only property whose getter
 * returns one fixed string literal. There are no fields, no shared state, no required call order
 * and nothing that can fail at lookup time. Strings that carry {0}-style placeholders, doubled
 * braces or CR LF breaks are returned raw, so any substitution happens wherever the caller formats
 * them. Because C# string literals are interned, repeated reads return the same string instance
 * without allocating.
 */
namespace Dalvitro.Unity.TTT.Translations {
    /// <summary>
    /// Implementing IText means each property that interface declares must exist here with exactly
    /// the same name and string type. Renaming or removing one breaks compilation rather than
    /// failing at run time. Key names are fixed identifiers, so names such as Common_ForthPlace or
    /// LeagueTable_GoalsScored must be matched character for character by any other IText
    /// implementation.
    /// </summary>
    public class TranslatedText_ptbr : IText {
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit. The
        /// value follows the "Nº Lugar" pattern that Common_SecondPlace through Common_SixthPlace
        /// use, while Common_First supplies the bare "1º" form.
        /// </summary>
        public string _1st_Place { 
            get { return "1º Lugar"; }
        }

        /// <summary>
        /// The underscore prefix keeps the name clear of the reserved word continue; an @ prefix
        /// would be the other way to do that. It returns the same text as Common_Resume, but the
        /// two are separate keys, so either can be changed without touching the other.
        /// </summary>
        public string _continue { 
            get { return "continuar"; }
        }

        /// <summary>
        /// Returns the same text as MainMenu_Arcade. The loanword is kept untranslated and in
        /// lowercase, like other menu labels such as MainMenu_Career.
        /// </summary>
        public string arcade { 
            get { return "arcade"; }
        }

        /// <summary>
        /// Holds one placeholder wrapped in single quotes, which string.Format treats as ordinary
        /// characters. Formatting with "Quadras I" gives "Desbloqueie o 'Quadras I' no Modo
        /// Carreira. Mãos à obra!". Calling string.Format on this text with no argument throws
        /// FormatException, because {0} has nothing to bind to.
        /// </summary>
        public string ArcadeLockedEventDetails_Body { 
            get { return "Desbloqueie o '{0}' no Modo Carreira. Mãos à obra!"; }
        }

        public string ArcadeLockedEventDetails_Locked { 
            get { return "bloqueado"; }
        }

        /// <summary>
        /// Shares its sentence shape with CareerEventRestartLegacyDialog_Body ("Se reiniciar, ...")
        /// and CareerQuitLegacyDialog_Body. Only the career quit text adds the clause that no
        /// Reputation will be earned.
        /// </summary>
        public string ArcadeQuitLegacyDialog_Body { 
            get { return "Se sair agora, perderá seu andamento neste evento."; }
        }

        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames { 
            get { return "Parabéns, você desbloqueou todos os minijogos!"; }
        }

        /// <summary>
        /// The "R" after "Ganhe" is plain text, not a placeholder. The string has no braces, so
        /// string.Format returns it unchanged and ignores any arguments passed with it.
        /// </summary>
        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames { 
            get { return "Ganhe R em Carreira para desbloquear todos os minijogos."; }
        }

        /// <summary>
        /// The arena names are ordered alphabetically by property name. Arena_Random returns
        /// "Aleatório", a generic word rather than a venue name, so code that builds text from
        /// these values cannot count on every entry being a place.
        /// </summary>
        public string Arena_ArtsCentre { 
            get { return "Centro de Artes"; }
        }

        public string Arena_ChurchHall { 
            get { return "Salão da Igreja"; }
        }

        public string Arena_DanceStudio { 
            get { return "Estúdio de Dança"; }
        }

        public string Arena_Garage { 
            get { return "Garagem"; }
        }

        public string Arena_Nightclub { 
            get { return "Casa Noturna"; }
        }

        public string Arena_Random { 
            get { return "Aleatório"; }
        }

        public string Arena_SportsComplex { 
            get { return "Complexo de Esportes"; }
        }

        public string Arena_TableTennisClub { 
            get { return "Clube de Tênis de Mesa"; }
        }

        public string Arena_VillageHall { 
            get { return "Salão da Prefeitura"; }
        }

        public string armed_with { 
            get { return "equipado com"; }
        }

        /// <summary>
        /// The three AudioSheet section labels ("AMBIENTE", "BOLA", "MÚSICA") are stored already in
        /// capitals, while AudioSheet_Title is lowercase. No case conversion happens in this class.
        /// </summary>
        public string AudioSheet_Ambient { 
            get { return "AMBIENTE"; }
        }

        public string AudioSheet_Ball { 
            get { return "BOLA"; }
        }

        public string AudioSheet_Music { 
            get { return "MÚSICA"; }
        }

        /// <summary>
        /// Ticker strings across the class, such as AudioSheet_Ticker, BatSelector_Ticker and
        /// ControlsSheet_Ticker, are full sentences ending in a period. The titles beside them are
        /// short lowercase words.
        /// </summary>
        public string AudioSheet_Ticker { 
            get { return "Faça seu jogo ter os sons que você quiser."; }
        }

        public string AudioSheet_Title { 
            get { return "áudio"; }
        }

        /// <summary>
        /// First of nine bat descriptions, with suffixes 000 through 008 and no gaps; that count
        /// agrees with QuickTips_5, which says there are 9 bats. The zero-padded three-digit
        /// suffixes keep the names in numeric order even when sorted as text.
        /// </summary>
        public string BatData_Description_000 { 
            get { return "Uau! Onde você encontrou esse dinossauro!? ...você vai precisar de uma raquete melhor!"; }
        }

        /// <summary>
        /// Starts with a lowercase letter, as do 002 through 008, while 000 begins with a capital
        /// "Uau!". Nothing here changes capitalisation, so each value is shown exactly as stored.
        /// </summary>
        public string BatData_Description_001 { 
            get { return "a Rapid 5 é uma lâmina tripla básica com borrachas de baixa rotação, mas muito controle."; }
        }

        public string BatData_Description_002 { 
            get { return "a Attack 60 possui uma lâmina tripla com borrachas mais rápidas que promovem uma jogada agressiva."; }
        }

        public string BatData_Description_003 { 
            get { return "melhore seu jogo com uma lâmina de 5 camadas e mais borrachas avançadas."; }
        }

        public string BatData_Description_004 { 
            get { return "bela raquete - é uma raquete de 5 camadas de alto giro, com velocidade e controle moderados."; }
        }

        public string BatData_Description_005 { 
            get { return "veja essa bola zunir!! 5 camadas, é o sonho de um atacante, mas sacrifica giro."; }
        }

        public string BatData_Description_006 { 
            get { return "uma lâmina profissional de 7 camadas, com borrachas supergiratórias para superar seus oponentes."; }
        }

        public string BatData_Description_007 { 
            get { return "uma raquete poderosa de 7 camadas que mostra o que vale - essa coisa é rápida... arrase!!!"; }
        }

        public string BatData_Description_008 { 
            get { return "a 'raquete que ganhou na loteria'. 7 camadas, velocidade máxima, alto giro e bom controle. Legal!"; }
        }

        public string BatSelector_ItemLocked { 
            get { return "item bloqueado"; }
        }

        /// <summary>
        /// Ends with a colon, like the other stat labels control_CN, skill_CN, speed_CN and
        /// stamina_CN. Those four all end in ":" as well.
        /// </summary>
        public string BatSelector_Spin { 
            get { return "giro:"; }
        }

        public string BatSelector_Ticker { 
            get { return "Selecione entre as raquetes disponíveis."; }
        }

        public string BatSkinData_NoSkin { 
            get { return "Sem película"; }
        }

        public string BatSkinSelector_BuyNow { 
            get { return "comprar agora"; }
        }

        /// <summary>
        /// The "P" is literal text, not a placeholder. This value and
        /// BatSkinSelector_SkinLockedNoBuyOptionBody share their first sentence. They differ only
        /// by the trailing "Ou pegue agora!", which appears here alone.
        /// </summary>
        public string BatSkinSelector_SkinLockedBody { 
            get { return "Ganhe P em multiplayer para uma chance de vencer. Ou pegue agora!"; }
        }

        public string BatSkinSelector_SkinLockedNoBuyOptionBody { 
            get { return "Ganhe P em multiplayer para uma chance de vencer."; }
        }

        public string BatSkinSelector_SkinLockedTitle { 
            get { return "Película bloqueada"; }
        }

        /// <summary>
        /// One placeholder, then a CR LF pair that splits the text into two lines. Formatting with
        /// Default_Name's value gives "Bela escolha, Jogador1." on the first line and the
        /// collection sentence on the second.
        /// </summary>
        public string BatSkinSelector_SkinPurchasedBody { 
            get { return "Bela escolha, {0}.\r\nEsta película agora faz parte da sua coleção. Aproveite!"; }
        }

        public string BatSkinSelector_Ticker { 
            // The placeholder is followed directly by "P" with no space, so formatting 250 gives
            // "Apenas 250P necessários para ganhar uma película no Sorteio!". The format item has
            // no format string, so an integer argument prints with its default "G" form and no
            // group separators: 1500 appears as "1500P".
            get { return "Apenas {0}P necessários para ganhar uma película no Sorteio!"; }
        }

        public string BatSkinSelector_TickerInTab { 
            get { return "Ganhe Prestígio em multiplayer para ganhar mais películas!"; }
        }

        /// <summary>
        /// One placeholder for a count: formatting 5 gives "melhor de 5". GameResults_BestOfThree
        /// and its siblings spell their numbers out as fixed text instead.
        /// </summary>
        public string best_of_PH { 
            get { return "melhor de {0}"; }
        }

        public string Binder_Club { 
            get { return "clube"; }
        }

        public string Binder_International { 
            get { return "internacional"; }
        }

        public string Binder_National { 
            get { return "nacional"; }
        }

        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer { 
            get { return "Obtenha mais ganhando Realizações em Carreira."; }
        }

        public string BoostUnavailableDialogController_ItsAllGone { 
            get { return "Não tem mais nada!"; }
        }

        /// <summary>
        /// The CareerController tickers from here through
        /// CareerController_ProgressYourClubCareerTicker each take one name placeholder. Formatting
        /// this one with "Jogador1" gives "Muito bem, Jogador1! Sua Carreira está completa!". A
        /// call with no argument throws FormatException.
        /// </summary>
        public string CareerController_CareerIsCompleteTicker { 
            get { return "Muito bem, {0}! Sua Carreira está completa!"; }
        }

        /// <summary>
        /// Here the placeholder opens the sentence: "Jogador1" formats to "Jogador1, vá para os
        /// Campeonatos Mundiais!".
        /// </summary>
        public string CareerController_ChampionshipsTicker { 
            get { return "{0}, vá para os Campeonatos Mundiais!"; }
        }

        public string CareerController_InternationalSuperstarTicker { 
            get { return "{0}, você é uma Superestrela internacional!"; }
        }

        public string CareerController_NationalStarTicker { 
            get { return "{0}, você é uma Estrela nacional. Continue assim!"; }
        }

        public string CareerController_OpenTheClubBinderTicker { 
            get { return "{0}, abra a pasta Clube para iniciar. Boa sorte!"; }
        }

        public string CareerController_ProgressYourClubCareerTicker { 
            get { return "{0}, continue em sua carreira Clube. Mãos à obra!"; }
        }

        /// <summary>
        /// Unlike the sibling tickers above it, this one has no placeholder. If it is formatted
        /// with a name argument like the others, string.Format returns the text unchanged and
        /// ignores the extra argument rather than rejecting it.
        /// </summary>
        public string CareerController_WinGoldInEventsTicker { 
            get { return "Incrível! Agora você pode ganhar Ouro nos eventos?"; }
        }

        public string CareerEventInGame_BigWinner { 
            get { return "Grande Vencedor!"; }
        }

        public string CareerEventInGame_BronzeMedalist { 
            get { return "Medalhista de Bronze"; }
        }

        public string CareerEventInGame_Defeated { 
            get { return "Derrotado"; }
        }

        public string CareerEventInGame_FinishHim { 
            get { return "Acabe com ele!"; }
        }

        public string CareerEventInGame_GoldMedalist { 
            get { return "Medalhista de Ouro"; }
        }

        /// <summary>
        /// The quoted word 'selecionar' is the same text that Common_Select returns. The two are
        /// independent literals, so changing one does not update the other.
        /// </summary>
        public string CareerEventInGame_HitSelectToSetAPersonalBest { 
            get { return "Pressione 'selecionar' para definir um Recorde Pessoal!"; }
        }

        public string CareerEventInGame_OutOfMedals { 
            get { return "Sem Medalhas"; }
        }

        public string CareerEventInGame_SilverMedalist { 
            get { return "Medalhista de Prata"; }
        }

        /// <summary>
        /// Uses the standard numeric format "N" with zero decimals, so the number gets group
        /// separators and no fraction. For example, 12345 becomes "Seu Recorde Pessoal é 12.345."
        /// under a pt-BR culture and "12,345" under the invariant culture, depending on the culture
        /// the formatting call uses.
        /// </summary>
        public string CareerEventInGame_YourPersonalBestIs { 
            get { return "Seu Recorde Pessoal é {0:N0}."; }
        }

        public string CareerEventRestartLegacyDialog_Body { 
            get { return "Se reiniciar, perderá seu andamento neste evento."; }
        }

        public string CareerEventsSquares_MyBad { 
            get { return "minha culpa!"; }
        }

        public string CareerEventsSquares_WinnerBonus { 
            // A space before the CR LF, plus the break itself, make this a two-line label: "bônus
            // " on the first line and "do vencedor" on the second.
            get { return "bônus \r\ndo vencedor"; }
        }

        public string CareerLevelController_TapAnyEventToEnter { 
            get { return "Toque em qualquer evento para entrar. Boa sorte!"; }
        }

        public string CareerLevelController_YouDidIt { 
            get { return "Conseguiu! Você desbloqueou todos os eventos!"; }
        }

        public string CareerLevelController_YoureSoClose { 
            // Lowercase "n0" works the same as "N0", because standard numeric format specifiers
            // are case-insensitive. 2500 formats as "2.500R" under pt-BR. This value and
            // CareerLevelController_YourNextEventUnlocks share the format item; they differ only
            // in the opening "Quase!" and the closing punctuation.
            get { return "Quase! Seu próximo evento será desbloqueado em {0:n0}R."; }
        }

        public string CareerLevelController_YourNextEventUnlocks { 
            get { return "Seu próximo evento será desbloqueado em {0:n0}R!"; }
        }

        /// <summary>
        /// Most CareerProgress labels end in a colon. The exceptions are
        /// CareerProgress_CareerProgress, CareerProgress_Faults and CareerProgress_Perfect.
        /// </summary>
        public string CareerProgress_AchievementBonus { 
            get { return "Bônus de Realização:"; }
        }

        public string CareerProgress_BackToBackBonus { 
            get { return "Bônus Consecutivo:"; }
        }

        public string CareerProgress_BallsHitBonus { 
            get { return "Bônus de Acertos:"; }
        }

        public string CareerProgress_CareerProgress { 
            get { return "andamento da carreira"; }
        }

        public string CareerProgress_EventFinish { 
            get { return "Fim do Evento:"; }
        }

        public string CareerProgress_Faults { 
            get { return "Faltas"; }
        }

        public string CareerProgress_LongestRallyBonus { 
            get { return "Bônus de Maior Rally:"; }
        }

        /// <summary>
        /// The "0" in this label is literal text, not a placeholder; there are no braces.
        /// </summary>
        public string CareerProgress_NoFaultBonus { 
            get { return "Bônus para 0 Faltas:"; }
        }

        public string CareerProgress_Perfect { 
            get { return "Perfeito!"; }
        }

        public string CareerProgress_ReputationEarned { 
            get { return "Reputação Ganha:"; }
        }

        public string CareerProgress_ReturnsBonus { 
            get { return "Bônus de Devoluções:"; }
        }

        public string CareerProgress_TotalReputation { 
            get { return "Reputação Total:"; }
        }

        public string CareerQuitLegacyDialog_Body { 
            get { return "Se você sair agora, perderá seu andamento neste evento e não ganhará Reputação."; }
        }

        public string CareerTournamentRestartLegacyDialog_Body { 
            get { return "Você reiniciará esta partida, não o torneio inteiro."; }
        }

        public string Common_Back { 
            get { return "voltar"; }
        }

        public string Common_Cancel { 
            get { return "cancelar"; }
        }

        public string Common_Demo { 
            get { return "demonstração"; }
        }

        public string Common_Feedback { 
            get { return "feedback"; }
        }

        /// <summary>
        /// The ordinals use the masculine ordinal indicator "º". The bare forms (Common_First to
        /// Common_Sixth) and the "Lugar" forms are separate literals, so each pair has to be kept
        /// in step by hand.
        /// </summary>
        public string Common_Fifth { 
            get { return "5º"; }
        }

        public string Common_FifthPlace { 
            get { return "5º Lugar"; }
        }

        public string Common_Finalist { 
            get { return "Finalista"; }
        }

        public string Common_First { 
            get { return "1º"; }
        }

        /// <summary>
        /// Fourth-place text is stored under the name Common_ForthPlace, and the bare ordinal under
        /// Common_Fourth. Lookups by name need each spelling exactly as written.
        /// </summary>
        public string Common_ForthPlace { 
            get { return "4º Lugar"; }
        }

        public string Common_Forum { 
            get { return "fórum"; }
        }

        public string Common_Fourth { 
            get { return "4º"; }
        }

        public string Common_Loading { 
            get { return "carregando..."; }
        }

        public string Common_Ok { 
            get { return "ok"; }
        }

        public string Common_QuarterFinalist { 
            get { return "Finalista das Quartas"; }
        }

        public string Common_Resume { 
            get { return "continuar"; }
        }

        public string Common_Second { 
            get { return "2º"; }
        }

        public string Common_SecondPlace { 
            get { return "2º Lugar"; }
        }

        public string Common_Select { 
            get { return "selecionar"; }
        }

        public string Common_SemiFinalist { 
            get { return "Semifinalista"; }
        }

        public string Common_Sixth { 
            get { return "6º"; }
        }

        public string Common_SixthPlace { 
            get { return "6º Lugar"; }
        }

        public string Common_Third { 
            get { return "3º"; }
        }

        public string Common_ThirdPlace { 
            get { return "3º Lugar"; }
        }

        public string Common_Try { 
            get { return "tentar"; }
        }

        public string Common_UpdateNow { 
            get { return "atualizar agora"; }
        }

        public string Common_Waiting { 
            get { return "aguardando"; }
        }

        public string control_CN { 
            get { return "controle:"; }
        }

        public string ControlsSheet_GripBody { 
            get { return "Como você gostaria de segurar a raquete."; }
        }

        public string ControlsSheet_GripPenhold { 
            get { return "caneta"; }
        }

        public string ControlsSheet_GripTitle { 
            get { return "Cabo"; }
        }

        public string ControlsSheet_GripWestern { 
            get { return "faroeste"; }
        }

        public string ControlsSheet_OffsetBody { 
            get { return "Onde a raquete fica sob seu dedo."; }
        }

        public string ControlsSheet_OffsetTitle { 
            get { return "Desvio"; }
        }

        public string ControlsSheet_OpacityBody { 
            get { return "A visibilidade de sua raquete."; }
        }

        /// <summary>
        /// Abbreviated to "Opac." with a trailing period, while the sibling ControlsSheet titles
        /// are full words.
        /// </summary>
        public string ControlsSheet_OpacityTitle { 
            get { return "Opac."; }
        }

        public string ControlsSheet_Ticker { 
            get { return "Ajuste os controles da raquete."; }
        }

        public string ControlsSheet_Title { 
            get { return "controles"; }
        }

        public string ControlsSheet_TouchAbsolute { 
            get { return "absoluto"; }
        }

        public string ControlsSheet_TouchBody { 
            get { return "Como a raquete deve seguir seu dedo."; }
        }

        public string ControlsSheet_TouchRelative { 
            get { return "relativo"; }
        }

        public string ControlsSheet_TouchTitle { 
            get { return "Toque"; }
        }

        /// <summary>
        /// The Country_ properties are ordered alphabetically by their English names. Sorting the
        /// Portuguese values gives a different order; for example, Country_Germany returns
        /// "Alemanha".
        /// </summary>
        public string Country_Argentina { 
            get { return "Argentina"; }
        }

        public string Country_Australia { 
            get { return "Austrália"; }
        }

        public string Country_Austria { 
            get { return "Áustria"; }
        }

        public string Country_Azerbaijan { 
            get { return "Azerbaijão"; }
        }

        public string Country_Belarus { 
            get { return "Bielorrússia"; }
        }

        public string Country_Belgium { 
            get { return "Bélgica"; }
        }

        public string Country_Brazil { 
            get { return "Brasil"; }
        }

        public string Country_Bulgaria { 
            get { return "Bulgária"; }
        }

        public string Country_Canada { 
            get { return "Canadá"; }
        }

        public string Country_Chile { 
            get { return "Chile"; }
        }

        public string Country_China { 
            get { return "China"; }
        }

        public string Country_Colombia { 
            get { return "Colômbia"; }
        }

        public string Country_CostaRica { 
            get { return "Costa Rica"; }
        }

        public string Country_Croatia { 
            get { return "Croácia"; }
        }

        public string Country_Cyprus { 
            get { return "Chipre"; }
        }

        public string Country_CzechRepublic { 
            get { return "República Checa"; }
        }

        public string Country_Denmark { 
            get { return "Dinamarca"; }
        }

        public string Country_Ecuador { 
            get { return "Equador"; }
        }

        public string Country_Egypt { 
            get { return "Egito"; }
        }

        /// <summary>
        /// England, Scotland and Wales each have their own property alongside
        /// Country_UnitedKingdom, so all four names exist as separate values.
        /// </summary>
        public string Country_England { 
            get { return "Inglaterra"; }
        }

        public string Country_Estonia { 
            get { return "Estônia"; }
        }

        public string Country_Finland { 
            get { return "Finlândia"; }
        }

        public string Country_France { 
            get { return "França"; }
        }

        public string Country_Germany { 
            get { return "Alemanha"; }
        }

        public string Country_Greece { 
            get { return "Grécia"; }
        }

        public string Country_HongKong { 
            get { return "Hong Kong"; }
        }

        public string Country_Hungary { 
            get { return "Hungria"; }
        }

        public string Country_Iceland { 
            get { return "Islândia"; }
        }

        public string Country_India { 
            get { return "Índia"; }
        }

        public string Country_Indonesia { 
            get { return "Indonésia"; }
        }

        public string Country_Ireland { 
            get { return "Irlanda"; }
        }

        public string Country_Israel { 
            get { return "Israel"; }
        }

        public string Country_Italy { 
            get { return "Itália"; }
        }

        public string Country_Japan { 
            get { return "Japão"; }
        }

        public string Country_Kazakhstan { 
            get { return "Cazaquistão"; }
        }

        public string Country_Kuwait { 
            get { return "Kuwait"; }
        }

        public string Country_Latvia { 
            get { return "Letônia"; }
        }

        public string Country_Lebanon { 
            get { return "Líbano"; }
        }

        public string Country_Lithuania { 
            get { return "Lituânia"; }
        }

        public string Country_Luxembourg { 
            get { return "Luxemburgo"; }
        }

        public string Country_Malaysia { 
            get { return "Malásia"; }
        }

        public string Country_Malta { 
            get { return "Malta"; }
        }

        public string Country_Mexico { 
            get { return "México"; }
        }

        public string Country_Netherlands { 
            get { return "Holanda"; }
        }

        public string Country_NewZealand { 
            get { return "Nova Zelândia"; }
        }

        public string Country_Norway { 
            get { return "Noruega"; }
        }

        public string Country_Pakistan { 
            get { return "Paquistão"; }
        }

        public string Country_Paraguay { 
            get { return "Paraguai"; }
        }

        public string Country_Peru { 
            get { return "Peru"; }
        }

        public string Country_Philippines { 
            get { return "Filipinas"; }
        }

        /// <summary>
        /// Country_Pirate, Country_TableTennis and Country_UnitedNationsOfMiletix belong to the
        /// Country_ group and return text the same way as the other entries. Nothing in this class
        /// treats them differently.
        /// </summary>
        public string Country_Pirate { 
            get { return "Pirata"; }
        }

        public string Country_Poland { 
            get { return "Polônia"; }
        }

        public string Country_Portugal { 
            get { return "Portugal"; }
        }

        public string Country_Qatar { 
            get { return "Catar"; }
        }

        public string Country_Romania { 
            get { return "Romênia"; }
        }

        public string Country_Russia { 
            get { return "Rússia"; }
        }

        public string Country_SaudiArabia { 
            get { return "Arábia Saudita"; }
        }

        public string Country_Scotland { 
            get { return "Escócia"; }
        }

        public string Country_Singapore { 
            get { return "Cingapura"; }
        }

        public string Country_Slovakia { 
            get { return "Eslováquia"; }
        }

        public string Country_Slovenia { 
            get { return "Eslovênia"; }
        }

        public string Country_SouthAfrica { 
            get { return "África do Sul"; }
        }

        public string Country_SouthKorea { 
            get { return "Coreia do Sul"; }
        }

        public string Country_Spain { 
            get { return "Espanha"; }
        }

        public string Country_Sweden { 
            get { return "Suécia"; }
        }

        public string Country_Switzerland { 
            get { return "Suíça"; }
        }

        public string Country_TableTennis { 
            get { return "Tênis de Mesa"; }
        }

        public string Country_Taiwan { 
            get { return "Taiwan"; }
        }

        public string Country_Thailand { 
            get { return "Tailândia"; }
        }

        public string Country_Turkey { 
            get { return "Turquia"; }
        }

        public string Country_Ukraine { 
            get { return "Ucrânia"; }
        }

        public string Country_UnitedArabEmirates { 
            get { return "Emirados Árabes Unidos"; }
        }

        public string Country_UnitedKingdom { 
            get { return "Reino Unido"; }
        }

        public string Country_UnitedNationsOfMiletix { 
            get { return "Nações Unidas de Miletix"; }
        }

        public string Country_UnitedStates { 
            get { return "Estados Unidos"; }
        }

        public string Country_Uruguay { 
            get { return "Uruguai"; }
        }

        public string Country_Vietnam { 
            get { return "Vietnã"; }
        }

        public string Country_Wales { 
            get { return "País de Gales"; }
        }

        /// <summary>
        /// A fixed literal with no space before the digit; it is not built from a counter.
        /// </summary>
        public string Default_Name { 
            get { return "Jogador1"; }
        }

        public string DisconnectConfirm_Body { 
            get { return "Tem certeza que deseja desconectar e retornar à tela Início?"; }
        }

        public string DisconnectConfirm_Title { 
            get { return "Desconectar?"; }
        }

        public string DisqualificationSplash_P1Disqualification { 
            get { return "Você está fora!"; }
        }

        /// <summary>
        /// The P2 variant takes one placeholder, so "Jogador1" gives "Jogador1 desclassificado!".
        /// The P1 variant speaks to the player directly and has none.
        /// </summary>
        public string DisqualificationSplash_P2Disqualification { 
            get { return "{0} desclassificado!"; }
        }

        /// <summary>
        /// Has four placeholders, {0} through {3}, so string.Format needs at least four arguments
        /// or it throws FormatException. The "\r\n \r\n" sequence leaves a line holding a single
        /// space between the greeting and the main sentence.
        /// </summary>
        public string Email_Body { 
            get { return "Olá,\r\n \r\nEu tenho o Table Tennis Touch versão {0} no meu {1} ({2}) com {3} e isto é o que acho do mesmo..."; }
        }

        /// <summary>
        /// Descriptions exist only for suffixes 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25,
        /// twelve in all. EventName_00 to EventName_26 cover all twenty-seven numbers. A key built
        /// for a number without a description, such as EventDescription_01, has no property here.
        /// </summary>
        public string EventDescription_00 { 
            get { return "Wiff Waff atira bolas, você acerta quantas áreas puder. Fácil!"; }
        }

        public string EventDescription_02 { 
            get { return "Derrube quantos pinos puder em 90 segundos."; }
        }

        public string EventDescription_04 { 
            get { return "Rally! Faça o máximo de devoluções boas em 90 segundos."; }
        }

        public string EventDescription_07 { 
            get { return "Saque o máximo de bolas que puder dentro da casa em 90 segundos."; }
        }

        public string EventDescription_09 { 
            get { return "Faça um rally contra um oponente pedreira. Será que dá tempo?"; }
        }

        public string EventDescription_11 { 
            get { return "Rally mesas pequenas! Você consegue aguentar até a medalha de ouro?"; }
        }

        public string EventDescription_13 { 
            get { return "Domine o controle da bola acertando alvos em uma mesa dobrável."; }
        }

        public string EventDescription_16 { 
            get { return "Wiff Waff apareceu em 11º em um desafio de pinos mais difícil."; }
        }

        public string EventDescription_18 { 
            get { return "Os alvos são menores e as bolas serão mais rápidas."; }
        }

        public string EventDescription_20 { 
            get { return "Faça um rally em mesas pequenas contra um oponente com giro pedreira!"; }
        }

        public string EventDescription_22 { 
            get { return "Meia Mesa acabou de ficar mais difícil - os círculos não vão esperar!!"; }
        }

        public string EventDescription_25 { 
            get { return "Saque nas casas rapidamente para recuperar o tempo necessário."; }
        }

        public string EventDetails_ArenaTitle { 
            get { return "Arena:"; }
        }

        public string EventDetails_Challenge { 
            get { return "Desafio:"; }
        }

        public string EventDetails_Challenger { 
            get { return "Desafiador:"; }
        }

        public string EventDetails_EventType { 
            get { return "Tipo de Evento:"; }
        }

        public string EventDetails_GameStyle { 
            get { return "Estilo de Jogo:"; }
        }

        public string EventDetails_MiniGame { 
            get { return "mini jogo"; }
        }

        public string EventDetails_SessionCoach { 
            get { return "Técnico da Sessão:"; }
        }

        public string EventDetails_SessionDetails { 
            get { return "Detalhes da Sessão:"; }
        }

        public string EventDetails_SpecialGuest { 
            get { return "Convidado Especial:"; }
        }

        public string EventDetails_Throwdown { 
            get { return "mano a mano"; }
        }

        public string EventDetails_TopPrize { 
            get { return "Maior Prêmio:"; }
        }

        public string EventDetails_Tournament { 
            get { return "torneio"; }
        }

        public string EventDetails_Training { 
            get { return "treinamento"; }
        }

        public string EventName_00 { 
            get { return "Áreas de Precisão"; }
        }

        /// <summary>
        /// Several event names keep English words inside the Portuguese frame ("Torneio ...", "Liga
        /// ..."). Those words are plain literal text like the rest.
        /// </summary>
        public string EventName_01 { 
            get { return "Torneio Rubber Vision"; }
        }

        public string EventName_02 { 
            get { return "Pinos"; }
        }

        public string EventName_03 { 
            get { return "Desafio de Chaudhary"; }
        }

        public string EventName_04 { 
            get { return "Mais Devoluções"; }
        }

        public string EventName_05 { 
            get { return "Vantagem de Vásquez"; }
        }

        public string EventName_06 { 
            get { return "Liga Completely Batty"; }
        }

        public string EventName_07 { 
            get { return "Casinha"; }
        }

        public string EventName_08 { 
            get { return "Campões dos Clubes"; }
        }

        public string EventName_09 { 
            get { return "Mais Devoluções II"; }
        }

        public string EventName_10 { 
            get { return "Evento Satélite Spin Doctors"; }
        }

        public string EventName_11 { 
            get { return "Quadras"; }
        }

        public string EventName_12 { 
            get { return "Esconderijo do Halvorsen"; }
        }

        public string EventName_13 { 
            get { return "Meia Mesa"; }
        }

        public string EventName_14 { 
            get { return "Briga do Bengtsson"; }
        }

        public string EventName_15 { 
            get { return "Liga Short Back And Sides"; }
        }

        public string EventName_16 { 
            get { return "Pinos II"; }
        }

        public string EventName_17 { 
            get { return "Avaliação Nacional"; }
        }

        public string EventName_18 { 
            get { return "Áreas de Precisão II"; }
        }

        public string EventName_19 { 
            get { return "Torneio Fechado Slick Dangerous"; }
        }

        public string EventName_20 { 
            get { return "Quadras II"; }
        }

        public string EventName_21 { 
            get { return "Ferreira Rocher"; }
        }

        public string EventName_22 { 
            get { return "Meia Mesa II"; }
        }

        public string EventName_23 { 
            get { return "Schulz na Chincha"; }
        }

        public string EventName_24 { 
            get { return "Liga High Hits Hyper"; }
        }

        public string EventName_25 { 
            get { return "Casinha II"; }
        }

        public string EventName_26 { 
            get { return "Campeonatos Mundiais"; }
        }

        /// <summary>
        /// The "1Title" keys return base names from the numbered series with " I" appended:
        /// EventName_00 "Áreas de Precisão" becomes "Áreas de Precisão I", and the same holds for
        /// 02, 04, 07, 11 and 13. The "II" forms sit in the numbered series at 09, 16, 18, 20, 22
        /// and 25. As a result, the three strings for one event type are spread over two key
        /// styles.
        /// </summary>
        public string EventName_AccuracyZones1Title { 
            get { return "Áreas de Precisão I"; }
        }

        public string EventName_HalfTable1Title { 
            get { return "Meia Mesa I"; }
        }

        public string EventName_LittleHouses1Title { 
            get { return "Casinha I"; }
        }

        public string EventName_MostReturns1Title { 
            get { return "Mais Devoluções I"; }
        }

        public string EventName_Skittles1Title { 
            get { return "Pinos I"; }
        }

        public string EventName_Squares1Title { 
            get { return "Quadras I"; }
        }

        /// <summary>
        /// Two placeholders split over two lines by CR LF. Formatting with (11, 2) gives "de 1 a
        /// 11" on the first line and "partida 2" on the second.
        /// </summary>
        public string EventSheet_InAFirstToMatch { 
            get { return "de 1 a {0}\r\npartida {1}"; }
        }

        public string EventSheet_Next { 
            get { return "próximo"; }
        }

        /// <summary>
        /// Two placeholders: ("Jogador1", "Jogador2") gives "Jogador1 vs. Jogador2. Boa sorte!".
        /// Fewer than two arguments throws FormatException.
        /// </summary>
        public string EventSheet_P1VsP2GoodLuck { 
            get { return "{0} vs. {1}. Boa sorte!"; }
        }

        public string EventSheet_Title { 
            get { return "evento"; }
        }

        /// <summary>
        /// The Guest and Host footers both take one name. The guest text names the other player as
        /// the one choosing; the host text addresses the player by name.
        /// </summary>
        public string EventTypeSelect_FooterGuest { 
            get { return "Aguardando {0} selecionar o tipo de jogo"; }
        }

        public string EventTypeSelect_FooterHost { 
            get { return "{0}, você é o anfitrião! Agora escolha seu tipo de jogo..."; }
        }

        public string fault_EM { 
            get { return "falta!"; }
        }

        public string final { 
            get { return "final"; }
        }

        /// <summary>
        /// Each match-format string spells out its target score and set count as fixed text, and
        /// nothing here is formatted. MatchIntroduction_FirstTo builds a similar phrase from two
        /// placeholders instead.
        /// </summary>
        public string First_to_11_Best_of_3 { 
            get { return "De 1 a 11, Melhor de 3"; }
        }

        public string First_to_11_Best_of_5 { 
            get { return "De 1 a 11, Melhor de 5"; }
        }

        public string First_to_11_Single_Set { 
            get { return "De 1 a 11, Um Set"; }
        }

        public string First_to_5_Best_of_3 { 
            get { return "De 1 a 5, Melhor de 3"; }
        }

        public string First_to_5_Single_Set { 
            get { return "De 1 a 5, Um Set"; }
        }

        public string ForfeitConfirm_Body { 
            get { return "Se você sair agora, não ganhará seu bônus Prestígio Bom Perdedor."; }
        }

        public string ForfeitConfirm_Title { 
            get { return "Desistir?"; }
        }

        public string ForfeitSplash_Text { 
            get { return "{0} desiste!"; }
        }

        public string Game_Service_Play { 
            get { return "Play Games"; }
        }

        public string GameResults_BestOfFive { 
            get { return "(melhor de cinco)"; }
        }

        public string GameResults_BestOfOne { 
            get { return "(melhor de um)"; }
        }

        public string GameResults_BestOfThree { 
            get { return "(melhor de três)"; }
        }

        /// <summary>
        /// One placeholder: 2 gives "Jogo 2!".
        /// </summary>
        public string GameResults_Title { 
            get { return "Jogo {0}!"; }
        }

        public string GameService_AreYouSignedInToGameCenter { 
            get { return "Você se registrou no Game Center?"; }
        }

        public string GameService_SignIn { 
            get { return "Registrar"; }
        }

        public string GameService_UpgradeRequired { 
            get { return "Atualização necessária"; }
        }

        /// <summary>
        /// A space and a CR LF end the first sentence, and a second CR LF leaves an empty line
        /// before the question.
        /// </summary>
        public string GameService_YouNeedToUpgradeYourGooglePlay { 
            get { return "Você precisa fazer a atualização de seu app Google Play Services. \r\n\r\nDeseja fazer upgrade agora?"; }
        }

        public string GameService_YoureNotSignedIn { 
            get { return "Você não está registrado no Game Center. Faça isso e retorne!"; }
        }

        public string GameServiceMenuView_Achievements { 
            get { return "realizações"; }
        }

        public string GameServiceMenuView_Goodbye { 
            get { return "Adeus!"; }
        }

        public string GameServiceMenuView_Leaderboards { 
            get { return "classificação"; }
        }

        public string GameServiceMenuView_WelcomePlayer { 
            get { return "Bem-vindo, {0}"; }
        }

        public string get_ready_EM { 
            get { return "prepare-se!"; }
        }

        public string GlassTable_ExtraTime { 
            get { return "tempo extra"; }
        }

        public string Group_Based_Knockout { 
            get { return "Derrota em Grupo"; }
        }

        public string group_stage { 
            get { return "fase de grupos"; }
        }

        public string GroupBasedKnockoutEvent_ChampionshipPoint { 
            get { return "ponto de campeonato"; }
        }

        /// <summary>
        /// The three GroupStageExit strings carry the finishing position as fixed text ("2º de 4",
        /// "3º de 4", "4º de 4") rather than a placeholder, so each position needs its own
        /// property.
        /// </summary>
        public string GroupBasedKnockoutEvent_GroupStageExit2Of4 { 
            get { return "Saída da fase de grupos (2º de 4)"; }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit3Of4 { 
            get { return "Saída da fase de grupos (3º de 4)"; }
        }

        public string GroupBasedKnockoutEvent_GroupStageExit4Of4 { 
            get { return "Saída da fase de grupos (4º de 4)"; }
        }

        public string High_Score { 
            get { return "Grande Pontuação"; }
        }

        /// <summary>
        /// The escaped \" sequences make the returned text begin and end with a literal
        /// double-quote character, so the speech marks are part of the value. The same holds for
        /// every HowToPlay_*Description2 entry, for Tutorial_NameEntryScreen, and for the
        /// Tutorial_*ScreenInstruction entries.
        /// </summary>
        public string HowToPlay_AccuracyZones1Description2 { 
            get { return "\"Varie suas batidas para acertar todas as áreas.\""; }
        }

        public string HowToPlay_AccuracyZones2Description2 { 
            get { return "\"Consistência é a chave para o sucesso!\""; }
        }

        public string HowToPlay_HalfTable1Description2 { 
            get { return "\"Concentre-se em multiplicadores para conseguir uma pontuação alta.\""; }
        }

        public string HowToPlay_HalfTable2Description2 { 
            get { return "\"Sim, é difícil! Jogue pelos multiplicadores, não pelos alvos mais valiosos.\""; }
        }

        public string HowToPlay_HowToPlay { 
            get { return "como jogar"; }
        }

        public string HowToPlay_LittleHouses1Description2 { 
            get { return "\"Você precisa girar a bola - lembre-se daquele Saque Avançado!\""; }
        }

        public string HowToPlay_LittleHouses2Description2 { 
            get { return "\"Tempo é essencial, portanto seja rápido!\""; }
        }

        public string HowToPlay_MostReturns1Description2 { 
            get { return "\"Força e concentração são a chave aqui.\""; }
        }

        public string HowToPlay_MostReturns2Description2 { 
            get { return "\"Ganhe bônus de tempo fazendo a bola passar por ele. Mas não tanto!\""; }
        }

        public string HowToPlay_Skittles1Description2 { 
            get { return "\"Trace linhas retas da bola até o pino.\""; }
        }

        public string HowToPlay_Skittles2Description2 { 
            get { return "\"Movimentos longos e rápidos dão mais poder à bola.\""; }
        }

        public string HowToPlay_Squares1Description2 { 
            get { return "\"Relaxe, respire e concentre-se.\""; }
        }

        public string HowToPlay_Squares2Description2 { 
            get { return "\"Essa parece impossível. Mas não é. Aumente esse multiplicador!\""; }
        }

        /// <summary>
        /// In-game notifications are grouped into categories with two-digit suffixes, such as
        /// Fantastic01 to 07 and Good01 to 14. Only BadServe01 and Good05 contain a {0}
        /// placeholder. If a whole category is passed through string.Format with a name, entries
        /// without a placeholder ignore the argument and come back unchanged.
        /// </summary>
        public string InGameNotifications_Ace01 { 
            get { return "ace!"; }
        }

        public string InGameNotifications_BadServe01 { 
            get { return "Foco, {0}!"; }
        }

        public string InGameNotifications_BadServe02 { 
            get { return "um saque incomum"; }
        }

        public string InGameNotifications_BadServe03 { 
            get { return "mantenha o foco"; }
        }

        public string InGameNotifications_BadServe04 { 
            get { return "esse não é seu saque normal"; }
        }

        public string InGameNotifications_CpuAttackedBasicServe01 { 
            get { return "vai precisar de um saque maior!"; }
        }

        public string InGameNotifications_CpuAttackedBasicServe02 { 
            get { return "lembre-se de seu saque avançado"; }
        }

        public string InGameNotifications_Fantastic01 { 
            get { return "excelente!"; }
        }

        public string InGameNotifications_Fantastic02 { 
            get { return "excepcional!"; }
        }

        public string InGameNotifications_Fantastic03 { 
            get { return "classe A!"; }
        }

        public string InGameNotifications_Fantastic04 { 
            get { return "impecável!"; }
        }

        public string InGameNotifications_Fantastic05 { 
            get { return "simplesmente perfeito!"; }
        }

        public string InGameNotifications_Fantastic06 { 
            get { return "sensacional!"; }
        }

        public string InGameNotifications_Fantastic07 { 
            get { return "fantástico!"; }
        }

        /// <summary>
        /// Good is the largest category, with fourteen entries and contiguous suffixes 01 through
        /// 14. Good05 ("Boa, {0}!") is the one that needs an argument.
        /// </summary>
        public string InGameNotifications_Good01 { 
            get { return "Isso!"; }
        }

        public string InGameNotifications_Good02 { 
            get { return "genial!"; }
        }

        public string InGameNotifications_Good03 { 
            get { return "irado!"; }
        }

        public string InGameNotifications_Good04 { 
            get { return "truco!"; }
        }

        public string InGameNotifications_Good05 { 
            get { return "Boa, {0}!"; }
        }

        public string InGameNotifications_Good06 { 
            get { return "engula essa!"; }
        }

        public string InGameNotifications_Good07 { 
            get { return "impressionante!"; }
        }

        public string InGameNotifications_Good08 { 
            get { return "Boa!"; }
        }

        public string InGameNotifications_Good09 { 
            get { return "beijo no ombro!"; }
        }

        public string InGameNotifications_Good10 { 
            get { return "movimento perfeito!"; }
        }

        public string InGameNotifications_Good11 { 
            get { return "bom trabalho!"; }
        }

        public string InGameNotifications_Good12 { 
            get { return "detonou!"; }
        }

        public string InGameNotifications_Good13 { 
            get { return "bela jogada!"; }
        }

        public string InGameNotifications_Good14 { 
            get { return "demais!"; }
        }

        public string InGameNotifications_Great01 { 
            get { return "lindo!"; }
        }

        public string InGameNotifications_Great02 { 
            get { return "ping pong tranquilo!"; }
        }

        public string InGameNotifications_Great03 { 
            get { return "um deus entre os homens!"; }
        }

        public string InGameNotifications_Long01 { 
            get { return "mandou ver!"; }
        }

        public string InGameNotifications_LostLongRally01 { 
            get { return "depois de tudo!"; }
        }

        public string InGameNotifications_LostLongRally02 { 
            get { return "boa tentativa!"; }
        }

        public string InGameNotifications_LostLongRally03 { 
            get { return "o jogo é duro com esse aí"; }
        }

        public string InGameNotifications_LostLongRally04 { 
            get { return "que azar!"; }
        }

        public string InGameNotifications_LostLongRally05 { 
            get { return "falta de sorte!"; }
        }

        public string InGameNotifications_LostOnEdge01 { 
            get { return "uma linha da sorte"; }
        }

        public string InGameNotifications_LostOnEdge02 { 
            get { return "quase!"; }
        }

        public string InGameNotifications_LostOnEdge03 { 
            get { return "bem na linha!"; }
        }

        public string InGameNotifications_LostOnNet01 { 
            get { return "cuidado com a rede!"; }
        }

        public string InGameNotifications_LostOnNet02 { 
            get { return "bola na rede!"; }
        }

        public string InGameNotifications_LostOnNet03 { 
            get { return "rede!"; }
        }

        public string InGameNotifications_LostPoint01 { 
            get { return "que má sorte!"; }
        }

        public string InGameNotifications_MissedServe01 { 
            get { return "Dã-ã!"; }
        }

        public string InGameNotifications_MissedServe02 { 
            get { return "ah, não!"; }
        }

        public string InGameNotifications_Placement01 { 
            get { return "boa jogada!"; }
        }

        public string InGameNotifications_SideSpin01 { 
            get { return "bom giro lateral!"; }
        }

        public string InGameNotifications_SideSpin02 { 
            get { return "bom punho!"; }
        }

        public string InGameNotifications_SmashGood01 { 
            get { return "que arraso"; }
        }

        public string InGameNotifications_SmashGood02 { 
            get { return "arrasou!"; }
        }

        public string InGameNotifications_SmashGreat01 { 
            get { return "caraca!"; }
        }

        public string InGameNotifications_SmashGreat02 { 
            get { return "puro poder!"; }
        }

        public string InGameNotifications_SmashGreat03 { 
            get { return "só existe um!"; }
        }

        public string InGameNotifications_Stamina01 { 
            get { return "rally brilhante!"; }
        }

        public string InGameNotifications_Stamina02 { 
            get { return "estamina incrível!"; }
        }

        public string InGameNotifications_Stamina03 { 
            get { return "maratona de rally!"; }
        }

        public string InGameNotifications_Volley01 { 
            get { return "deixe a bola quicar!"; }
        }

        public string InGameNotifications_Volley02 { 
            get { return "a bola tem que quicar primeiro!"; }
        }

        /// <summary>
        /// Returns the same phrase as PlayerCards_AllGoldLevelBody, left untranslated. The two are
        /// separate keys.
        /// </summary>
        public string King_Pong { 
            get { return "King Pong"; }
        }

        public string Knockout { 
            get { return "Mata-mata"; }
        }

        public string KnockoutEvent_FirstRoundExit { 
            get { return "Saída na 1ª rodada"; }
        }

        public string KnockoutEvent_SecondRoundExit { 
            get { return "Saída na 2ª rodada"; }
        }

        public string KnockoutEvent_TournamentPoint { 
            get { return "ponto de torneio"; }
        }

        /// <summary>
        /// One placeholder for an event name. Formatting with EventName_01's value gives "As
        /// Quartas de Final do Torneio Rubber Vision.". KnockoutVertical_Quarters formats the same
        /// way but ends without the period.
        /// </summary>
        public string KnockoutHorizontal_Quarters { 
            get { return "As Quartas de Final do {0}."; }
        }

        public string KnockoutHorizontal_Round2 { 
            get { return "Rodada 2 do {0}."; }
        }

        public string KnockoutHorizontal_Start { 
            get { return "Bem-vindo ao {0}. Boa sorte!"; }
        }

        public string KnockoutVertical_Quarters { 
            get { return "As Quartas de Final do {0}"; }
        }

        public string KnockoutVertical_Start { 
            get { return "O {0} começa com uma fase de grupos. Boa sorte!"; }
        }

        public string League { 
            get { return "Liga"; }
        }

        /// <summary>
        /// The league-table column headers are single lowercase letters: "j", "c", "p", "d" and "v"
        /// for GamesPlayed, GoalsConceded, GoalsScored, Losses and Wins, plus "pts" for
        /// LeagueTable_Pts.
        /// </summary>
        public string LeagueTable_GamesPlayed { 
            get { return "j"; }
        }

        public string LeagueTable_GoalsConceded { 
            get { return "c"; }
        }

        public string LeagueTable_GoalsScored { 
            get { return "p"; }
        }

        /// <summary>
        /// Ends with a space after the period, and formatting keeps it. Passing "2º" gives "Você
        /// terminou a Fase de Grupos em 2º lugar. " including the trailing space.
        /// </summary>
        public string LeagueTable_GroupStageSummaryTicker { 
            get { return "Você terminou a Fase de Grupos em {0} lugar. "; }
        }

        /// <summary>
        /// The match total is fixed text, "de 3" here and "de 5" in LeagueTable_StandingsTicker;
        /// only the current match number and a name are placeholders. Formatting {0} with 2 gives
        /// "Partida 2 de 3 ...".
        /// </summary>
        public string LeagueTable_GroupStageTicker { 
            get { return "Partida {0} de 3 da Fase de Grupos {1}."; }
        }

        public string LeagueTable_KnockoutsTicker { 
            get { return "Para os mata-matas!"; }
        }

        public string LeagueTable_LeagueStandings { 
            get { return "posições na liga"; }
        }

        public string LeagueTable_Losses { 
            get { return "d"; }
        }

        public string LeagueTable_MatchesCompleted { 
            get { return "partidas concluídas"; }
        }

        /// <summary>
        /// Three placeholders: ("Jogador1", "2º", 6) gives "Jogador1 terminou em 2º (de 6)".
        /// </summary>
        public string LeagueTable_MatchesFinished { 
            get { return "{0} terminou em {1} (de {2})"; }
        }

        public string LeagueTable_Pts { 
            get { return "pts"; }
        }

        public string LeagueTable_StandingsSummaryCongratulationsTicker { 
            get { return "Parabéns!"; }
        }

        public string LeagueTable_StandingsSummaryTicker { 
            get { return "Você terminou em {0} na {1}."; }
        }

        public string LeagueTable_StandingsTicker { 
            get { return "Partida {0} de 5 na {1}."; }
        }

        public string LeagueTable_StandingsTickerLastMatch { 
            get { return "É a última partida na {0}. Boa sorte!"; }
        }

        /// <summary>
        /// Two placeholders on three lines. The two names sit above and below a middle line reading
        /// "vs.".
        /// </summary>
        public string LeagueTable_VS { 
            get { return "{0}\r\nvs.\r\n{1}"; }
        }

        public string LeagueTable_Wins { 
            get { return "v"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_But { 
            get { return "mas"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouLost { 
            get { return "você perdeu!"; }
        }

        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague { 
            get { return "você venceu a liga!"; }
        }

        /// <summary>
        /// The vertical bar is an ordinary character to string.Format and is returned as is. This
        /// is the only value in the class that contains it; Lessons_Serve and Lessons_Spin are
        /// single words.
        /// </summary>
        public string Lessons_AdvancedServe { 
            get { return "saque|avançado"; }
        }

        public string Lessons_Serve { 
            get { return "saque"; }
        }

        public string Lessons_Spin { 
            get { return "giro"; }
        }

        public string Lessons_Title { 
            get { return "lições"; }
        }

        public string Level_Unlocked { 
            get { return "Nível desbloqueado"; }
        }

        /// <summary>
        /// Opens with "..." and uses "\r\n\r\n" for a blank line. It continues the sentence started
        /// by LittleHouseLegacyDialog_Title, which ends in "...".
        /// </summary>
        public string LittleHouseLegacyDialog_Body { 
            get { return "... mesmo para um computador! \r\n\r\nVocê precisará usar seu Saque Avançado para fazer essa jogada. Lembre-se de seu treinamento (e TOQUE DUAS VEZES para sacar como um profissional)."; }
        }

        public string LittleHouseLegacyDialog_Title { 
            get { return "Isso é impossível..."; }
        }

        public string Lobby_AcceptRequestBody { 
            get { return "Você quer jogar, {0}?"; }
        }

        public string Lobby_AcceptRequestTitle { 
            get { return "Aceitar convite?"; }
        }

        public string Lobby_ConnectingP2Body { 
            get { return "Estamos conectando você."; }
        }

        public string Lobby_ConnectingP2Title { 
            get { return "Conectando você agora..."; }
        }

        public string Lobby_ConnectionFailBody { 
            get { return "Não pudemos conectá-lo agora. Verifique esses plugues e tente novamente!"; }
        }

        public string Lobby_ConnectionFailTitle { 
            get { return "Falha de conexão!"; }
        }

        public string Lobby_Discovering { 
            get { return "Procurando por um oponente em sua rede local."; }
        }

        public string Lobby_FailedHandshakingBody { 
            get { return "Seu oponente não está falando coisa com coisa. Sinto muito."; }
        }

        public string Lobby_FailedHandshakingTitle { 
            get { return "Falha em aperto de mão"; }
        }

        /// <summary>
        /// Doubled braces are the escape for a literal brace in .NET composite formatting. Passed
        /// through string.Format, "{{GameService}}" becomes "{GameService}" and needs no argument;
        /// returned without formatting, both braces stay doubled. The same token appears in
        /// Lobby_GameCenterFailTitle, LostConnectionGameCenter_Body and ModeSelect_Footer.
        /// </summary>
        public string Lobby_GameCenterFailBody { 
            get { return "Algo deu errado com o {{GameService}}. Tente novamente mais tarde."; }
        }

        public string Lobby_GameCenterFailTitle { 
            get { return "Falha no {{GameService}}!"; }
        }

        public string Lobby_Inbox { 
            get { return "Caixa de entrada"; }
        }

        public string Lobby_InviteExpiredBody { 
            get { return "O convite não está mais disponível. Sinto muito."; }
        }

        public string Lobby_InviteExpiredTitle { 
            get { return "O convite expirou"; }
        }

        public string Lobby_NetworkErrorBody { 
            get { return "Verifique sua conexão de internet e tente novamente."; }
        }

        public string Lobby_NetworkErrorTitle { 
            get { return "Falha de rede!"; }
        }

        public string Lobby_NoInternetBody { 
            get { return "Verifique se você está conectado à Internet e se não está em Modo Avião."; }
        }

        public string Lobby_NoWifiBody { 
            get { return "Verifique se você está no wi-fi local e se não está em Modo Avião."; }
        }

        public string Lobby_P1NeedsToUpgradeBody { 
            get { return "Você tem que estar com a versão mais recente do Table Tennis Touch, como {0}!"; }
        }

        public string Lobby_P1NeedsToUpgradeButton { 
            get { return "atualizar de graça"; }
        }

        public string Lobby_P1NeedsToUpgradeTitle { 
            get { return "Atualização necessária"; }
        }

        public string Lobby_P2NeedsToUpgradeBody { 
            get { return "{0} precisa atualizar para a sua versão do Table Tennis Touch."; }
        }

        public string Lobby_P2NeedsToUpgradeTitle { 
            get { return "Seu amigo está muito atrasado"; }
        }

        public string Lobby_PlayAFriend { 
            get { return "Jogue com um amigo"; }
        }

        public string Lobby_Presenting { 
            get { return "Você está conectado! Vamos jogar!"; }
        }

        public string Lobby_QuickGame { 
            get { return "Jogo Rápido"; }
        }

        public string Lobby_RequestDeclinedBody { 
            get { return "Que estranho."; }
        }

        public string Lobby_RequestDeclinedTitle { 
            get { return "Seu amigo disse 'não'"; }
        }

        public string Lobby_RequestSentBody { 
            get { return "Aguardando {0} aceitar."; }
        }

        public string Lobby_RequestSentTitle { 
            get { return "Convite enviado"; }
        }

        public string Lobby_SearchingTicker { 
            get { return "O lobby está calmo agora, mas continuaremos transmitindo..."; }
        }

        public string Lobby_SearchTheLobby { 
            get { return "Buscar no lobby"; }
        }

        public string Lobby_SelectOption { 
            get { return "Selecionar opção:"; }
        }

        public string Lobby_SendInvite { 
            get { return "Enviar convite"; }
        }

        public string Lobby_StatusAcceptingInvitation { 
            get { return "Aceitando..."; }
        }

        public string Lobby_StatusRoomConnected { 
            get { return "Conectando..."; }
        }

        public string Lobby_StatusSendingInvitation { 
            get { return "Aguardando..."; }
        }

        public string Lobby_TimedOutBody { 
            get { return "{0} não está respondendo."; }
        }

        public string Lobby_TimedOutHandshakingBody { 
            get { return "Seu oponente não respondeu a tempo. Sinto muito."; }
        }

        public string Lobby_TimedOutHandshakingTitle { 
            get { return "Tempo limite de conexão"; }
        }

        public string Lobby_TimedOutTitle { 
            get { return "Sem resposta"; }
        }

        public string Lobby_TypeTicker { 
            get { return "Evite os tempos de espera no lobby - convide um amigo para jogar!"; }
        }

        /// <summary>
        /// Shares its first sentence and blank line with LostConnection_Body_LocalOnly. The
        /// LocalOnly form leaves out the sentence about the opponent's connection or distance.
        /// </summary>
        public string LostConnection_Body { 
            get { return "A ligação entre você e seu oponente está muito fraca para jogos rápidos. \r\n\r\nSeu oponente pode ter uma conexão de internet ruim ou estar muito longe. Tente novamente."; }
        }

        public string LostConnection_Body_LocalOnly { 
            get { return "A ligação entre você e seu oponente está muito fraca para jogos rápidos. \r\n\r\nTente novamente."; }
        }

        public string LostConnection_Title { 
            get { return "Conexão fraca"; }
        }

        public string LostConnectionGameCenter_Body { 
            get { return "{{GameService}} encerrou sua conexão. Sacanagem."; }
        }

        public string MainMenu_Arcade { 
            get { return "arcade"; }
        }

        public string MainMenu_Audio { 
            get { return "áudio"; }
        }

        public string MainMenu_Career { 
            get { return "carreira"; }
        }

        public string MainMenu_Controls { 
            get { return "controles"; }
        }

        public string MainMenu_Language { 
            get { return "idioma"; }
        }

        public string MainMenu_Multiplayer { 
            get { return "multiplayer"; }
        }

        public string MainMenu_Options { 
            get { return "opções"; }
        }

        public string MainMenu_QuickGame { 
            get { return "jogo rápido"; }
        }

        public string MainMenu_Tutorial { 
            get { return "tutorial"; }
        }

        public string MainMenuView_AreYouSureYouWantToLeaveTTT { 
            get { return "Tem certeza que deseja sair do Table Tennis Touch?"; }
        }

        public string MainMenuView_LetsHitSomeBalls { 
            get { return "Olá {0}, vamos sacar algumas bolas!"; }
        }

        public string match_point { 
            get { return "ponto da partida"; }
        }

        public string match_results { 
            get { return "resultados da partida"; }
        }

        /// <summary>
        /// Two placeholders. Formatting (11, "um set"), using single_set's value, gives "1 a 11, um
        /// set".
        /// </summary>
        public string MatchIntroduction_FirstTo { 
            get { return "1 a {0}, {1}"; }
        }

        public string MatchMakingCard_Select { 
            get { return "Quem convidar:"; }
        }

        public string MatchResults_GameResults { 
            get { return "resultados do jogo"; }
        }

        public string MatchResults_MatchStatistics { 
            get { return "Estatísticas da partida"; }
        }

        /// <summary>
        /// Three labels joined by CR LF, so the string spans three lines.
        /// MatchResults_PointsForWinning is built the same way, also with three lines.
        /// </summary>
        public string MatchResults_PointsAgainst { 
            get { return "Pontos contra:\r\nNão forçados:\r\nFaltas de saque:"; }
        }

        public string MatchResults_PointsForWinning { 
            get { return "Pontos a favor:\r\nLances ganhos:\r\nAces:"; }
        }

        public string MatchStatus_Go { 
            get { return "vai"; }
        }

        public string MatchStatus_LetSubtitle { 
            get { return "replay do saque"; }
        }

        public string MatchStatus_LetTitle { 
            get { return "deixar"; }
        }

        public string MatchStatus_SuddenDeathSubtitle { 
            get { return "o próximo ponto vence!"; }
        }

        public string MatchStatus_SuddenDeathTitle { 
            get { return "morte súbita"; }
        }

        /// <summary>
        /// The subtitle states a two-point margin as fixed text, while
        /// MatchStatus_SuddenDeathSubtitle states a single-point finish. Neither holds a
        /// placeholder.
        /// </summary>
        public string MatchStatus_TieBreakSubtitle { 
            get { return "2 pontos consecutivos necessários para vencer!"; }
        }

        public string MatchStatus_TieBreakTitle { 
            get { return "tie-break"; }
        }

        public string MatchStatus_YouReceiveTitle { 
            get { return "você recebe"; }
        }

        public string MatchStatus_YourServeTitle { 
            get { return "você saca"; }
        }

        public string Max_Multiplier { 
            get { return "Multiplicador Máximo"; }
        }

        public string MiniGameSelect_GlassTableTitle { 
            get { return "Mesa de Vidro"; }
        }

        public string MiniGameSelect_SessionDetails { 
            get { return "É uma corrida pelos alvos e alta pontuação. Faça um combo para ter multiplicadores!"; }
        }

        /// <summary>
        /// The Guest ticker takes the host's name as its one placeholder, while the Host ticker is
        /// fixed text.
        /// </summary>
        public string MiniGameSelect_TickerGuest { 
            get { return "Aguardando {0} apertar jogar"; }
        }

        public string MiniGameSelect_TickerHost { 
            get { return "Aperte jogar para começar."; }
        }

        public string minis { 
            get { return "minis"; }
        }

        public string ModeSelect_Footer { 
            get { return "Escolha jogar em seu wi-fi local ou online com {{GameService}}."; }
        }

        public string ModeSelect_Local { 
            get { return "local"; }
        }

        public string ModeSelect_Online { 
            get { return "online"; }
        }

        /// <summary>
        /// The Bonus text has no space between the number and "s", while MostReturns_Penalty has
        /// one. So 5 formats as "5s de bônus" here and "5 s de penalidade" there.
        /// </summary>
        public string MostReturns_Bonus { 
            get { return "{0}s de bônus"; }
        }

        public string MostReturns_Penalty { 
            get { return "{0} s de penalidade"; }
        }

        public string MultiplayerMatchResults_Aborted { 
            get { return "partida abandonada"; }
        }

        public string MultiplayerMatchResults_Disqualification { 
            get { return "Fora"; }
        }

        public string MultiplayerMatchResults_Forfeit { 
            get { return "desistência"; }
        }

        public string MultiplayerMatchResults_GoodSport { 
            get { return "Bom Perdedor"; }
        }

        public string MultiplayerMatchResults_LevelBonus { 
            get { return "Bônus do Nível"; }
        }

        public string MultiplayerMatchResults_LuckyDip { 
            get { return "sorteio"; }
        }

        public string MultiplayerMatchResults_New { 
            get { return "novo!"; }
        }

        public string MultiplayerMatchResults_Rematch { 
            get { return "revanche"; }
        }

        public string MultiplayerMatchResults_Total { 
            get { return "total"; }
        }

        public string MultiplayerMatchResults_Winner { 
            get { return "Vencedor"; }
        }

        public string MultiplayerMatchResults_WonByDefault { 
            get { return "vence por padrão"; }
        }

        public string MultiplayerMatchResultsSplash_Lose { 
            get { return "Você perdeu!"; }
        }

        public string New_Event_Unlocked { 
            get { return "Novo evento desbloqueado"; }
        }

        public string New_Skin { 
            get { return "Nova pele"; }
        }

        public string New_Weapon { 
            get { return "Nova arma"; }
        }

        /// <summary>
        /// Pairs with yes, which returns "sim"; both are lowercase.
        /// </summary>
        public string no { 
            get { return "não"; }
        }

        public string No_network_found { 
            get { return "Nenhuma rede encontrada"; }
        }

        public string OpponentQuit_Body { 
            get { return "Seu amigo saiu. Foi algo que você disse?"; }
        }

        /// <summary>
        /// The title carries the name placeholder ("Jogador1" gives "Jogador1 saiu!"), while
        /// OpponentQuit_Body is fixed text.
        /// </summary>
        public string OpponentQuit_Title { 
            get { return "{0} saiu!"; }
        }

        public string OptionsController_ChangeTheGameLanguage { 
            get { return "Mude o idioma do jogo."; }
        }

        public string OptionsController_Restore { 
            get { return "restaurar"; }
        }

        public string OptionsController_TailorTheGameToSuitYou { 
            get { return "Arrume o jogo para se ajustar a você, ou descubra quem fez isso!"; }
        }

        public string OptionsCredits_Strap { 
            get { return "Chega mais, diga olá!"; }
        }

        public string OptionsCredits_Title { 
            get { return "créditos"; }
        }

        public string OptionsCredits_Version { 
            get { return "Versão {0}"; }
        }

        public string OptionsLanguage_Apply { 
            get { return "aplicar"; }
        }

        public string OptionsLanguage_LanguageDialogueBody { 
            get { return "Table Tennis Touch será reiniciado no idioma selecionado."; }
        }

        public string OptionsLanguage_LanguageDialogueTitle { 
            get { return "Mudar idioma?"; }
        }

        public string OptionsLanguage_Title { 
            get { return "idioma"; }
        }

        public string OverlayMessages_ChangeEnds { 
            get { return "mudar finais"; }
        }

        public string OverlayMessages_GamePoint { 
            get { return "ponto do jogo"; }
        }

        public string OverlayMessages_ReplayPoint { 
            get { return "volta o ponto"; }
        }

        /// <summary>
        /// One name placeholder inside a lowercase sentence: "Jogador1" gives "aguardando Jogador1
        /// sacar".
        /// </summary>
        public string OverlayMessages_WaitingForPlayerToServe { 
            get { return "aguardando {0} sacar"; }
        }

        public string OverlayMessages_YouLose { 
            get { return "você perdeu!"; }
        }

        public string OverlayMessages_YouNeedToServe { 
            get { return "Você precisa sacar!"; }
        }

        public string OverlayMessages_YouWin { 
            get { return "você venceu!"; }
        }

        public string PH_wins_EM { 
            get { return "{0} venceu!"; }
        }

        public string play { 
            get { return "jogar"; }
        }

        public string PlayerCards_AllGoldLevelBody { 
            get { return "King Pong"; }
        }

        public string PlayerCards_ClubLevelBody { 
            get { return "Clube"; }
        }

        public string PlayerCards_InternationalLevelBody { 
            get { return "Internacional"; }
        }

        public string PlayerCards_LevelTitle { 
            get { return "Nível:"; }
        }

        public string PlayerCards_NationalLevelBody { 
            get { return "Nacional"; }
        }

        public string PlayerCards_RatingTitle { 
            get { return "Classificação:"; }
        }

        public string PlayerCards_WorldChampLevelBody { 
            get { return "Camp. Mundial"; }
        }

        public string PointOfSale_BlockWhilstConnectingToStoreBody { 
            get { return "(Certifique-se de ter uma conexão de internet funcionando)"; }
        }

        /// <summary>
        /// The PointOfSale titles here and at the StoreUnavailable, TransactionFailed pair each
        /// take one placeholder. The bodies are fixed text except
        /// PointOfSale_TransactionFailedBody, which repeats the placeholder at its start.
        /// </summary>
        public string PointOfSale_BlockWhilstConnectingToStoreTitle { 
            get { return "Contatando {0}..."; }
        }

        public string PointOfSale_NoTransactionsToRestoreBody { 
            get { return "iTunes diz que nenhuma compra foi feita com este Apple ID."; }
        }

        public string PointOfSale_NoTransactionsToRestoreTitle { 
            get { return "Nada a restaurar"; }
        }

        public string PointOfSale_StoreUnavailableBody { 
            get { return "Não conseguimos conectá-lo à loja. Verifique sua conexão de Internet e tente novamente."; }
        }

        public string PointOfSale_StoreUnavailableTitle { 
            get { return "{0} está indisponível"; }
        }

        public string PointOfSale_TransactionFailedBody { 
            get { return "{0} não pode processar seu pedido. Tente novamente em alguns instantes."; }
        }

        public string PointOfSale_TransactionFailedTitle { 
            get { return "{0} diz não"; }
        }

        public string PointOfSale_TransactionsRestoredBody { 
            get { return "Suas compras anteriores tiveram sua antiga glória restaurada."; }
        }

        public string PointOfSale_TransactionsRestoredTitle { 
            get { return "Compras restauradas!"; }
        }

        /// <summary>
        /// "P" is literal text here, as in the BatSkinSelector bodies; there are no braces.
        /// </summary>
        public string PrestigeExplained_Body { 
            get { return "Ganhe Prestígio em Multiplayer. Ganhe P suficiente e você acionará o Sorteio de uma película de raquete!"; }
        }

        public string PrestigeExplained_FooterText { 
            get { return "Próximo Sorteio em:"; }
        }

        public string PrestigeExplained_Title { 
            get { return "Prestígio de Multiplayer"; }
        }

        public string quarter_final { 
            get { return "quartas de final"; }
        }

        public string quick_tips { 
            get { return "dicas"; }
        }

        /// <summary>
        /// Three placeholders: ("Jogador1", "Jogador2", 3) gives "Jogador1 vs. Jogador2 em um
        /// Melhor de 3". A call with fewer than three arguments throws FormatException.
        /// </summary>
        public string QuickGame_Ticker { 
            get { return "{0} vs. {1} em um Melhor de {2}"; }
        }

        public string QuickGameQuitterLegacyDialog_Body { 
            get { return "Tem certeza que deseja sair?"; }
        }

        public string QuickGameRestartLegacyDialog_Body { 
            get { return "Tem certeza que deseja reiniciar?"; }
        }

        /// <summary>
        /// The quick tips run from QuickTips_0 to QuickTips_7, eight in all, with single unpadded
        /// digits and no gaps.
        /// </summary>
        public string QuickTips_0 { 
            get { return "Quanto mais rápido você move seus dedos, mais rápido você bate na bola. Movimente-se muito rápido para arrasar!"; }
        }

        public string QuickTips_1 { 
            get { return "Para um saque avançado, toque duas vezes abaixo da linha de fundo da mesa para lançar a bola."; }
        }

        public string QuickTips_2 { 
            get { return "Você pode adicionar Boost durante uma partida - ele vai ajudar a bater mais rápido na bola e adicionar mais giro."; }
        }

        public string QuickTips_3 { 
            get { return "Para adicionar giro a uma jogada, bata na bola e, então, arraste rapidamente seu dedo na direção em que quer girar."; }
        }

        public string QuickTips_4 { 
            get { return "Tente variar a distância, ângulo, velocidade e giro de suas jogadas para confundir seu oponente!"; }
        }

        public string QuickTips_5 { 
            get { return "Há 9 raquetes para jogar. Ganhe pontos de Reputação em Modo Carreira para desbloquear raquetes melhores."; }
        }

        public string QuickTips_6 { 
            get { return "Não se esqueça de deixar a bola quicar antes de bater nela. Não há nenhum voleio permitido em tênis de mesa!"; }
        }

        public string QuickTips_7 { 
            get { return "Se não ganhar ouro em um evento, você pode entrar de novo para coletar toda Reputação disponível."; }
        }

        public string quit { 
            get { return "sair"; }
        }

        public string Quit_QM { 
            get { return "Sair?"; }
        }

        /// <summary>
        /// One placeholder sits in the second sentence. A single CR LF follows the opening
        /// sentence, and "\r\n\r\n" pairs elsewhere create blank lines between paragraphs.
        /// </summary>
        public string RateUs_Body { 
            get { return "Esperamos que esteja gostando do Table Tennis Touch!\r\nSe estiver, você pode nos ajudar muito avaliando nosso jogo na {0}.\r\n\r\nMas se acha que podemos melhorar, envie-nos um e-mail. Adoraríamos ouvir sua opinião!"; }
        }

        public string RateUs_Email { 
            get { return "e-mail"; }
        }

        public string RateUs_Never { 
            get { return "nunca"; }
        }

        public string RateUs_RateUs { 
            get { return "avalie-nos"; }
        }

        public string RateUs_TitleLongMessage { 
            get { return "Olá {0}!"; }
        }

        public string RateUs_TitleShortMessage { 
            get { return "Ei, oi, {0}!"; }
        }

        public string Ready { 
            get { return "pronto"; }
        }

        public string ReputationExplained_Body { 
            get { return "A Reputação controla seu andamento em Carreira. Ganhar R é a única forma de progredir nos rankings para desbloquear eventos, raquetes e oponentes."; }
        }

        /// <summary>
        /// Matches the second sentence of CareerLevelController_YouDidIt, which adds "Conseguiu!"
        /// in front. They are separate literals.
        /// </summary>
        public string ReputationExplained_FooterAll { 
            get { return "Você desbloqueou todos os eventos!"; }
        }

        public string ReputationExplained_FooterText { 
            get { return "Próx. evento de carreira desbloqueia em:"; }
        }

        public string ReputationExplained_Title { 
            get { return "Reputação de Carreira"; }
        }

        public string restart { 
            get { return "reiniciar"; }
        }

        public string Restart_QM { 
            get { return "Reiniciar?"; }
        }

        public string returns { 
            get { return "devoluções"; }
        }

        public string round_1 { 
            get { return "rodada 1"; }
        }

        public string round_2 { 
            get { return "rodada 2"; }
        }

        public string Searching_EL { 
            get { return "Pesquisando..."; }
        }

        public string semi_final { 
            get { return "semifinal"; }
        }

        public string sign_out { 
            get { return "desconectar"; }
        }

        public string single_set { 
            get { return "um set"; }
        }

        public string skill_CN { 
            get { return "habilidade:"; }
        }

        public string skins { 
            get { return "películas"; }
        }

        /// <summary>
        /// Differs from SlowDown_NationalBinder only in "Internacional" versus "Nacional".
        /// </summary>
        public string SlowDown_InternationalBinder { 
            get { return "Você precisa de mais Reputação para obter seu Cartão Internacional. Continue assim!"; }
        }

        public string SlowDown_NationalBinder { 
            get { return "Você precisa de mais Reputação para obter seu Cartão Nacional. Continue assim!"; }
        }

        public string SlowDown_Title { 
            get { return "Vai com Calma!"; }
        }

        public string speed_CN { 
            get { return "velocidade:"; }
        }

        public string stamina_CN { 
            get { return "estamina:"; }
        }

        public string The_Final_of_the_PH_FS_Good_luck_EM { 
            get { return "A Final do {0}. Boa sorte!"; }
        }

        public string The_Semi_Finals_of_the_PH_FS { 
            get { return "As Semifinais do {0}."; }
        }

        public string Time_Out { 
            get { return "Tempo Acabou"; }
        }

        public string TimedEventsCommon_Faults { 
            get { return "faltas"; }
        }

        public string TimedEventsCommon_HousesHit { 
            get { return "casas"; }
        }

        public string TimedEventsCommon_PersonalBest { 
            get { return "recorde pessoal!"; }
        }

        public string TimedEventsCommon_Score { 
            get { return "pontuação"; }
        }

        public string TimedEventsCommon_Skittles { 
            get { return "pinos"; }
        }

        public string TimedEventsCommon_ZonesHit { 
            get { return "áreas"; }
        }

        /// <summary>
        /// The quoted word 'pronto' matches the text that Ready returns. The two are independent
        /// literals.
        /// </summary>
        public string TimeOut_Ticker { 
            get { return "Tempo solicitado! Pressione 'pronto' para continuar."; }
        }

        public string TimeOut_Title { 
            get { return "tempo"; }
        }

        public string times_up_EM { 
            get { return "acabou!"; }
        }

        public string TimesUp_BackToBack { 
            get { return "Consecutivos:"; }
        }

        public string TimesUp_BallsHit { 
            get { return "Bolas acertadas:"; }
        }

        /// <summary>
        /// The three medal texts each hold two lines split by CR LF: a headline, then a word of
        /// encouragement. TimesUp_NoMedal and TimesUp_PersonalBestNoMedal are single lines.
        /// </summary>
        public string TimesUp_BronzeMedal { 
            get { return "Medalha de bronze!\r\nBoa tentativa, muito bem!"; }
        }

        public string TimesUp_Faults { 
            get { return "Faltas:"; }
        }

        public string TimesUp_Game { 
            get { return "Este Jogo:"; }
        }

        public string TimesUp_GoldMedal { 
            get { return "Medalha de ouro!\r\nRealmente impressionante, fantástico!"; }
        }

        public string TimesUp_LongestRally { 
            get { return "Maior Rally:"; }
        }

        public string TimesUp_NewPersonalBest { 
            get { return "Novo Recorde Pessoal:"; }
        }

        public string TimesUp_NewRecord { 
            get { return "NOVO RECORDE"; }
        }

        public string TimesUp_NoMedal { 
            get { return "Sem medalhas desta vez. Continue tentando!"; }
        }

        public string TimesUp_PersonalBest { 
            get { return "Recorde Pessoal:"; }
        }

        public string TimesUp_PersonalBestNoMedal { 
            get { return "Nenhuma medalha desta vez, mas você fez um novo RP!"; }
        }

        public string TimesUp_PreviousRecord { 
            get { return "Recorde Anterior:"; }
        }

        public string TimesUp_Retry { 
            get { return "repetir"; }
        }

        public string TimesUp_SecondsSaved { 
            get { return "Segundos Salvos:"; }
        }

        public string TimesUp_SilverMedal { 
            get { return "Medalha de prata!\r\nBom trabalho, continue assim!"; }
        }

        /// <summary>
        /// Returns the same text as Group_Based_Knockout. The two keys are independent.
        /// </summary>
        public string TournamentType_GroupBasedKnockout { 
            get { return "Derrota em Grupo"; }
        }

        /// <summary>
        /// Puts the masculine article in front of one placeholder: EventName_01's value gives "O
        /// Torneio Rubber Vision".
        /// </summary>
        public string TournamentWonAnimator_TheAsPrefix { 
            get { return "O {0}"; }
        }

        public string TrophiesView_Awards { 
            get { return "prêmios"; }
        }

        /// <summary>
        /// Two labels split by CR LF, one per line.
        /// </summary>
        public string TrophiesView_TrophiesWonTrophiesRemaining { 
            get { return "Troféus Ganhos:\r\nTroféus Restantes:"; }
        }

        /// <summary>
        /// The plural form takes the count, so 3 gives "Você ganhou 3 realizações!". The singular
        /// form spells out "uma" and has no placeholder, so choosing between them by count happens
        /// outside this class.
        /// </summary>
        public string TrophiesWon_WonMultipleAchievements { 
            get { return "Você ganhou {0} realizações!"; }
        }

        public string TrophiesWon_WonSingleAchievement { 
            get { return "Você ganhou uma realização!"; }
        }

        /// <summary>
        /// The trophy texts run from 000 to 036 with no gaps, thirty-seven entries. Numbers inside
        /// them such as "100.000" are literal text that uses a period as the thousands separator,
        /// not formatted values.
        /// </summary>
        public string TrophyData_TrophyData_000 { 
            get { return "Complete seu primeiro torneio"; }
        }

        public string TrophyData_TrophyData_001 { 
            get { return "Vença seu primeiro evento"; }
        }

        public string TrophyData_TrophyData_002 { 
            get { return "Complete 5 torneios"; }
        }

        public string TrophyData_TrophyData_003 { 
            get { return "Vença em sets diretos"; }
        }

        public string TrophyData_TrophyData_004 { 
            get { return "Vença um tie-break"; }
        }

        public string TrophyData_TrophyData_005 { 
            get { return "Vença um jogo de 11-0"; }
        }

        public string TrophyData_TrophyData_006 { 
            get { return "Perca um jogo de 0-11"; }
        }

        public string TrophyData_TrophyData_007 { 
            get { return "Termine em 1º em um torneio"; }
        }

        public string TrophyData_TrophyData_008 { 
            get { return "Ganhe ouro em um evento de treinamento cronometrado"; }
        }

        public string TrophyData_TrophyData_009 { 
            get { return "Vença dois eventos consecutivos"; }
        }

        public string TrophyData_TrophyData_010 { 
            get { return "Vença um evento Mano a Mano"; }
        }

        public string TrophyData_TrophyData_011 { 
            get { return "Vença um evento Casinha"; }
        }

        public string TrophyData_TrophyData_012 { 
            get { return "Vença um evento Pinos"; }
        }

        public string TrophyData_TrophyData_013 { 
            get { return "Volte de um 0-10 para vencer"; }
        }

        public string TrophyData_TrophyData_014 { 
            get { return "Vença um evento de Quadras"; }
        }

        public string TrophyData_TrophyData_015 { 
            get { return "Vença um evento de Meia Mesa"; }
        }

        public string TrophyData_TrophyData_016 { 
            get { return "Abra a pasta Nacional"; }
        }

        public string TrophyData_TrophyData_017 { 
            get { return "Obtenha um multiplicador x50 em Meia Mesa"; }
        }

        public string TrophyData_TrophyData_018 { 
            get { return "Vença todos os mano a mano"; }
        }

        public string TrophyData_TrophyData_019 { 
            get { return "Jogue e vença com todas as raquetes do conjunto"; }
        }

        public string TrophyData_TrophyData_020 { 
            get { return "Jogue 500 rallies"; }
        }

        public string TrophyData_TrophyData_021 { 
            get { return "Jogue 100 jogos"; }
        }

        public string TrophyData_TrophyData_022 { 
            get { return "Abra a pasta Internacional"; }
        }

        public string TrophyData_TrophyData_023 { 
            get { return "Faça 100.000 pontos de Reputação"; }
        }

        public string TrophyData_TrophyData_024 { 
            get { return "Vença todos os eventos de carreira"; }
        }

        public string TrophyData_TrophyData_025 { 
            get { return "Vença os Campeonatos Mundiais"; }
        }

        public string TrophyData_TrophyData_026 { 
            get { return "Faça 250.000 pontos de Reputação"; }
        }

        public string TrophyData_TrophyData_027 { 
            get { return "Tente o mesmo evento 3 vezes seguidas"; }
        }

        public string TrophyData_TrophyData_028 { 
            get { return "Jogue 13 jogos"; }
        }

        public string TrophyData_TrophyData_029 { 
            get { return "Faça 50.000 pontos de Reputação"; }
        }

        public string TrophyData_TrophyData_030 { 
            get { return "Jogue 75 rallies"; }
        }

        public string TrophyData_TrophyData_031 { 
            get { return "Vença uma partida sem BOOST"; }
        }

        public string TrophyData_TrophyData_032 { 
            get { return "Vença um torneio sem BOOST"; }
        }

        public string TrophyData_TrophyData_033 { 
            get { return "Vença os Campeonatos Mundiais sem BOOST"; }
        }

        public string TrophyData_TrophyData_034 { 
            get { return "Acumule 20 aplicações de BOOST"; }
        }

        public string TrophyData_TrophyData_035 { 
            get { return "Acumule 35 aplicações de BOOST"; }
        }

        public string TrophyData_TrophyData_036 { 
            get { return "Acumule 70 aplicações de BOOST"; }
        }

        public string Tutorial_AdvancedServeScreenInstruction { 
            get { return "\"Este saque pode ser rápido com cargas de giro lateral. Toque duas vezes abaixo da mesa para lançar e deslize para cima conforme ele cai.\""; }
        }

        public string Tutorial_ALittleMoreSpinPlease { 
            get { return "um pouco mais de giro, por favor!"; }
        }

        public string Tutorial_DoubleTapBelowTheTable { 
            get { return "toque duas vezes abaixo da mesa"; }
        }

        public string Tutorial_GoodTossBadTiming { 
            get { return "bom lance - sincronia ruim"; }
        }

        public string Tutorial_HelloThere { 
            get { return "E aí!"; }
        }

        public string Tutorial_MoreSpinNeeded { 
            get { return "é preciso mais giro!"; }
        }

        public string Tutorial_NameEntryScreen { 
            get { return "\"Sou Wiff Waff - seu robô de treino. Conecte-se e vamos começar!\""; }
        }

        public string Tutorial_Nearly { 
            get { return "quase!"; }
        }

        public string Tutorial_NiceSpin { 
            get { return "bom giro!"; }
        }

        public string Tutorial_OneMoreTry { 
            get { return "mais uma tentativa!"; }
        }

        public string Tutorial_ReturnsScreenInstruction { 
            get { return "\"Coloque seu dedo próximo à parte inferior da tela e deslize na direção em que deseja que a bola vá.\""; }
        }

        public string Tutorial_ServeScreenInstruction { 
            get { return "\"Para sacar com segurança, posicione sua raquete abaixo da mesa e mova-a para cima em direção à bola.\""; }
        }

        public string Tutorial_ShowMeOneMore { 
            get { return "faça isso de novo!"; }
        }

        public string Tutorial_SoClose { 
            get { return "foi perto!"; }
        }

        public string Tutorial_SpinScreenInstruction { 
            get { return "\"Adicione giro lateral movendo seu dedo rapidamente para um lado quando acertar a bola.\""; }
        }

        public string Tutorial_ThatsTheOne { 
            get { return "é isso aí!"; }
        }

        public string Tutorial_TryAgain { 
            get { return "tente novamente!"; }
        }

        /// <summary>
        /// One name placeholder in a lowercase line: "Jogador1" gives "muito bem, Jogador1!".
        /// </summary>
        public string Tutorial_WellDonePlayer { 
            get { return "muito bem, {0}!"; }
        }

        public string Tutorial_WhatWasThat { 
            get { return "não é bem assim"; }
        }

        /// <summary>
        /// Three paragraphs separated by "\r\n\r\n", so two empty lines appear in the returned
        /// text.
        /// </summary>
        public string UnlicensedMessageScreen_Content { 
            get { return "A Google Play Store diz que você não comprou este jogo.\r\n\r\nVerifique se está conectado em seu celular com a conta Google que usou para comprar este jogo.\r\n\r\nSe acha que esta mensagem está errada, entre em contato com a Google Play Store."; }
        }

        public string UnlicensedMessageScreen_Title { 
            get { return "Sinto muito..."; }
        }

        public string VersusConfig_BestOf { 
            get { return "Melhor de"; }
        }

        /// <summary>
        /// Guest and Host each take one name. The host text quotes 'jogar', the same word that play
        /// returns.
        /// </summary>
        public string VersusConfig_TickerGuest { 
            get { return "{0} está configurando a partida"; }
        }

        public string VersusConfig_TickerHost { 
            get { return "{0}, configure a partida e pressione 'jogar' para iniciar."; }
        }

        public string VersusConfig_Title { 
            get { return "VS"; }
        }

        public string vs { 
            get { return "vs"; }
        }

        public string Wiff_Waff_says_CN { 
            get { return "Wiff Waff diz:"; }
        }

        /// <summary>
        /// Feedback is grouped by event type and medal. AccuracyZones, HalfTable, LittleHouse,
        /// MostReturns, Skittles, Squares and SpecialEvent each have one Bronze, Silver and Gold
        /// string. League and Tournament have _00 and _01 variants for each medal, and Throwdown
        /// splits into Loser and Winner, each with _00 to _02.
        /// </summary>
        public string WiffWaffSays_AccuracyZones_Bronze { 
            get { return "Assista a essas áreas ficando menores - concentre-se na precisão e fique calmo."; }
        }

        public string WiffWaffSays_AccuracyZones_Gold { 
            get { return "Essas áreas continuam desaparecendo - você arrasou totalmente com esse evento!"; }
        }

        public string WiffWaffSays_AccuracyZones_Silver { 
            get { return "Há muitas áreas para vencer para ganhar ouro. Você esteve bem perto hoje."; }
        }

        public string WiffWaffSays_HalfTable_Bronze { 
            get { return "Não é fácil jogar em uma mesa dobrável. Você está quase lá, continue praticando!"; }
        }

        public string WiffWaffSays_HalfTable_Gold { 
            get { return "Você acabou com esses alvos. Um resultado fantástico, muito bom!"; }
        }

        public string WiffWaffSays_HalfTable_Silver { 
            get { return "Foi uma finalização boa e firme. Não levou o ouro, mas não fique decepcionado!"; }
        }

        public string WiffWaffSays_League_Bronze_00 { 
            get { return "Continue praticando seus lances - muitas variações de velocidade e giros e você vai acabar no topo."; }
        }

        public string WiffWaffSays_League_Bronze_01 { 
            get { return "Você não foi o vencedor hoje, mas ainda assim foi um grande oponente. Tente novamente!"; }
        }

        public string WiffWaffSays_League_Gold_00 { 
            get { return "Aqueles outros caras não tinham chance. Foi classe A!"; }
        }

        public string WiffWaffSays_League_Gold_01 { 
            get { return "Você dominou totalmente essa liga - e tem uma medalha de ouro para provar!"; }
        }

        public string WiffWaffSays_League_Silver_00 { 
            get { return "Você quase ganhou o ouro... ainda assim, uma finalização excelente em segundo lugar."; }
        }

        public string WiffWaffSays_League_Silver_01 { 
            get { return "Não acredito como você estava perto - só a uma posição do ouro!"; }
        }

        public string WiffWaffSays_LittleHouse_Bronze { 
            get { return "Tire o pó daquela raquete e vamos tentar de novo. Aumente seu giro para vencer!"; }
        }

        public string WiffWaffSays_LittleHouse_Gold { 
            get { return "Sacar assim é um talento - é claro que você tem muito disso. Medalha de ouro!"; }
        }

        public string WiffWaffSays_LittleHouse_Silver { 
            get { return "Você sabe claramente o que está fazendo. Mais algumas no alvo e você estará pronto para o ouro!"; }
        }

        public string WiffWaffSays_MostReturns_Bronze { 
            get { return "É o que dizem, se não ganhar na primeira... acerte mais algumas bolas de tênis de mesa."; }
        }

        public string WiffWaffSays_MostReturns_Gold { 
            get { return "Uau, você com certeza sabe como manter a bola em jogo. Grandes marcas - medalha de ouro!"; }
        }

        public string WiffWaffSays_MostReturns_Silver { 
            get { return "Essa foi uma tentativa corajosa. Com um pouco mais de prática, você ganhará o ouro."; }
        }

        public string WiffWaffSays_Skittles_Bronze { 
            get { return "Você está pegando o jeito - só precisa de mais precisão em sua colocação de bolas."; }
        }

        public string WiffWaffSays_Skittles_Gold { 
            get { return "Trabalho incrível, você arrasou totalmente com aquele evento - os pinos não tinham chance!"; }
        }

        public string WiffWaffSays_Skittles_Silver { 
            get { return "Foi um trabalho impressionante contra aqueles pinos. Uma medalha de prata!"; }
        }

        public string WiffWaffSays_SpecialEvent_Bronze { 
            get { return "Foi um grande evento hoje, mas os prêmios principais escaparam das suas mãos. Tente mais uma vez!"; }
        }

        public string WiffWaffSays_SpecialEvent_Gold { 
            get { return "Você foi o melhor jogador do circuito hoje. Um incrível desempenho na rodada final!"; }
        }

        public string WiffWaffSays_SpecialEvent_Silver { 
            get { return "Impressionante... um torneio de alto padrão e você saiu com uma medalha de prata. Muito bem!"; }
        }

        public string WiffWaffSays_Squares_Bronze { 
            get { return "Não deixe que a área alvo reduzida atrapalhe você - consistência vai fazer você chegar às melhores medalhas."; }
        }

        public string WiffWaffSays_Squares_Gold { 
            get { return "Você nunca comete erros? Aquilo foi bem incrível de se ver!"; }
        }

        public string WiffWaffSays_Squares_Silver { 
            get { return "Não tinha muita coisa no seu caminho para a medalha de ouro hoje... tente mais uma vez!"; }
        }

        public string WiffWaffSays_Throwdown_Loser_00 { 
            get { return "Falta de sorte hoje, mas eu sei que você tinha a habilidade para derrotá-lo."; }
        }

        public string WiffWaffSays_Throwdown_Loser_01 { 
            get { return "Hoje não era seu dia. Sacode a poeira e volta para lá."; }
        }

        public string WiffWaffSays_Throwdown_Loser_02 { 
            get { return "Você pode ter perdido o jogo hoje, mas ainda tem o seu orgulho!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_00 { 
            get { return "Uau, que resultado e que partida! Incrível!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_01 { 
            get { return "Belos movimentos ali... Estou tão orgulhoso de você!"; }
        }

        public string WiffWaffSays_Throwdown_Winner_02 { 
            get { return "Ele deu tudo de si hoje, mas você dominou totalmente o jogo!"; }
        }

        public string WiffWaffSays_Tournament_Bronze_00 { 
            get { return "Não era mesmo o seu dia. Tenho certeza que você vai fazer melhor da próxima vez..."; }
        }

        public string WiffWaffSays_Tournament_Bronze_01 { 
            get { return "É um duro campo de competidores, mas com bastante prática, você ganhará deles..."; }
        }

        public string WiffWaffSays_Tournament_Gold_00 { 
            get { return "Você entrou. Você jogou. Você destruiu todos eles! Muito bem!"; }
        }

        public string WiffWaffSays_Tournament_Gold_01 { 
            get { return "Uau, você mostrou para todo mundo quem é que manda! Resultado incrível!"; }
        }

        public string WiffWaffSays_Tournament_Silver_00 { 
            get { return "Foi uma final difícil, mas ainda sim, um grande resultado - 2º lugar!"; }
        }

        public string WiffWaffSays_Tournament_Silver_01 { 
            get { return "Foi falta de sorte não sair com o ouro, mas prata ainda é muito bom!"; }
        }

        /// <summary>
        /// Returns the full phrase, while PlayerCards_WorldChampLevelBody holds the abbreviated
        /// "Camp. Mundial".
        /// </summary>
        public string World_Champion { 
            get { return "Campeonato Mundial"; }
        }

        public string yes { 
            get { return "sim"; }
        }
    }
}
