
/*
 * Supplies the Russian wording for every message in the game's IText contract. There is one
 * read-only property per message, and the class has no fields, no constructor logic and no shared
 * state. A caller holding an IText reads the property it needs and gets either final text or a
 * composite-format template. In a template, the {n} slots, the :N0 and :n0 specifiers and the
 * doubled braces only take effect if the caller passes it through string.Format. Layout is stored
 * inside the literals as \r\n breaks, spaces, colons and a "|" mark, so editing wording can also
 * change how a label wraps or lines up beside a value.
 */
namespace Dalvitro.Unity.TTT.Translations
{
    /// <summary>
    /// Russian implementation of IText. Every member is a get-only property that returns a fixed
    /// literal, so the class holds no state and each read gives the same text. Placeholders such as
    /// {0} are left for the caller to fill, presumably with string.Format or something that behaves
    /// the same way. If a text's argument count or order changes here, it has to change at the call
    /// site too, or the text breaks or shows the wrong value. Any literal brace in a text meant for
    /// formatting must be doubled, or string.Format throws FormatException.
    /// </summary>
    public class TranslatedText_ru : IText
    {
        /// <summary>
        /// The literal begins in lower case and carries its own closing "!", so the punctuation a
        /// player sees comes from here. If a caller also added punctuation, it would appear twice.
        /// Each read returns the same constant, because the getter only returns a literal, so
        /// reading it many times or from many places costs nothing and never changes the result.
        /// </summary>
        public string get_ready_EM
        {
            get
            {
                return "приготовься!";
            }
        }
        /// <summary>
        /// This is separate from TimeOut_Title, which returns a lower-case, hyphenated spelling of
        /// the same term. The two are read through different properties, so changing the wording of
        /// one leaves the other unchanged. Code that compares the two texts for equality will find
        /// them different.
        /// </summary>
        public string Time_Out
        {
            get
            {
                return "Тайм аут";
            }
        }
        /// <summary>
        /// This is a single lower-case word with no punctuation and no placeholder, so it can be
        /// shown as it stands or passed through string.Format with any arguments, which are then
        /// ignored. The sentence form used at the start of a final is held separately in
        /// The_Final_of_the_PH_FS_Good_luck_EM, which needs the tournament name.
        /// </summary>
        public string final
        {
            get
            {
                return "финал";
            }
        }
        /// <summary>
        /// This text is capitalised and ends in "!". The same idea appears as the lower-case
        /// counter label TimedEventsCommon_Faults, the colon-ended summary label TimesUp_Faults and
        /// CareerProgress_Faults. These are four independent literals, so rewording one does not
        /// carry over to the others.
        /// </summary>
        public string fault_EM
        {
            get
            {
                return "Ошибка!";
            }
        }
        public string PH_wins_EM
        {
            get
            {
                // {0} is a player name that goes before the verb. A call with no arguments to
                // string.Format throws rather than showing the text.
                return "{0} выигрывает!";
            }
        }
        /// <summary>
        /// The leading underscore is needed because continue is a reserved word in C#. The property
        /// has to carry exactly the name the IText member uses to implement it implicitly, so
        /// renaming it here without renaming the interface member stops the class from compiling.
        /// </summary>
        public string _continue
        {
            get
            {
                return "продолжить";
            }
        }
        /// <summary>
        /// The lower-case one-word labels play, quit and vs have no punctuation and no placeholder.
        /// vs holds the full Russian word, while LeagueTable_VS writes "vs." in Latin letters
        /// inside its own three-line template, so the two are not interchangeable.
        /// </summary>
        public string play
        {
            get
            {
                return "играть";
            }
        }
        /// <summary>
        /// quit and sign_out hold equal literals. C# makes equal string literals in one assembly
        /// share a single interned instance, so even a reference comparison cannot tell the two
        /// texts apart. Only the property that was read tells which one it was.
        /// </summary>
        public string quit
        {
            get
            {
                return "выход";
            }
        }
        public string vs
        {
            get
            {
                return "против";
            }
        }
        /// <summary>
        /// The eight QuickTips properties are numbered 0 to 7 but declared in the order 6, 5, 4, 3,
        /// 2, 1, 0, 7. Each is reached by its own name, so the order of declaration has no effect
        /// on what is shown. Only the numeric suffix ties a tip to whatever selects it.
        /// </summary>
        public string QuickTips_6
        {
            get
            {
                // Plain text with no placeholders, so it is safe to show without formatting.
                // Adding a {0} later would make every caller pass an argument.
                return "Не забывай, что надо дождаться, когда мяч отскочит, и только потом бить по нему. В настольном теннисе с лета не бьют!";
            }
        }
        public string QuickTips_5
        {
            get
            {
                // "9" and "Reputation" are literal text, not values filled in by code. If the
                // number of bats changes, this sentence does not follow it.
                return "У тебя есть 9 ракеток на выбор. Получай очки Reputation в режиме карьеры, чтобы открыть более совершенные ракетки.";
            }
        }
        public string QuickTips_4
        {
            get
            {
                return "Чередуй удары с разной дальностью, углом, скоростью и вращением, чтобы обхитрить противника!";
            }
        }
        public string QuickTips_3
        {
            get
            {
                return "Чтобы сделать удар с подкруткой, ударь по мячу и быстро проведи пальцем в том направлении, куда хочешь его закрутить.";
            }
        }
        public string QuickTips_2
        {
            get
            {
                // Boost is written here in Latin letters and in mixed case, while the TrophyData
                // texts from _031 to _036 write BOOST in capitals. They are independent literals,
                // so a change to how the word appears in one place is not reflected in the other.
                return "Ты можешь добавить Boost на время матча, это поможет тебе бить по мячу быстрее и сильнее подкручивать его.";
            }
        }
        public string QuickTips_1
        {
            get
            {
                // The colon divides a short heading from the instruction. The same double-tap
                // action is also described in Tutorial_DoubleTapBelowTheTable,
                // Tutorial_AdvancedServeScreenInstruction and LittleHouseLegacyDialog_Body. These
                // are all separate literals and would have to be edited together to keep the
                // instructions in step.
                return "Как выполнить улучшенную подачу: дважды нажми под задней линией стола, чтобы подбросить мяч.";
            }
        }
        public string QuickTips_0
        {
            get
            {
                return "Чем быстрей ты ударяешь пальцем, тем быстрей произойдет удар по мячу. Чтобы сделать смеш, ударь как можно быстрее!";
            }
        }
        public string QuickTips_7
        {
            get
            {
                // Like QuickTips_5, this tip keeps the word Reputation in Latin letters inside
                // Russian text, matching the CareerProgress, SlowDown and ReputationExplained
                // texts. It has no placeholder, so any amount of Reputation it refers to is not
                // filled in here.
                return "Если тебе не удалось выиграть в событии золото, ты можешь сыграть в него снова и собрать все доступные очки Reputation.";
            }
        }
        /// <summary>
        /// The PointOfSale texts come in Title and Body pairs. The connecting, unavailable and
        /// failed titles take {0}, and TransactionFailedBody takes {0} too. The other bodies and
        /// both restore pairs take no argument. Formatting every PointOfSale text with the same
        /// single argument works for all of them, because string.Format ignores arguments a
        /// template does not use.
        /// </summary>
        public string PointOfSale_BlockWhilstConnectingToStoreTitle
        {
            get
            {
                // {0} is filled by the caller, presumably with the store's name. The title has no
                // other arguments.
                return "Подключение к {0}...";
            }
        }
        public string PointOfSale_BlockWhilstConnectingToStoreBody
        {
            get
            {
                // Shown together with the matching title. The parentheses are part of the text.
                return "(Проверь, подключено ли твое устройство к интернету.)";
            }
        }
        public string PointOfSale_StoreUnavailableTitle
        {
            get
            {
                // {0} comes first, so the caller's argument starts the title.
                return "{0} недоступен";
            }
        }
        /// <summary>
        /// This body refers to the store only by the common noun магазин, not through {0}, so
        /// unlike its title it needs no argument. It reads the same whichever store the title
        /// names.
        /// </summary>
        public string PointOfSale_StoreUnavailableBody
        {
            get
            {
                return "Мы не смогли подключиться к магазину. Проверь свое подключение к интернету и попробуй снова.";
            }
        }
        public string PointOfSale_TransactionFailedTitle
        {
            get
            {
                // The inner quotes are escaped as \" and are part of the text. {0} is the caller's
                // first argument.
                return "{0} говорит \"нет\"";
            }
        }
        public string PointOfSale_TransactionFailedBody
        {
            get
            {
                // Uses {0} once, at the very start. The caller must supply at least one argument.
                return "{0} не может обработать твой заказ. Попробуй снова через некоторое время.";
            }
        }
        /// <summary>
        /// Restore outcomes are split into two fixed pairs, one for purchases that were restored
        /// and one for the case where there is nothing to restore. Neither pair carries a
        /// placeholder, so no count of restored items appears in these texts.
        /// </summary>
        public string PointOfSale_TransactionsRestoredTitle
        {
            get
            {
                return "Покупки восстановлены!";
            }
        }
        public string PointOfSale_TransactionsRestoredBody
        {
            get
            {
                return "Твои предыдущие покупки восстановлены. Как новенькие!";
            }
        }
        public string PointOfSale_NoTransactionsToRestoreTitle
        {
            get
            {
                return "Восстанавливать нечего";
            }
        }
        public string PointOfSale_NoTransactionsToRestoreBody
        {
            get
            {
                // The platform and account names are fixed in this text, not filled in, so it
                // reads the same whatever store is in use.
                return "iTunes говорит, что с таким Apple ID покупок не было.";
            }
        }
        public string speed_CN
        {
            get
            {
                // The "_CN" texts end in a colon because the caller puts a value after them on the
                // same line.
                return "скорость:";
            }
        }
        /// <summary>
        /// Together with speed_CN, skill_CN, stamina_CN and BatSelector_Spin, this is one of five
        /// lower-case stat labels that end in a colon. A new stat label written in the same case
        /// and with the same colon keeps the list uniform wherever these are shown together.
        /// </summary>
        public string control_CN
        {
            get
            {
                return "контроль:";
            }
        }
        public string skill_CN
        {
            get
            {
                return "навык:";
            }
        }
        public string stamina_CN
        {
            get
            {
                // Shortened on purpose. The other stat labels are full words, which suggests this
                // slot has limited width. Keep any new wording about as short.
                return "выносл.:";
            }
        }
        /// <summary>
        /// This is a phrase with no placeholder and no trailing space or colon. Anything shown
        /// directly after it has to supply its own spacing, or the words will run together.
        /// </summary>
        public string armed_with
        {
            get
            {
                return "с ракеткой";
            }
        }
        public string MiniGameSelect_TickerHost
        {
            get
            {
                // Quotes around the button name are escaped. There are no placeholders, so this
                // works with or without formatting.
                return "Нажми \"Играть\", чтобы начать.";
            }
        }
        public string MiniGameSelect_TickerGuest
        {
            get
            {
                // {0} is the host's name inside the sentence, and the quotes around the button
                // label are escaped.
                return "Ждем, когда {0} нажмет кнопку \"Играть\".";
            }
        }
        /// <summary>
        /// A capitalised two-word title with no placeholder. It is read through its own property,
        /// separately from the EventName titles, so renaming an event elsewhere does not change it.
        /// </summary>
        public string MiniGameSelect_GlassTableTitle
        {
            get
            {
                return "Стеклянный Стол";
            }
        }
        /// <summary>
        /// The nine Arena properties hold venue names, ending with Arena_Random. Arena_Random is a
        /// feminine adjective that stands without a noun. Each name begins with a capital and has
        /// no punctuation, so any of them can appear in a list or after EventDetails_ArenaTitle
        /// without adjustment.
        /// </summary>
        public string Arena_Garage
        {
            get
            {
                return "Гараж";
            }
        }
        public string Arena_TableTennisClub
        {
            get
            {
                return "Тениссный клуб";
            }
        }
        public string Arena_Nightclub
        {
            get
            {
                return "Ночной клуб";
            }
        }
        public string Arena_DanceStudio
        {
            get
            {
                return "Школа танцев";
            }
        }
        public string Arena_SportsComplex
        {
            get
            {
                return "Спорткомплекс";
            }
        }
        public string Arena_ArtsCentre
        {
            get
            {
                return "Центр искусств";
            }
        }
        public string Arena_ChurchHall
        {
            get
            {
                return "Храмовый зал";
            }
        }
        public string Arena_VillageHall
        {
            get
            {
                return "Сельский клуб";
            }
        }
        public string Arena_Random
        {
            get
            {
                return "Случайная";
            }
        }
        /// <summary>
        /// The title ends in "..." and LittleHouseLegacyDialog_Body opens with "...", so title and
        /// body read as one sentence split across the two. Rewording the end of one changes how the
        /// start of the other reads.
        /// </summary>
        public string LittleHouseLegacyDialog_Title
        {
            get
            {
                return "Это невозможно...";
            }
        }
        public string LittleHouseLegacyDialog_Body
        {
            get
            {
                // "\r\n" line breaks and the spaces after them are part of the text, so the dialog
                // shows a blank-looking line between the two paragraphs. Removing them changes the
                // layout.
                return "... даже для компьютера!\r\n  \r\n  Тебе придется использовать свою улучшенную подачу, чтобы сделать удар. Помни о тренировке (и коснись ДВАЖДЫ, чтобы играть, как профессионал).";
            }
        }
        /// <summary>
        /// The quick game restart and quit bodies are short yes-or-no questions. The career, arcade
        /// and tournament bodies instead state what the player will lose. None of the LegacyDialog
        /// texts takes a placeholder, and only CareerQuitLegacyDialog_Body mentions Reputation.
        /// </summary>
        public string QuickGameRestartLegacyDialog_Body
        {
            get
            {
                return "Ты точно хочешь перезапустить?";
            }
        }
        public string QuickGameQuitterLegacyDialog_Body
        {
            get
            {
                return "Ты точно хочешь выйти?";
            }
        }
        public string CareerEventRestartLegacyDialog_Body
        {
            get
            {
                return "Если ты перезапустишь игру, то потеряешь свое продвижение в этом событии.";
            }
        }
        /// <summary>
        /// The wording equals the opening clause of CareerQuitLegacyDialog_Body, which goes on to
        /// add the Reputation clause. The two are separate literals, so a change to the shared
        /// clause has to be made in both to keep them the same.
        /// </summary>
        public string ArcadeQuitLegacyDialog_Body
        {
            get
            {
                return "Если ты выйдешь сейчас, то потеряешь свое продвижение в этом событии.";
            }
        }
        public string CareerQuitLegacyDialog_Body
        {
            get
            {
                return "Если ты выйдешь сейчас, то потеряешь свое продвижение в этом событии и не получишь Reputation.";
            }
        }
        public string CareerTournamentRestartLegacyDialog_Body
        {
            get
            {
                return "Ты начнешь с начала этот матч, а не весь турнир.";
            }
        }
        /// <summary>
        /// The CareerEventInGame texts mix capitalised labels, such as this one and the medalist
        /// titles, with the lower-case exclamation CareerEventInGame_FinishHim. The case a player
        /// sees is exactly the case stored in each literal.
        /// </summary>
        public string CareerEventInGame_Defeated
        {
            get
            {
                return "Поражение";
            }
        }
        public string CareerEventInGame_FinishHim
        {
            get
            {
                return "добей!";
            }
        }
        public string CareerEventInGame_BigWinner
        {
            get
            {
                return "Триумфатор!";
            }
        }
        public string CareerEventInGame_YourPersonalBestIs
        {
            get
            {
                // {0:N0} formats a number with group separators and no decimals. For example,
                // 12345 shows as "12 345" under Russian culture settings and "12,345" under the
                // invariant culture. A non-numeric argument ignores the N0 specifier.
                return "Твой личный рекорд: {0:N0}.";
            }
        }
        public string CareerEventInGame_HitSelectToSetAPersonalBest
        {
            get
            {
                return "Выбери удар, чтобы установить личный рекорд!";
            }
        }
        /// <summary>
        /// The gold, silver and bronze medalist labels share the same two-word pattern.
        /// CareerEventInGame_OutOfMedals covers the case with no medal. None of the four takes an
        /// argument, so they can be shown without formatting.
        /// </summary>
        public string CareerEventInGame_GoldMedalist
        {
            get
            {
                return "Золотой медалист";
            }
        }
        public string CareerEventInGame_SilverMedalist
        {
            get
            {
                return "Серебряный медалист";
            }
        }
        public string CareerEventInGame_BronzeMedalist
        {
            get
            {
                return "Бронзовый медалист";
            }
        }
        public string CareerEventInGame_OutOfMedals
        {
            get
            {
                return "Нет медалей";
            }
        }
        /// <summary>
        /// This is the only LostConnection title in the class. It names no network type or service,
        /// so its wording fits above either LostConnection body and above
        /// LostConnectionGameCenter_Body.
        /// </summary>
        public string LostConnection_Title
        {
            get
            {
                return "Слабое подключение";
            }
        }
        public string LostConnection_Body
        {
            get
            {
                // Two paragraphs separated by "\r\n  \r\n". No placeholders.
                return "Связь между тобой и твоим противником слишком слаба для быстрых игр.\r\n  \r\nМожет, у твоего противника плохое подключение к интернету, а может, он где-то далеко. Попробуй еще раз.";
            }
        }
        public string LostConnection_Body_LocalOnly
        {
            get
            {
                // The same opening as LostConnection_Body but without the second sentence about
                // the opponent's connection. It is kept as a separate text for the local-only
                // case.
                return "Связь между тобой и твоим противником слишком слаба для быстрых игр.\r\n  \r\nПопробуй еще раз.";
            }
        }
        public string LostConnectionGameCenter_Body
        {
            get
            {
                // The doubled braces are a format escape. After string.Format, "{{GameService}}"
                // becomes the literal "{GameService}". That literal is then presumably replaced
                // with a service name elsewhere. If this text is shown without formatting, the
                // doubled braces stay visible.
                return "Твое подключение завершено {{GameService}}. Облом.";
            }
        }
        /// <summary>
        /// This is the capitalised form of the same word the lower-case vs property returns. The
        /// two are separate literals, so one can be changed without changing the other.
        /// </summary>
        public string VersusConfig_Title
        {
            get
            {
                return "Против";
            }
        }
        public string VersusConfig_BestOf
        {
            get
            {
                // A single word. The caller is expected to put the number of games after it.
                return "До";
            }
        }
        public string VersusConfig_TickerGuest
        {
            get
            {
                // {0} is the host's name. This is the text the guest sees.
                return "{0} выбирает настройки матча";
            }
        }
        public string VersusConfig_TickerHost
        {
            get
            {
                // {0} starts the sentence as a form of address. The quotes around the button label
                // are escaped.
                return "{0}, выбери настройки матча, а потом нажми \"Играть\", чтобы начать.";
            }
        }
        /// <summary>
        /// Ends in three ASCII dots rather than a single ellipsis character, as do
        /// Lobby_ConnectingP2Title, the Lobby status texts and Common_Loading. Keeping the same
        /// form in new progress texts keeps their endings drawn with the same glyphs.
        /// </summary>
        public string Searching_EL
        {
            get
            {
                return "Поиск...";
            }
        }
        /// <summary>
        /// Ends in a colon, as does MatchMakingCard_Select. Both are prompts, and whatever is shown
        /// next to them supplies the choices. There is no placeholder.
        /// </summary>
        public string Lobby_SelectOption
        {
            get
            {
                return "Выбрать:";
            }
        }
        /// <summary>
        /// A fixed progress line ending in "..." with no placeholder, so it can be shown repeatedly
        /// while a search runs without being reformatted.
        /// </summary>
        public string Lobby_SearchingTicker
        {
            get
            {
                return "В приемной пока все тихо, но мы продолжаем трансляцию...";
            }
        }
        public string Lobby_SearchTheLobby
        {
            get
            {
                return "Поиск в приемной";
            }
        }
        public string Lobby_TypeTicker
        {
            get
            {
                return "Пригласи друга поиграть - и тебе нужно будет больше ждать в приемной!";
            }
        }
        public string Lobby_Inbox
        {
            get
            {
                return "Входящие";
            }
        }
        public string Lobby_SendInvite
        {
            get
            {
                return "Пригласить";
            }
        }
        public string Lobby_P1NeedsToUpgradeBody
        {
            get
            {
                // The "\r\n" forces a line break before the game name. {0} is the other player's
                // name at the end.
                return "Тебе нужна последняя версия\r\nTable Tennis Touch, как у {0}!";
            }
        }
        /// <summary>
        /// The upgrade texts are split by which player has the older version. The P1 set has a
        /// title, a body with {0} at the end and a lower-case button label. The P2 set has a title
        /// and a body with {0} at the start. Each body contains exactly one \r\n break.
        /// </summary>
        public string Lobby_P2NeedsToUpgradeTitle
        {
            get
            {
                return "Версия друга устарела";
            }
        }
        public string Lobby_P2NeedsToUpgradeBody
        {
            get
            {
                // {0} is the friend's name at the start. The "\r\n" splits the text into two
                // lines.
                return "{0} необходимо обновить\r\nсвою версию Table Tennis Touch.";
            }
        }
        public string Lobby_P1NeedsToUpgradeTitle
        {
            get
            {
                return "Нужно обновление";
            }
        }
        public string Lobby_P1NeedsToUpgradeButton
        {
            get
            {
                return "обновить";
            }
        }
        /// <summary>
        /// The title is fixed text, and Lobby_TimedOutBody names the silent player through {0}. A
        /// timeout at the handshake step uses Lobby_TimedOutHandshakingTitle instead, and that text
        /// names no player.
        /// </summary>
        public string Lobby_TimedOutTitle
        {
            get
            {
                return "Нет ответа";
            }
        }
        public string Lobby_TimedOutBody
        {
            get
            {
                // {0} names the player who is not responding.
                return "{0} не отвечает.";
            }
        }
        /// <summary>
        /// This text differs from Lobby_NoWifiBody only in the network it names. Both keep the
        /// flight-mode hint in parentheses, so an edit to the shared wording has to be made in both
        /// properties.
        /// </summary>
        public string Lobby_NoInternetBody
        {
            get
            {
                return "Проверь, подключено ли твое устройство к интернету и не включен ли автономный режим (в самолете).";
            }
        }
        public string Lobby_NoWifiBody
        {
            get
            {
                return "Проверь, подключено ли твое устройство к сети WiFi и не включен ли автономный режим (в самолете).";
            }
        }
        /// <summary>
        /// The lobby failure titles for connection, network and handshake all end in "!" or are
        /// plain statements, and their bodies carry no placeholder. They can be shown as they stand
        /// without string.Format.
        /// </summary>
        public string Lobby_ConnectionFailTitle
        {
            get
            {
                return "Отказ подключения!";
            }
        }
        public string Lobby_ConnectionFailBody
        {
            get
            {
                return "Сейчас у нас не получилось тебя подключить. Проверь свои мигалки и попробуй снова!";
            }
        }
        public string Lobby_NetworkErrorTitle
        {
            get
            {
                return "Отказ сети!";
            }
        }
        public string Lobby_NetworkErrorBody
        {
            get
            {
                return "Проверь свое подключение к интернету и попробуй снова.";
            }
        }
        /// <summary>
        /// The title is a question with no argument, and its body names the inviting player through
        /// {0}. Only the body needs formatting, so a caller can show this title directly.
        /// </summary>
        public string Lobby_AcceptRequestTitle
        {
            get
            {
                return "Принять приглашение?";
            }
        }
        public string Lobby_AcceptRequestBody
        {
            get
            {
                // {0} is the inviting player's name.
                return "Хочешь сыграть с игроком {0}?";
            }
        }
        /// <summary>
        /// The title and body are both fixed progress texts ending in "..." with no player name.
        /// They read the same for every connection attempt.
        /// </summary>
        public string Lobby_ConnectingP2Title
        {
            get
            {
                return "Подключаемся...";
            }
        }
        public string Lobby_ConnectingP2Body
        {
            get
            {
                return "Подключаем тебя...";
            }
        }
        public string Lobby_RequestDeclinedTitle
        {
            get
            {
                return "Друг отказал";
            }
        }
        public string Lobby_RequestDeclinedBody
        {
            get
            {
                return "Странно.";
            }
        }
        /// <summary>
        /// The three Lobby_Status texts describe the steps of an invitation: sending it, the room
        /// being connected and accepting it. Each is a word or short phrase ending in "...", and
        /// none is formatted.
        /// </summary>
        public string Lobby_StatusSendingInvitation
        {
            get
            {
                return "Ожидание...";
            }
        }
        public string Lobby_StatusRoomConnected
        {
            get
            {
                return "Подключение...";
            }
        }
        public string Lobby_StatusAcceptingInvitation
        {
            get
            {
                return "Идет прием...";
            }
        }
        /// <summary>
        /// The title is fixed, while Lobby_RequestSentBody takes the invited player's name through
        /// {0}. If the body is shown unformatted, the raw "{0}" appears in the sentence.
        /// </summary>
        public string Lobby_RequestSentTitle
        {
            get
            {
                return "Приглашение отправлено";
            }
        }
        public string Lobby_RequestSentBody
        {
            get
            {
                // {0} is the invited player's name.
                return "Ждем, когда {0} откликнется.";
            }
        }
        /// <summary>
        /// The title and body for an expired invite are both fixed and name neither player. They
        /// read the same whoever sent the invite.
        /// </summary>
        public string Lobby_InviteExpiredTitle
        {
            get
            {
                return "Приглашение истекло";
            }
        }
        public string Lobby_InviteExpiredBody
        {
            get
            {
                return "Приглашение уж недоступно. Извини.";
            }
        }
        /// <summary>
        /// The handshake failure pair and the handshake timeout pair each end the body with a short
        /// apology. Neither pair takes a placeholder, so the opponent is never named in them.
        /// </summary>
        public string Lobby_FailedHandshakingTitle
        {
            get
            {
                return "Не удалось пожать руки";
            }
        }
        public string Lobby_FailedHandshakingBody
        {
            get
            {
                return "Твой противник несет какую-то чепуху. Извини.";
            }
        }
        public string Lobby_TimedOutHandshakingTitle
        {
            get
            {
                return "Срок ожидания истек";
            }
        }
        public string Lobby_TimedOutHandshakingBody
        {
            get
            {
                return "Твой противник не ответил вовремя. Извини.";
            }
        }
        /// <summary>
        /// Two fixed status sentences. Lobby_Presenting ends in "!" and Lobby_Discovering ends in a
        /// period rather than "...", so they are the only lobby progress texts here without the
        /// trailing dots.
        /// </summary>
        public string Lobby_Presenting
        {
            get
            {
                return "Подключено! Давай играть!";
            }
        }
        public string Lobby_Discovering
        {
            get
            {
                return "Поиск противника в локальной сети.";
            }
        }
        public string Game_Service_Play
        {
            get
            {
                // A fixed mix of a platform word and Russian. It is not formatted.
                return "Play Игры";
            }
        }
        public string sign_out
        {
            get
            {
                // The same wording as quit. The two are separate properties, so changing one does
                // not change the other.
                return "выход";
            }
        }
        /// <summary>
        /// Lobby_QuickGame holds the same words as MainMenu_QuickGame, capitalised here and in
        /// lower case in the main menu. They are read through different properties, so changing one
        /// does not change the other.
        /// </summary>
        public string Lobby_PlayAFriend
        {
            get
            {
                return "Сыграй с другом";
            }
        }
        public string Lobby_QuickGame
        {
            get
            {
                return "Быстрая игра";
            }
        }
        public string Lobby_GameCenterFailTitle
        {
            get
            {
                // Uses the same "{{GameService}}" escape as LostConnectionGameCenter_Body.
                // Formatting leaves the single-brace token.
                return "Ошибка {{GameService}}!";
            }
        }
        public string Lobby_GameCenterFailBody
        {
            get
            {
                // Same "{{GameService}}" escape. After formatting, the token sits in the middle of
                // the sentence.
                return "Что-то не так с {{GameService}}. Попробуй снова позже.";
            }
        }
        /// <summary>
        /// The title takes the name of the player who left through {0}, while OpponentQuit_Body is
        /// fixed and refers to a friend without a name. Only the title needs formatting.
        /// </summary>
        public string OpponentQuit_Title
        {
            get
            {
                // {0} is the name of the player who left.
                return "{0} выходит!";
            }
        }
        public string OpponentQuit_Body
        {
            get
            {
                return "Твой друг вышел. На что-то обиделся?";
            }
        }
        /// <summary>
        /// Ends in "!" and has no placeholder. It sits with the other Options texts but is declared
        /// separately from them.
        /// </summary>
        public string OptionsController_TailorTheGameToSuitYou
        {
            get
            {
                return "Настрой игру под себя или узнай, кто ее сделал!";
            }
        }
        public string skins
        {
            get
            {
                return "наклейки";
            }
        }
        public string Default_Name
        {
            get
            {
                // The default player name. It is a fixed literal, not formatted.
                return "Игрок1";
            }
        }
        public string OptionsController_ChangeTheGameLanguage
        {
            get
            {
                return "Изменить язык игры.";
            }
        }
        public string OptionsController_Restore
        {
            get
            {
                return "восстановить";
            }
        }
        /// <summary>
        /// The MainMenu labels are all stored in lower case without punctuation. MainMenu_Arcade
        /// holds the same word as arcade, MainMenu_Language the same as OptionsLanguage_Title, and
        /// MainMenu_Audio the same as AudioSheet_Title. Each pair is made of independent literals.
        /// </summary>
        public string MainMenu_QuickGame
        {
            get
            {
                return "быстрая игра";
            }
        }
        public string MainMenu_Tutorial
        {
            get
            {
                return "обучение";
            }
        }
        public string MainMenu_Multiplayer
        {
            get
            {
                return "мультиплеер";
            }
        }
        public string MainMenu_Career
        {
            get
            {
                return "карьера";
            }
        }
        public string MainMenu_Arcade
        {
            get
            {
                return "аркада";
            }
        }
        public string MainMenu_Options
        {
            get
            {
                return "настройки";
            }
        }
        /// <summary>
        /// The word is spelled out in full here, while ControlsSheet_Title cuts the same word down
        /// to "управл.". The two are independent, so a width limit that applies to one does not
        /// bind the other.
        /// </summary>
        public string MainMenu_Controls
        {
            get
            {
                return "управление";
            }
        }
        public string MainMenu_Audio
        {
            get
            {
                return "звук";
            }
        }
        public string MainMenu_Language
        {
            get
            {
                return "язык";
            }
        }
        public string QuickGame_Ticker
        {
            get
            {
                // Takes three arguments in order: {0} and {1} are the two players, and {2} is the
                // number of wins needed. A caller that passes fewer than three arguments makes
                // string.Format throw.
                return "{0} против {1}, до {2} побед";
            }
        }
        /// <summary>
        /// Lower-case one-word answers with no punctuation. Common_Ok and Common_Cancel are
        /// separate confirmation labels, in capitals and in lower case respectively.
        /// </summary>
        public string yes
        {
            get
            {
                return "да";
            }
        }
        public string no
        {
            get
            {
                return "нет";
            }
        }
        /// <summary>
        /// Ends in a colon. None of the WiffWaffSays texts that follow repeats this prefix, so the
        /// speaker label and the line of speech are read from two different properties.
        /// </summary>
        public string Wiff_Waff_says_CN
        {
            get
            {
                return "Вжик-Вжик говорит:";
            }
        }
        /// <summary>
        /// The WiffWaffSays texts are grouped by event kind and result. SpecialEvent, Squares,
        /// HalfTable, LittleHouse, AccuracyZones, MostReturns and Skittles have one text per medal.
        /// Tournament and League have _00 and _01 for each medal. Throwdown has _00 to _02 for
        /// Winner and for Loser instead of medals. None of them takes an argument.
        /// </summary>
        public string WiffWaffSays_SpecialEvent_Gold
        {
            get
            {
                return "Ты здесь сегодня лучше всех. Потрясающий последний раунд!";
            }
        }
        public string WiffWaffSays_SpecialEvent_Silver
        {
            get
            {
                return "Хороший результат... турнир высшего уровня, и ты уносишь отсюда серебро. Молодец!";
            }
        }
        public string WiffWaffSays_SpecialEvent_Bronze
        {
            get
            {
                return "Событие сегодня отлично прошло, но главный приз ушел из рук. Попробуй еще разок!";
            }
        }
        /// <summary>
        /// Tournament has two variants for each medal. This class only stores them, so the choice
        /// between _00 and _01 for any given result is made elsewhere.
        /// </summary>
        public string WiffWaffSays_Tournament_Gold_00
        {
            get
            {
                return "Ты приходишь. Ты играешь. Ты побеждаешь всех! Молодец!";
            }
        }
        public string WiffWaffSays_Tournament_Gold_01
        {
            get
            {
                return "Да уж, теперь все знают, кто здесь мастер ракетки! Невероятный результат!";
            }
        }
        public string WiffWaffSays_Tournament_Silver_00
        {
            get
            {
                return "Непростой был финал, но результат все равно отличный: 2-е место!";
            }
        }
        public string WiffWaffSays_Tournament_Silver_01
        {
            get
            {
                return "Жаль, конечно, что золото уплывает из рук, но серебро - это тоже неплохо!";
            }
        }
        public string WiffWaffSays_Tournament_Bronze_00
        {
            get
            {
                return "Сегодня просто не твой день. Но я не сомневаюсь, что мы тебя еще увидим...";
            }
        }
        public string WiffWaffSays_Tournament_Bronze_01
        {
            get
            {
                return "С такими противниками сложно справиться, но если тренироваться как следует, все получится...";
            }
        }
        public string WiffWaffSays_Squares_Gold
        {
            get
            {
                return "Ты хоть когда-нибудь ошибаешься? Следить за твоей игрой - это потрясающе!";
            }
        }
        public string WiffWaffSays_Squares_Silver
        {
            get
            {
                return "Не скажешь, что сегодня на пути к золоту были непреодолимые препятствия... попытайся снова!";
            }
        }
        public string WiffWaffSays_Squares_Bronze
        {
            get
            {
                return "Пусть маленькая зона цели тебя не смущает, упорство поможет тебе получить высшие награды.";
            }
        }
        public string WiffWaffSays_HalfTable_Gold
        {
            get
            {
                return "Тебе удалось попасть по всем целям! Потрясающий результат!";
            }
        }
        public string WiffWaffSays_HalfTable_Silver
        {
            get
            {
                return "Вот это называется хорошая, стабильная игра. Не золото, конечно, но все равно молодец!";
            }
        }
        public string WiffWaffSays_HalfTable_Bronze
        {
            get
            {
                return "На сложенном столе играть непросто. У тебя неплохо получается, потренируйся еще!";
            }
        }
        public string WiffWaffSays_LittleHouse_Gold
        {
            get
            {
                return "Для такой подачи нужен талант, и у тебя его точно в избытке. Золотая медаль!";
            }
        }
        public string WiffWaffSays_LittleHouse_Silver
        {
            get
            {
                return "Ты точно знаешь, что делаешь. Немного больше целеустремленности, и ты доберешься до золота!";
            }
        }
        public string WiffWaffSays_LittleHouse_Bronze
        {
            get
            {
                return "Сдуй-ка с ракетки пыль и возьмись за дело как следует. Увеличь подкрутку и победи!";
            }
        }
        /// <summary>
        /// Throwdown results are split by Winner and Loser rather than by medal, with three
        /// variants each. Each variant is a complete sentence and takes no placeholder.
        /// </summary>
        public string WiffWaffSays_Throwdown_Winner_00
        {
            get
            {
                return "Ничего себе, какой матч и какой итог! Невероятно!";
            }
        }
        public string WiffWaffSays_Throwdown_Winner_01
        {
            get
            {
                return "Хорошая техника... Я тобой горжусь!";
            }
        }
        public string WiffWaffSays_Throwdown_Winner_02
        {
            get
            {
                return "Он сегодня выложился, но с тобой у него совсем не было шансов!";
            }
        }
        public string WiffWaffSays_Throwdown_Loser_00
        {
            get
            {
                return "На этот раз не вышло, но я знаю: ты сумеешь побить его.";
            }
        }
        public string WiffWaffSays_Throwdown_Loser_01
        {
            get
            {
                return "Сегодня не твой день. Устрой себе разбор полетов и возвращайся.";
            }
        }
        public string WiffWaffSays_Throwdown_Loser_02
        {
            get
            {
                return "Да, сегодня шанс упущен, но гордость по-прежнему при тебе!";
            }
        }
        public string WiffWaffSays_AccuracyZones_Gold
        {
            get
            {
                return "Зоны пропадали одна за одной, ты потрясающе справляешься!";
            }
        }
        public string WiffWaffSays_AccuracyZones_Silver
        {
            get
            {
                return "Да, чтобы получить золото, надо поразить много зон. У тебя сейчас почти получилось.";
            }
        }
        public string WiffWaffSays_AccuracyZones_Bronze
        {
            get
            {
                return "Смотри, зон становится все меньше, постарайся быть точней и не волнуйся.";
            }
        }
        /// <summary>
        /// League, like Tournament, has a _00 and _01 variant for each medal. Both variants of a
        /// medal are independent literals, so rewording one does not change its partner.
        /// </summary>
        public string WiffWaffSays_League_Gold_00
        {
            get
            {
                return "У твоих соперников никакого шанса. Ты высший класс!";
            }
        }
        public string WiffWaffSays_League_Gold_01
        {
            get
            {
                return "Ты в лиге определенно номер один. Подтверждение? Золотая медаль!";
            }
        }
        public string WiffWaffSays_League_Silver_00
        {
            get
            {
                return "Золото было так близко... но все же второе место - прекрасный результат.";
            }
        }
        public string WiffWaffSays_League_Silver_01
        {
            get
            {
                return "Я не могу поверить, тебе почти удалось, золото - следующая ступень!";
            }
        }
        public string WiffWaffSays_League_Bronze_00
        {
            get
            {
                return "Продолжай тренировать удар: больше скорости и подкрутки, и ты окажешься наверху!";
            }
        }
        public string WiffWaffSays_League_Bronze_01
        {
            get
            {
                return "Да, победа сегодня не за тобой, но ты бьешься на славу. Попробуй еще раз!";
            }
        }
        public string WiffWaffSays_MostReturns_Gold
        {
            get
            {
                return "Ух ты, ты точно знаешь, как удержать мяч в игре. Высший балл: золото!";
            }
        }
        public string WiffWaffSays_MostReturns_Silver
        {
            get
            {
                return "Довольно героическая попытка. Чуть больше практики, и получишь золото.";
            }
        }
        public string WiffWaffSays_MostReturns_Bronze
        {
            get
            {
                return "Знаешь, как говорят: дело мастера боится... постучи-ка по мячам еще.";
            }
        }
        public string WiffWaffSays_Skittles_Gold
        {
            get
            {
                return "Невероятно, ты просто смел их, у кеглей никакого шанса!";
            }
        }
        public string WiffWaffSays_Skittles_Silver
        {
            get
            {
                return "Потрясающе справляешься с кеглями. Серебряная медаль!";
            }
        }
        public string WiffWaffSays_Skittles_Bronze
        {
            get
            {
                return "Ты все схватываешь, нужно просто точнее посылать мяч.";
            }
        }
        /// <summary>
        /// The three medal texts put the medal name and "!" on the first line and a remark on the
        /// second, split by one \r\n. TimesUp_NoMedal and TimesUp_PersonalBestNoMedal stay on a
        /// single line.
        /// </summary>
        public string TimesUp_GoldMedal
        {
            get
            {
                return "Золотая медаль!\r\nПотрясающий результат, чемпион!";
            }
        }
        public string TimesUp_SilverMedal
        {
            get
            {
                return "Серебряная медаль!\r\nЗамечательно, ты почти наверху!";
            }
        }
        public string TimesUp_BronzeMedal
        {
            get
            {
                return "Бронзовая медаль!\r\nТы стараешься, молодец!";
            }
        }
        public string TimesUp_NoMedal
        {
            get
            {
                return "На этот раз медали нет. В следующий раз!";
            }
        }
        public string TimesUp_PersonalBestNoMedal
        {
            get
            {
                return "На этот раз медали нет, но у тебя новый личный рекорд!";
            }
        }
        /// <summary>
        /// A lower-case single word with no punctuation. It is separate from restart and
        /// Restart_QM, which hold other forms of the same idea.
        /// </summary>
        public string TimesUp_Retry
        {
            get
            {
                return "сначала";
            }
        }
        /// <summary>
        /// The TimedEventsCommon labels are lower-case nouns with no colon, unlike the colon-ended
        /// TimesUp labels. Whatever shows one of them beside a number has to supply its own
        /// spacing.
        /// </summary>
        public string TimedEventsCommon_ZonesHit
        {
            get
            {
                return "зоны";
            }
        }
        public string TimedEventsCommon_HousesHit
        {
            get
            {
                return "дома";
            }
        }
        public string TimedEventsCommon_Skittles
        {
            get
            {
                return "кегли";
            }
        }
        public string TimedEventsCommon_Score
        {
            get
            {
                return "счет";
            }
        }
        /// <summary>
        /// This is the only TimedEventsCommon label that ends in "!". TimesUp_PersonalBest holds
        /// the same two words, capitalised and ending in a colon instead.
        /// </summary>
        public string TimedEventsCommon_PersonalBest
        {
            get
            {
                return "личный рекорд!";
            }
        }
        public string TimedEventsCommon_Faults
        {
            get
            {
                return "ошибки";
            }
        }
        /// <summary>
        /// The TimesUp statistic labels from here to TimesUp_PreviousRecord all end in ":".
        /// TimesUp_LongestRally shortens its first word to "Макс.", which keeps that label close in
        /// length to the others.
        /// </summary>
        public string TimesUp_BallsHit
        {
            get
            {
                return "Попадания:";
            }
        }
        public string TimesUp_Faults
        {
            get
            {
                return "Ошибки:";
            }
        }
        public string TimesUp_LongestRally
        {
            get
            {
                return "Макс. розыгрыш:";
            }
        }
        public string TimesUp_BackToBack
        {
            get
            {
                return "Серия:";
            }
        }
        public string TimesUp_Game
        {
            get
            {
                return "В этой игре:";
            }
        }
        public string TimesUp_NewPersonalBest
        {
            get
            {
                return "Новый личный рекорд:";
            }
        }
        public string TimesUp_PreviousRecord
        {
            get
            {
                return "Предыдущий рекорд:";
            }
        }
        /// <summary>
        /// Lower-case mode names with no punctuation. ModeSelect_Footer explains both choices below
        /// them in a full sentence.
        /// </summary>
        public string ModeSelect_Local
        {
            get
            {
                return "локально";
            }
        }
        public string ModeSelect_Online
        {
            get
            {
                return "интернет";
            }
        }
        /// <summary>
        /// Uses the doubled-brace {{GameService}} token at the end of the sentence, just before the
        /// period. If the footer is shown without string.Format, both braces of each pair stay on
        /// screen around the token.
        /// </summary>
        public string ModeSelect_Footer
        {
            get
            {
                return "Выбери игру по локальной сети WiFi или через интернет с {{GameService}}.";
            }
        }
        public string ArcadeView_EarnRInCareerToUnlockAllTheMiniGames
        {
            get
            {
                // "R" is a shorthand for Reputation and is fixed text, not a value filled in by
                // code.
                return "Заработай R в режиме карьеры, чтобы открыть все мини-игры.";
            }
        }
        public string ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames
        {
            get
            {
                return "Поздравляем, все мини-игры открыты!";
            }
        }
        public string New_Event_Unlocked
        {
            get
            {
                return "Открыто новое событие";
            }
        }
        public string ArcadeLockedEventDetails_Body
        {
            get
            {
                // {0} is the event name, shown inside escaped quotes.
                return "Открой \"{0}\" в режиме карьеры. За дело!";
            }
        }
        /// <summary>
        /// Holds the same literal as BatSelector_ItemLocked. Equal literals share one interned
        /// string, but each property still has to be edited on its own to change the text in both
        /// places.
        /// </summary>
        public string ArcadeLockedEventDetails_Locked
        {
            get
            {
                return "заблокировано";
            }
        }
        /// <summary>
        /// The CareerProgress labels end in ":", except CareerProgress_CareerProgress,
        /// CareerProgress_Perfect and CareerProgress_Faults. CareerProgress_LongestRallyBonus is
        /// the most shortened of them, cutting both its first and second words to abbreviations.
        /// </summary>
        public string CareerProgress_CareerProgress
        {
            get
            {
                return "прогресс карьеры";
            }
        }
        public string CareerProgress_Perfect
        {
            get
            {
                return "Отлично!";
            }
        }
        public string CareerProgress_AchievementBonus
        {
            get
            {
                return "Бонус достижения:";
            }
        }
        public string CareerProgress_NoFaultBonus
        {
            get
            {
                return "Бонус (без ошибок):";
            }
        }
        public string CareerProgress_BallsHitBonus
        {
            get
            {
                return "Бонус попадания:";
            }
        }
        public string CareerProgress_BackToBackBonus
        {
            get
            {
                return "Бонус серии:";
            }
        }
        public string CareerProgress_LongestRallyBonus
        {
            get
            {
                return "Б. макс. розыгрыша:";
            }
        }
        public string CareerProgress_ReturnsBonus
        {
            get
            {
                return "Бонус за отбой:";
            }
        }
        public string CareerProgress_EventFinish
        {
            get
            {
                return "Итог события:";
            }
        }
        public string CareerProgress_Faults
        {
            get
            {
                return "Ошибки";
            }
        }
        /// <summary>
        /// Shortens the first word to "Получ." and keeps Reputation in Latin letters, as
        /// CareerProgress_TotalReputation does. No value is embedded, so the amount has to be shown
        /// beside the label.
        /// </summary>
        public string CareerProgress_ReputationEarned
        {
            get
            {
                return "Получ. Reputation:";
            }
        }
        public string CareerProgress_TotalReputation
        {
            get
            {
                return "Всего Reputation:";
            }
        }
        public string Level_Unlocked
        {
            get
            {
                return "Уровень открыт";
            }
        }
        /// <summary>
        /// A fixed congratulation with no placeholder. It does not repeat the Reputation threshold
        /// that CareerLevelController_YourNextEventUnlocks formats.
        /// </summary>
        public string CareerLevelController_YouDidIt
        {
            get
            {
                return "Получилось! Тебе удалось открыть все события. Молодец!";
            }
        }
        public string CareerLevelController_YourNextEventUnlocks
        {
            get
            {
                // {0:n0} is the lower-case form of the same numeric format as N0. For example,
                // 5000 shows as "5 000" under Russian culture. The "R" after it is literal.
                return "След. событие откроется, когда у тебя будет {0:n0}R.";
            }
        }
        public string CareerLevelController_TapAnyEventToEnter
        {
            get
            {
                return "Нажми на любое событие, чтобы войти. Удачи!";
            }
        }
        public string CareerLevelController_YoureSoClose
        {
            get
            {
                // The same text as CareerLevelController_YourNextEventUnlocks, with the same
                // {0:n0} argument. The two are separate properties, so editing one does not change
                // the other.
                return "След. событие откроется, когда у тебя будет {0:n0}R.";
            }
        }
        public string TrophiesView_Awards
        {
            get
            {
                return "награды";
            }
        }
        public string TrophiesView_TrophiesWonTrophiesRemaining
        {
            get
            {
                // Two labels on two lines. The caller presumably puts the counts beside each line,
                // so the "\r\n" must stay.
                return "Трофеев выиграно:\r\nТрофеев осталось:";
            }
        }
        /// <summary>
        /// The TrophyData texts run from _000 to _036 with no gaps in the numbering. Each is a
        /// short goal written with an infinitive verb, and each is reached only through its own
        /// numbered property.
        /// </summary>
        public string TrophyData_TrophyData_000
        {
            get
            {
                return "Окончить свой первый турнир";
            }
        }
        public string TrophyData_TrophyData_001
        {
            get
            {
                return "Выиграть первое событие";
            }
        }
        public string TrophyData_TrophyData_002
        {
            get
            {
                return "Окончить 5 турниров";
            }
        }
        public string TrophyData_TrophyData_003
        {
            get
            {
                return "Выиграть в трех сетах";
            }
        }
        public string TrophyData_TrophyData_004
        {
            get
            {
                return "Выиграть тай брейк";
            }
        }
        public string TrophyData_TrophyData_005
        {
            get
            {
                // The score "11-0" is literal text, not a placeholder.
                return "Выиграть игру с 11-0";
            }
        }
        /// <summary>
        /// This is the mirror of TrophyData_TrophyData_005, with the score written in the losing
        /// order as "0-11". Like _005, it takes no argument.
        /// </summary>
        public string TrophyData_TrophyData_006
        {
            get
            {
                return "Проиграть игру с 0-11";
            }
        }
        public string TrophyData_TrophyData_007
        {
            get
            {
                return "Занять 1-е место в турнире";
            }
        }
        public string TrophyData_TrophyData_008
        {
            get
            {
                return "Выиграть золото в тренировке на время";
            }
        }
        public string TrophyData_TrophyData_009
        {
            get
            {
                return "Выиграть в двух последовательных событиях";
            }
        }
        public string TrophyData_TrophyData_010
        {
            get
            {
                return "Выиграть в дуэли";
            }
        }
        public string TrophyData_TrophyData_011
        {
            get
            {
                // The event name is inside escaped quotes. The same pattern is used for the other
                // "Выиграть в событии" trophies.
                return "Выиграть в событии \"Домик\"";
            }
        }
        public string TrophyData_TrophyData_012
        {
            get
            {
                return "Выиграть в событии \"Кегли\"";
            }
        }
        public string TrophyData_TrophyData_013
        {
            get
            {
                // The score "0-10" is written into the text, so this goal names a comeback from
                // that exact deficit whatever the code that awards the trophy checks.
                return "Победить после счета 0-10";
            }
        }
        public string TrophyData_TrophyData_014
        {
            get
            {
                return "Выиграть в событии \"Квадраты\"";
            }
        }
        public string TrophyData_TrophyData_015
        {
            get
            {
                return "Выиграть в событии \"Полстола\"";
            }
        }
        public string TrophyData_TrophyData_016
        {
            get
            {
                // Refers to the country binder with the noun папка, the same noun
                // CareerController_OpenTheClubBinderTicker uses for the club. The binder's own
                // short label is in Binder_National, and TrophyData_022 is the matching goal for
                // the world binder.
                return "Открыть папку страны";
            }
        }
        public string TrophyData_TrophyData_017
        {
            get
            {
                // "x50" is literal text.
                return "Получить множитель x50 в событии \"Полстола\"";
            }
        }
        public string TrophyData_TrophyData_018
        {
            get
            {
                return "Выиграть во всех дуэлях";
            }
        }
        public string TrophyData_TrophyData_019
        {
            get
            {
                return "Играть и выиграть каждой имеющейся ракеткой";
            }
        }
        public string TrophyData_TrophyData_020
        {
            get
            {
                // The order of the suffixes does not follow the size of the targets. This trophy
                // asks for 500 rallies while _030 asks for 75. Likewise _021 asks for 100 games
                // while _028 asks for 13.
                return "Сыграть 500 розыгрышей";
            }
        }
        public string TrophyData_TrophyData_021
        {
            get
            {
                return "Сыграть в 100 играх";
            }
        }
        public string TrophyData_TrophyData_022
        {
            get
            {
                return "Открыть папку мира";
            }
        }
        public string TrophyData_TrophyData_023
        {
            get
            {
                // The space in "100 000" is part of the literal. It is not produced by number
                // formatting.
                return "Заработать 100 000 очков Reputation";
            }
        }
        public string TrophyData_TrophyData_024
        {
            get
            {
                return "Выиграть во всех событиях карьеры";
            }
        }
        public string TrophyData_TrophyData_025
        {
            get
            {
                return "Выиграть во всех чемпионатах мира";
            }
        }
        /// <summary>
        /// Reputation targets appear in three trophies: _029 at 50 000, _023 at 100 000 and this
        /// one at 250 000. Their suffixes are not in ascending order of the amount.
        /// </summary>
        public string TrophyData_TrophyData_026
        {
            get
            {
                return "Заработать 250 000 очков Reputation";
            }
        }
        public string TrophyData_TrophyData_027
        {
            get
            {
                return "Повторно сыграть в одном событии 3 раза подряд";
            }
        }
        public string TrophyData_TrophyData_028
        {
            get
            {
                return "Сыграть в 13 играх";
            }
        }
        public string TrophyData_TrophyData_029
        {
            get
            {
                return "Заработать 50 000 очков Reputation";
            }
        }
        public string TrophyData_TrophyData_030
        {
            get
            {
                return "Сыграть 75 розыгрышей";
            }
        }
        public string TrophyData_TrophyData_031
        {
            get
            {
                // The three BOOST trophies in a row escalate from a match to a tournament to the
                // world championships. The three after them count uses, at 20, 35 and 70. All
                // these numbers are literal.
                return "Выиграть матч без BOOST";
            }
        }
        public string TrophyData_TrophyData_032
        {
            get
            {
                return "Выиграть турнир без BOOST";
            }
        }
        public string TrophyData_TrophyData_033
        {
            get
            {
                return "Выиграть чемпионаты мира без BOOST";
            }
        }
        public string TrophyData_TrophyData_034
        {
            get
            {
                return "Использовать BOOST 20 раз";
            }
        }
        public string TrophyData_TrophyData_035
        {
            get
            {
                return "Использовать BOOST 35 раз";
            }
        }
        public string TrophyData_TrophyData_036
        {
            get
            {
                return "Использовать BOOST 70 раз";
            }
        }
        /// <summary>
        /// Two forms are kept: a fixed sentence for one achievement, and a template whose {0} takes
        /// the count for several. Choosing between them by count happens outside this class.
        /// </summary>
        public string TrophiesWon_WonSingleAchievement
        {
            get
            {
                return "У тебя новое достижение!";
            }
        }
        public string TrophiesWon_WonMultipleAchievements
        {
            get
            {
                // {0} is the number of new achievements.
                return "Твоих достижений {0}!";
            }
        }
        public string Quit_QM
        {
            get
            {
                return "Выйти?";
            }
        }
        public string RateUs_TitleLongMessage
        {
            get
            {
                // {0} is the player's name. The short variant below uses the same argument.
                return "Ой, привет, {0}!";
            }
        }
        public string RateUs_TitleShortMessage
        {
            get
            {
                return "Приветики, {0}!";
            }
        }
        /// <summary>
        /// The three RateUs button labels are lower-case single words with no punctuation and no
        /// placeholder.
        /// </summary>
        public string RateUs_Never
        {
            get
            {
                return "никогда";
            }
        }
        public string RateUs_RateUs
        {
            get
            {
                return "оценить";
            }
        }
        public string RateUs_Email
        {
            get
            {
                return "написать";
            }
        }
        public string RateUs_Body
        {
            get
            {
                // {0} is the store name. Paragraphs are separated by "\r\n\r\n". It is the only
                // placeholder.
                return "Мы надеемся, что тебе нравится Table Tennis Touch!\r\nЕсли да, ты можешь помочь нам: оцени нашу игр в {0}.\r\n\r\nА если тебе кажется, что нам стоит кое-что подправить, просто напиши об этом нам. Мы будем рады весточке!";
            }
        }
        /// <summary>
        /// Prestige is written in Latin letters in the title and body. The body then shortens it to
        /// the single letter P, which BatSkinSelector_Ticker and the two skin-locked bodies also
        /// use.
        /// </summary>
        public string PrestigeExplained_Title
        {
            get
            {
                return "Prestige в мультиплеере";
            }
        }
        public string PrestigeExplained_Body
        {
            get
            {
                // "P" is a shorthand for Prestige and is part of the text.
                return "Выигрывай Prestige в мультиплеере. Заработаешь достаточно P - получишь наклейку в лотерее!";
            }
        }
        /// <summary>
        /// Ends in a colon, so whatever time value is shown after it has to come from somewhere
        /// other than this class.
        /// </summary>
        public string PrestigeExplained_FooterText
        {
            get
            {
                return "Следующая лотерея через:";
            }
        }
        public string BatSkinSelector_Ticker
        {
            get
            {
                // {0} is the remaining amount, shown before the literal "P".
                return "Нужно всего {0} P, чтобы выиграть наклейку в лотерее!";
            }
        }
        public string BatSkinSelector_TickerInTab
        {
            get
            {
                return "Заработай Prestige в мультиплеере, чтобы выиграть еще наклеек!";
            }
        }
        public string BatSkinSelector_SkinLockedTitle
        {
            get
            {
                return "Заблокирована";
            }
        }
        public string BatSkinSelector_SkinLockedBody
        {
            get
            {
                // "\r\n" separates the earning hint from the purchase hint. The variant without
                // the second line is kept as its own property.
                return "Получай P в мультиплеере, и у тебя будет шанс ее выиграть.\r\nИли купи сейчас!";
            }
        }
        /// <summary>
        /// This is the first sentence of BatSkinSelector_SkinLockedBody on its own. Any edit to
        /// that shared sentence has to be made in both properties to keep them matching.
        /// </summary>
        public string BatSkinSelector_SkinLockedNoBuyOptionBody
        {
            get
            {
                return "Получай P в мультиплеере, и у тебя будет шанс ее выиграть.";
            }
        }
        public string BatSkinSelector_BuyNow
        {
            get
            {
                return "купить";
            }
        }
        public string BatSkinSelector_SkinPurchasedBody
        {
            get
            {
                // {0} is the player's name. The "\r\n" starts the second sentence on a new line.
                return "Отличный выбор, {0}.\r\nТеперь эта наклейка будет в твоей коллекции. Успехов!";
            }
        }
        /// <summary>
        /// A lower-case single word with no punctuation, returned as it stands.
        /// </summary>
        public string Common_Demo
        {
            get
            {
                return "смотреть";
            }
        }
        /// <summary>
        /// There are nine bat descriptions, _000 to _008, which matches the literal 9 in
        /// QuickTips_5, though neither number is derived from the other. The layer counts they
        /// mention rise from 3 in _001 and _002 to 5 in _003 to _005 and 7 in _006 to _008. _000
        /// gives no count and, unlike the rest, starts in lower case.
        /// </summary>
        public string BatData_Description_000
        {
            get
            {
                return "ух ты! откуда у тебя такое старье? ...тебе точно нужна ракетка получше!";
            }
        }
        public string BatData_Description_001
        {
            get
            {
                return "Rapid 5: базовое 3-х слойное основание для слабого кручения, но с хорошим контролем.";
            }
        }
        public string BatData_Description_002
        {
            get
            {
                return "У Attack 60 трехслойное основание и более высокие показатели кручения для агрессивной игры.";
            }
        }
        public string BatData_Description_003
        {
            get
            {
                return "Пора прибавить скорость: основание из 5 слоев и более совершенные накладки.";
            }
        }
        public string BatData_Description_004
        {
            get
            {
                return "Довольно приятная ракетка: основание из 5 слоев, сильное вращение, средняя скорость и контроль.";
            }
        }
        public string BatData_Description_005
        {
            get
            {
                return "Вот это скорость! 5 слоев, идеальна для активно атакующих, но кручение слабое.";
            }
        }
        public string BatData_Description_006
        {
            get
            {
                return "Профессиональное основание из 7 слоев, накладки для сильного вращения - обхитри своего противника!";
            }
        }
        public string BatData_Description_007
        {
            get
            {
                return "Мощная ракетка с основанием из 7 слоев, и по ней сразу видно - это скоростная штучка... бей!!!";
            }
        }
        public string BatData_Description_008
        {
            get
            {
                return "Самая \"породистая\" ракетка. 7 слоев, высокая скорость, сильное кручение и хороший контроль.";
            }
        }
        public string BatSelector_ItemLocked
        {
            get
            {
                return "заблокировано";
            }
        }
        public string BatSelector_Spin
        {
            get
            {
                return "вращение:";
            }
        }
        public string BatSelector_Ticker
        {
            get
            {
                return "Выбери одну из доступных ракеток.";
            }
        }
        /// <summary>
        /// Capitalised, unlike the lower-case skins label. It stands for the case where no skin is
        /// chosen and takes no argument.
        /// </summary>
        public string BatSkinData_NoSkin
        {
            get
            {
                return "Нет наклейки";
            }
        }
        /// <summary>
        /// The title is a question, and the body says the game restarts in the chosen language.
        /// Neither names the language, so the dialog reads the same whichever one is picked.
        /// </summary>
        public string OptionsLanguage_LanguageDialogueTitle
        {
            get
            {
                return "Изменить язык?";
            }
        }
        public string OptionsLanguage_LanguageDialogueBody
        {
            get
            {
                return "Table Tennis Touch перезапустится на выбранном языке.";
            }
        }
        public string OptionsLanguage_Title
        {
            get
            {
                return "язык";
            }
        }
        public string OptionsLanguage_Apply
        {
            get
            {
                return "применить";
            }
        }
        public string AudioSheet_Title
        {
            get
            {
                return "звук";
            }
        }
        public string AudioSheet_Ticker
        {
            get
            {
                return "Пусть игра звучит так, как тебе хочется.";
            }
        }
        /// <summary>
        /// The three audio channel labels are stored in capitals and returned unchanged. Any other
        /// casing on screen would have to come from whatever draws them, since nothing in this
        /// class converts case.
        /// </summary>
        public string AudioSheet_Ball
        {
            get
            {
                return "МЯЧ";
            }
        }
        public string AudioSheet_Music
        {
            get
            {
                return "МУЗЫКА";
            }
        }
        public string AudioSheet_Ambient
        {
            get
            {
                return "ЗВУКИ";
            }
        }
        public string ControlsSheet_Title
        {
            get
            {
                return "управл.";
            }
        }
        public string ControlsSheet_Ticker
        {
            get
            {
                return "Настройка управления ракеткой.";
            }
        }
        /// <summary>
        /// The section titles GripTitle, OffsetTitle, OpacityTitle and TouchTitle are in capitals,
        /// and two of them, OffsetTitle and OpacityTitle, are cut short with a dot. The option
        /// values under them are in lower case, and ControlsSheet_TouchRelative is shortened with a
        /// dot too.
        /// </summary>
        public string ControlsSheet_GripTitle
        {
            get
            {
                return "ХВАТКА";
            }
        }
        public string ControlsSheet_GripBody
        {
            get
            {
                return "Как ты будешь держать ракетку?";
            }
        }
        /// <summary>
        /// Two grip choices, and further down two touch choices. Each choice is its own property
        /// rather than an entry in a list, so adding a choice means adding a property.
        /// </summary>
        public string ControlsSheet_GripWestern
        {
            get
            {
                return "западная";
            }
        }
        public string ControlsSheet_GripPenhold
        {
            get
            {
                return "перо";
            }
        }
        public string ControlsSheet_OffsetBody
        {
            get
            {
                return "Когда ракетка лежит под твоим пальцем.";
            }
        }
        public string ControlsSheet_OffsetTitle
        {
            get
            {
                return "СМЕЩЕН.";
            }
        }
        public string ControlsSheet_OpacityBody
        {
            get
            {
                return "Видимость ракетки.";
            }
        }
        public string ControlsSheet_OpacityTitle
        {
            get
            {
                return "ПРОЗРАЧ.";
            }
        }
        public string ControlsSheet_TouchTitle
        {
            get
            {
                return "КАСАНИЕ";
            }
        }
        public string ControlsSheet_TouchBody
        {
            get
            {
                return "Как ракетка следует за пальцем.";
            }
        }
        public string ControlsSheet_TouchAbsolute
        {
            get
            {
                return "точно";
            }
        }
        public string ControlsSheet_TouchRelative
        {
            get
            {
                return "относит.";
            }
        }
        public string Tutorial_WellDonePlayer
        {
            get
            {
                // {0} is the player's name after a comma.
                return "молодец, {0}!";
            }
        }
        /// <summary>
        /// The short Tutorial feedback lines are lower-case and end in "!". The exceptions are
        /// Tutorial_HelloThere, which is capitalised, and Tutorial_DoubleTapBelowTheTable,
        /// Tutorial_GoodTossBadTiming and Tutorial_WhatWasThat, which have no final punctuation.
        /// </summary>
        public string Tutorial_TryAgain
        {
            get
            {
                return "попробуй еще разок!";
            }
        }
        public string Tutorial_ALittleMoreSpinPlease
        {
            get
            {
                return "вращай сильнее!";
            }
        }
        public string Tutorial_OneMoreTry
        {
            get
            {
                return "еще попытка!";
            }
        }
        public string Tutorial_SoClose
        {
            get
            {
                return "почти получилось!";
            }
        }
        public string Tutorial_Nearly
        {
            get
            {
                return "почти!";
            }
        }
        public string Tutorial_ShowMeOneMore
        {
            get
            {
                return "давай еще разок!";
            }
        }
        public string Tutorial_ThatsTheOne
        {
            get
            {
                return "вот так!";
            }
        }
        public string Tutorial_HelloThere
        {
            get
            {
                return "Приветик!";
            }
        }
        public string Tutorial_MoreSpinNeeded
        {
            get
            {
                return "подкручивай сильней!";
            }
        }
        public string Tutorial_DoubleTapBelowTheTable
        {
            get
            {
                return "два раза коснись ниже стола";
            }
        }
        public string Tutorial_GoodTossBadTiming
        {
            get
            {
                return "хорошо бросаешь, бьешь не вовремя";
            }
        }
        public string Tutorial_NiceSpin
        {
            get
            {
                return "хорошая подкрутка!";
            }
        }
        public string Tutorial_WhatWasThat
        {
            get
            {
                return "не совсем";
            }
        }
        public string Tutorial_SpinScreenInstruction
        {
            get
            {
                // The outer escaped quotes mark the coach's speech and are part of the text.
                return "\"Добавь боковую подкрутку: быстро проведи пальцем вправо или влево, как только ударишь по мячу\".";
            }
        }
        /// <summary>
        /// The whole line is wrapped in escaped quotes, with the closing quote after the final
        /// period. Tutorial_SpinScreenInstruction and the serve instructions instead put the period
        /// outside the closing quote.
        /// </summary>
        public string Tutorial_NameEntryScreen
        {
            get
            {
                return "\"Я Вжик-Вжик, твой тренировочный робот. Выполни вход, и мы начнем заниматься!\"";
            }
        }
        /// <summary>
        /// The period follows the closing escaped quote, as in Tutorial_SpinScreenInstruction and
        /// Tutorial_AdvancedServeScreenInstruction. None of the quoted tutorial instructions takes
        /// a placeholder.
        /// </summary>
        public string Tutorial_ServeScreenInstruction
        {
            get
            {
                return "\"Чтобы подать так, как нужно, помести ракетку под столом и ударь вверх по мячу\".";
            }
        }
        public string Tutorial_AdvancedServeScreenInstruction
        {
            get
            {
                return "\"Эта подача может стать быстрее с сильной боковой подкруткой. Дважды коснись ниже стола, чтобы подбросить мяч, а потом смахни вверх, пока он будет падать\".";
            }
        }
        public string Tutorial_ReturnsScreenInstruction
        {
            get
            {
                return "\"Поставь палец у нижнего края экрана и смахни в том направлении, в котором хочешь послать мяч\".";
            }
        }
        public string TimeOut_Title
        {
            get
            {
                return "тайм-аут";
            }
        }
        /// <summary>
        /// The button name is in escaped quotes inside the sentence, and the ticker has no
        /// placeholder. It can be shown with or without formatting.
        /// </summary>
        public string TimeOut_Ticker
        {
            get
            {
                return "Начинается тайм-аут! Нажми \"Готово\", чтобы продолжить.";
            }
        }
        /// <summary>
        /// Tie break, let and sudden death each have a title and a subtitle, while the serve,
        /// receive and Go texts stand alone. All are stored in lower case.
        /// </summary>
        public string MatchStatus_YourServeTitle
        {
            get
            {
                return "твоя подача";
            }
        }
        public string MatchStatus_YouReceiveTitle
        {
            get
            {
                return "ты принимаешь";
            }
        }
        public string MatchStatus_Go
        {
            get
            {
                return "начать";
            }
        }
        public string MatchStatus_TieBreakTitle
        {
            get
            {
                return "тай брейк";
            }
        }
        public string MatchStatus_TieBreakSubtitle
        {
            get
            {
                // The number "2" is literal.
                return "для победы нужно получить 2 очка подряд!";
            }
        }
        public string MatchStatus_LetTitle
        {
            get
            {
                return "подать";
            }
        }
        public string MatchStatus_LetSubtitle
        {
            get
            {
                return "переиграть подачу";
            }
        }
        public string MatchStatus_SuddenDeathTitle
        {
            get
            {
                return "последний шанс";
            }
        }
        public string MatchStatus_SuddenDeathSubtitle
        {
            get
            {
                return "выигравший очко победит!";
            }
        }
        /// <summary>
        /// Abbreviated and in capitals, unlike the other lower-case result labels.
        /// MultiplayerMatchResults_Forfeit holds the same word as CareerEventInGame_Defeated, but
        /// in lower case.
        /// </summary>
        public string MultiplayerMatchResults_Disqualification
        {
            get
            {
                return "ДИСКВ.";
            }
        }
        public string MultiplayerMatchResults_Forfeit
        {
            get
            {
                return "поражение";
            }
        }
        public string MultiplayerMatchResults_Aborted
        {
            get
            {
                // The "\r\n" splits the text over two lines, which suggests a narrow label. The
                // same applies to MultiplayerMatchResults_WonByDefault.
                return "матч\r\nпрекращен";
            }
        }
        public string MultiplayerMatchResults_LuckyDip
        {
            get
            {
                return "лотерея";
            }
        }
        public string MultiplayerMatchResults_LevelBonus
        {
            get
            {
                return "Бонус уровня";
            }
        }
        public string MultiplayerMatchResults_GoodSport
        {
            get
            {
                return "Достойно";
            }
        }
        /// <summary>
        /// Capitalised, unlike most of the multiplayer result labels near it. Like them, it takes
        /// no argument.
        /// </summary>
        public string MultiplayerMatchResults_Winner
        {
            get
            {
                return "Победитель";
            }
        }
        public string MultiplayerMatchResults_WonByDefault
        {
            get
            {
                return "выигрывает\r\nпо умолчанию";
            }
        }
        public string MultiplayerMatchResults_Total
        {
            get
            {
                return "всего";
            }
        }
        public string MultiplayerMatchResults_New
        {
            get
            {
                return "новое!";
            }
        }
        public string MultiplayerMatchResults_Rematch
        {
            get
            {
                return "переигровка";
            }
        }
        /// <summary>
        /// The three binder names use the same words as PlayerCards_ClubLevelBody,
        /// PlayerCards_NationalLevelBody and PlayerCards_InternationalLevelBody, in lower case here
        /// and capitalised there. Each is its own literal.
        /// </summary>
        public string Binder_Club
        {
            get
            {
                return "клуб";
            }
        }
        public string Binder_National
        {
            get
            {
                return "страна";
            }
        }
        public string Binder_International
        {
            get
            {
                return "мир";
            }
        }
        public string GameService_SignIn
        {
            get
            {
                return "Войти";
            }
        }
        public string GameService_UpgradeRequired
        {
            get
            {
                return "Необходимо обновление";
            }
        }
        public string GameService_YouNeedToUpgradeYourGooglePlay
        {
            get
            {
                // Mixes "\r\n" and "\r\n  \r\n" to produce a question on its own line after a
                // blank-looking line.
                return "Тебе нужно обновить \r\nприложение Google Play Services.\r\n  \r\nОбновить сейчас?";
            }
        }
        /// <summary>
        /// Game Center is named directly in this text and in GameService_YoureNotSignedIn, unlike
        /// the {{GameService}} texts, which leave the service name as a token.
        /// </summary>
        public string GameService_AreYouSignedInToGameCenter
        {
            get
            {
                return "Ты уже в своей учетной записи Game Center?";
            }
        }
        public string GameService_YoureNotSignedIn
        {
            get
            {
                return "Вход в уч. запись Game Center не выполнен. Выполни вход и вернись в игру!";
            }
        }
        /// <summary>
        /// The title and body are both questions with no placeholder. The body spells out that
        /// disconnecting returns the player to the main screen.
        /// </summary>
        public string DisconnectConfirm_Title
        {
            get
            {
                return "Отключиться?";
            }
        }
        public string DisconnectConfirm_Body
        {
            get
            {
                return "Отключиться и вернуться на главный экран?";
            }
        }
        /// <summary>
        /// The P1 splash has no placeholder, while its P2 counterpart takes one. A caller that
        /// formats both with the same argument still gets correct text, because the P1 template
        /// simply ignores it.
        /// </summary>
        public string DisqualificationSplash_P1Disqualification
        {
            get
            {
                return "Дисквалификация!";
            }
        }
        public string DisqualificationSplash_P2Disqualification
        {
            get
            {
                // {0} is the disqualified player's name.
                return "Игрок {0} дисквалифицирован!";
            }
        }
        /// <summary>
        /// A one-word question. ForfeitConfirm_Body carries the consequence, and ForfeitSplash_Text
        /// is the separate text that names who forfeited.
        /// </summary>
        public string ForfeitConfirm_Title
        {
            get
            {
                return "Уступить?";
            }
        }
        public string ForfeitConfirm_Body
        {
            get
            {
                // The bonus name in escaped quotes matches the text of
                // MultiplayerMatchResults_GoodSport.
                return "Если ты выйдешь сейчас, то не получишь бонус Prestige - \"Достойно\".";
            }
        }
        public string ForfeitSplash_Text
        {
            get
            {
                // {0} is the name of the player who forfeited.
                return "{0} уступает!";
            }
        }
        /// <summary>
        /// Capitalised and without punctuation. TimesUp_NewRecord holds a related word in full
        /// capitals, and TimesUp_PreviousRecord ends in a colon.
        /// </summary>
        public string High_Score
        {
            get
            {
                return "Рекорд";
            }
        }
        public string MultiplayerMatchResultsSplash_Lose
        {
            get
            {
                return "Ты проигрываешь!";
            }
        }
        /// <summary>
        /// The EventDetails texts mix colon-ended headings, such as SessionCoach, TopPrize,
        /// Challenge, SpecialGuest, EventType, ArenaTitle, Challenger and GameStyle, with
        /// lower-case words without a colon, such as Throwdown, MiniGame, Tournament and Training.
        /// </summary>
        public string EventDetails_SessionCoach
        {
            get
            {
                return "Тренер игры:";
            }
        }
        public string EventDetails_SessionDetails
        {
            get
            {
                return "Данные игры:";
            }
        }
        public string MiniGameSelect_SessionDetails
        {
            get
            {
                return "Это погоня за целями и очками. Выстраивай цепочки ударов и помни о множителях!";
            }
        }
        /// <summary>
        /// EventSheet_Title and EventSheet_Next are lower-case single words.
        /// EventSheet_P1VsP2GoodLuck and EventSheet_InAFirstToMatch are the templates in this
        /// group.
        /// </summary>
        public string EventSheet_Title
        {
            get
            {
                return "событие";
            }
        }
        public string EventSheet_Next
        {
            get
            {
                return "далее";
            }
        }
        public string EventSheet_P1VsP2GoodLuck
        {
            get
            {
                // {0} and {1} are the two players, in that order.
                return "{0} против {1}. Удачи!";
            }
        }
        public string EventDetails_TopPrize
        {
            get
            {
                return "Суперприз:";
            }
        }
        public string EventDetails_Throwdown
        {
            get
            {
                return "дуэль";
            }
        }
        public string EventDetails_Challenge
        {
            get
            {
                return "Испытание:";
            }
        }
        public string EventDetails_MiniGame
        {
            get
            {
                return "мини-игра";
            }
        }
        public string EventDetails_SpecialGuest
        {
            get
            {
                return "Особый гость:";
            }
        }
        public string EventDetails_Tournament
        {
            get
            {
                return "турнир";
            }
        }
        public string EventDetails_EventType
        {
            get
            {
                return "Тип события:";
            }
        }
        /// <summary>
        /// The InGameNotifications texts are named by a category word and a two-digit number, for
        /// example Fantastic01 to Fantastic07 and Good01 to Good14. Good05 and BadServe01 are the
        /// only ones that take {0. All the rest are fixed exclamations.
        /// </summary>
        public string InGameNotifications_Ace01
        {
            get
            {
                return "очко!";
            }
        }
        public string InGameNotifications_Fantastic01
        {
            get
            {
                return "отлично!";
            }
        }
        public string InGameNotifications_Fantastic02
        {
            get
            {
                return "потрясающе!";
            }
        }
        public string InGameNotifications_Fantastic03
        {
            get
            {
                return "высший класс!";
            }
        }
        public string InGameNotifications_Fantastic04
        {
            get
            {
                return "безупречно!";
            }
        }
        public string InGameNotifications_Fantastic05
        {
            get
            {
                return "идеально!";
            }
        }
        public string InGameNotifications_Fantastic06
        {
            get
            {
                return "грандиозно!";
            }
        }
        public string InGameNotifications_Fantastic07
        {
            get
            {
                return "невероятно!";
            }
        }
        public string InGameNotifications_Good01
        {
            get
            {
                return "молодец!";
            }
        }
        public string InGameNotifications_Good02
        {
            get
            {
                return "супер!";
            }
        }
        public string InGameNotifications_Good03
        {
            get
            {
                return "красота!";
            }
        }
        public string InGameNotifications_Good04
        {
            get
            {
                return "круто!";
            }
        }
        public string InGameNotifications_Good05
        {
            get
            {
                // {0} is the player's name. This is one of the few in-game notifications that
                // needs an argument.
                return "{0}, это в твоем стиле!";
            }
        }
        public string InGameNotifications_Good06
        {
            get
            {
                return "по шарам!";
            }
        }
        public string InGameNotifications_Good07
        {
            get
            {
                return "хорошо!";
            }
        }
        public string InGameNotifications_Good08
        {
            get
            {
                return "миленько!";
            }
        }
        public string InGameNotifications_Good09
        {
            get
            {
                return "держите меня!";
            }
        }
        public string InGameNotifications_Good10
        {
            get
            {
                return "мастер!";
            }
        }
        public string InGameNotifications_Good11
        {
            get
            {
                return "прелесть!";
            }
        }
        public string InGameNotifications_Good12
        {
            get
            {
                return "в яблочко!";
            }
        }
        public string InGameNotifications_Good13
        {
            get
            {
                return "отличная игра!";
            }
        }
        public string InGameNotifications_Good14
        {
            get
            {
                return "умница!";
            }
        }
        public string InGameNotifications_Great01
        {
            get
            {
                return "очень круто!";
            }
        }
        public string InGameNotifications_Great02
        {
            get
            {
                return "в лучшем виде!";
            }
        }
        public string InGameNotifications_Great03
        {
            get
            {
                return "a god amongst men!";
            }
        }
        public string InGameNotifications_Long01
        {
            get
            {
                return "далеко!";
            }
        }
        public string InGameNotifications_MissedServe01
        {
            get
            {
                return "нет!";
            }
        }
        public string InGameNotifications_MissedServe02
        {
            get
            {
                return "о нет!";
            }
        }
        public string InGameNotifications_BadServe01
        {
            get
            {
                // {0} is the player's name. The other BadServe texts take no arguments.
                return "{0}, сосредоточься!";
            }
        }
        /// <summary>
        /// BadServe02 to BadServe04 are lower-case statements with no final punctuation and no
        /// placeholder, unlike BadServe01, which addresses the player by name.
        /// </summary>
        public string InGameNotifications_BadServe02
        {
            get
            {
                return "нетипичная подача";
            }
        }
        public string InGameNotifications_BadServe03
        {
            get
            {
                return "не теряй концентрацию";
            }
        }
        public string InGameNotifications_BadServe04
        {
            get
            {
                return "у тебя обычно не такая подача";
            }
        }
        public string InGameNotifications_Stamina01
        {
            get
            {
                return "блестящий розыгрыш!";
            }
        }
        public string InGameNotifications_Stamina02
        {
            get
            {
                return "замечательная выносливость!";
            }
        }
        public string InGameNotifications_Stamina03
        {
            get
            {
                return "марафонский розыгрыш!";
            }
        }
        public string InGameNotifications_LostLongRally01
        {
            get
            {
                return "почему сейчас?";
            }
        }
        public string InGameNotifications_LostLongRally02
        {
            get
            {
                return "хорошая попытка!";
            }
        }
        public string InGameNotifications_LostLongRally03
        {
            get
            {
                return "сила есть...";
            }
        }
        public string InGameNotifications_LostLongRally04
        {
            get
            {
                return "не повезло!";
            }
        }
        public string InGameNotifications_LostLongRally05
        {
            get
            {
                return "незадача!";
            }
        }
        public string InGameNotifications_SmashGood01
        {
            get
            {
                return "отличный смеш!";
            }
        }
        public string InGameNotifications_SmashGood02
        {
            get
            {
                return "крепкий смеш!";
            }
        }
        public string InGameNotifications_SmashGreat01
        {
            get
            {
                return "иди ты!";
            }
        }
        public string InGameNotifications_SmashGreat02
        {
            get
            {
                return "чистая мощь!";
            }
        }
        public string InGameNotifications_SmashGreat03
        {
            get
            {
                return "победитель всегда один!";
            }
        }
        public string InGameNotifications_CpuAttackedBasicServe01
        {
            get
            {
                return "нужна подача посильней!";
            }
        }
        public string InGameNotifications_CpuAttackedBasicServe02
        {
            get
            {
                return "помни про свою улучшенную подачу";
            }
        }
        public string InGameNotifications_SideSpin01
        {
            get
            {
                return "хорошая боковая подкрутка!";
            }
        }
        public string InGameNotifications_SideSpin02
        {
            get
            {
                return "хорошая кистевая подкрутка!";
            }
        }
        public string InGameNotifications_LostPoint01
        {
            get
            {
                return "неудача!";
            }
        }
        public string InGameNotifications_LostOnNet01
        {
            get
            {
                return "не забывай про сетку!";
            }
        }
        public string InGameNotifications_LostOnNet02
        {
            get
            {
                return "в сетку!";
            }
        }
        public string InGameNotifications_LostOnNet03
        {
            get
            {
                return "сетка!";
            }
        }
        public string InGameNotifications_LostOnEdge01
        {
            get
            {
                return "счастливый край";
            }
        }
        public string InGameNotifications_LostOnEdge02
        {
            get
            {
                return "точно!";
            }
        }
        public string InGameNotifications_LostOnEdge03
        {
            get
            {
                return "прямо в линию!";
            }
        }
        /// <summary>
        /// Both Volley texts carry the same advice as QuickTips_6, but in short exclamation form.
        /// The three are independent literals.
        /// </summary>
        public string InGameNotifications_Volley01
        {
            get
            {
                return "дай мячу отскочить!";
            }
        }
        public string InGameNotifications_Volley02
        {
            get
            {
                return "сначала мяч должен отскочить!";
            }
        }
        public string InGameNotifications_Placement01
        {
            get
            {
                return "вот это точность!";
            }
        }
        /// <summary>
        /// OverlayMessages_ReplayPoint, GamePoint and ChangeEnds are lower-case without
        /// punctuation. OverlayMessages_YouLose holds the same words as
        /// LeagueWonAfterLosingLastMatchAnimator_YouLost and MultiplayerMatchResultsSplash_Lose
        /// differs only in its capital.
        /// </summary>
        public string OverlayMessages_ReplayPoint
        {
            get
            {
                return "переиграть очко";
            }
        }
        public string OverlayMessages_GamePoint
        {
            get
            {
                return "гейм поинт";
            }
        }
        public string OverlayMessages_ChangeEnds
        {
            get
            {
                return "изменить края";
            }
        }
        public string OverlayMessages_YouNeedToServe
        {
            get
            {
                return "Тебе надо подавать!";
            }
        }
        public string OverlayMessages_WaitingForPlayerToServe
        {
            get
            {
                // {0} is the name of the player who is about to serve.
                return "ждем подачи игрока {0}";
            }
        }
        public string OverlayMessages_YouWin
        {
            get
            {
                return "ты выигрываешь!";
            }
        }
        public string OverlayMessages_YouLose
        {
            get
            {
                return "ты проигрываешь!";
            }
        }
        public string MostReturns_Bonus
        {
            get
            {
                // {0} is a number of seconds, shown before the literal abbreviation.
                return "Бонус {0} сек.";
            }
        }
        public string MostReturns_Penalty
        {
            get
            {
                // Same shape as MostReturns_Bonus. {0} is the seconds value.
                return "Штраф {0} сек.";
            }
        }
        /// <summary>
        /// The HowToPlay texts come as Description2 pairs, numbered 1 and 2, for Skittles,
        /// AccuracyZones, Squares, HalfTable, MostReturns and LittleHouses. Each is a quoted coach
        /// line. HowToPlay_HowToPlay is the lower-case heading.
        /// </summary>
        public string HowToPlay_Skittles1Description2
        {
            get
            {
                return "\"Соедини мяч и кеглю прямой линией\".";
            }
        }
        public string HowToPlay_Skittles2Description2
        {
            get
            {
                return "\"Длинные, быстрые удары дают мячу больше силы\".";
            }
        }
        public string HowToPlay_HowToPlay
        {
            get
            {
                return "правила игры";
            }
        }
        public string HowToPlay_AccuracyZones1Description2
        {
            get
            {
                return "\"Пробуй разные удары, чтобы попасть по всем зонам\".";
            }
        }
        public string HowToPlay_AccuracyZones2Description2
        {
            get
            {
                // Here the "!" sits inside the closing quote and no period follows. The lines that
                // end in a statement instead put the period after the quote.
                return "\"Постоянство - ключ к успеху!\"";
            }
        }
        public string HowToPlay_Squares1Description2
        {
            get
            {
                return "\"Расслабься, дыши и сосредоточься\".";
            }
        }
        public string HowToPlay_Squares2Description2
        {
            get
            {
                return "\"Это кажется невозможным. Но шансы есть! Используй множитель!\"";
            }
        }
        public string HowToPlay_HalfTable1Description2
        {
            get
            {
                return "\"Набрать больше очков помогут множители\".";
            }
        }
        public string HowToPlay_HalfTable2Description2
        {
            get
            {
                return "\"Да, это сложно! Не гонись за самыми дорогими целями, помни о множителях\".";
            }
        }
        public string HowToPlay_MostReturns1Description2
        {
            get
            {
                return "\"Выносливость и концентрация - залог победы\".";
            }
        }
        public string HowToPlay_MostReturns2Description2
        {
            get
            {
                return "\"Выигрывай временные бонусы, проводя мяч через него. Но не слишком много!\"";
            }
        }
        public string HowToPlay_LittleHouses1Description2
        {
            get
            {
                return "\"Нужно подкручивать мяч, помни, это улучшенная подача!\"";
            }
        }
        public string HowToPlay_LittleHouses2Description2
        {
            get
            {
                return "\"Время - ключ к успеху, так что тебе стоит поспешить!\"";
            }
        }
        public string GameServiceMenuView_WelcomePlayer
        {
            get
            {
                // {0} is the player's name.
                return "Добро пожаловать, {0}!";
            }
        }
        public string GameServiceMenuView_Leaderboards
        {
            get
            {
                return "таблица лидеров";
            }
        }
        public string GameServiceMenuView_Achievements
        {
            get
            {
                return "достижения";
            }
        }
        public string GameServiceMenuView_Goodbye
        {
            get
            {
                return "До свидания!";
            }
        }
        /// <summary>
        /// Same text as TournamentType_GroupBasedKnockout. The two are separate properties, so a
        /// change has to be made in both to keep them equal.
        /// </summary>
        public string Group_Based_Knockout
        {
            get
            {
                return "Групповой этап на вылет";
            }
        }
        public string best_of_PH
        {
            get
            {
                // {0} is the number of wins.
                return "до {0} побед";
            }
        }
        /// <summary>
        /// The round number is part of each literal rather than a placeholder, so every round needs
        /// its own property. semi_final and quarter_final follow the same lower-case form.
        /// </summary>
        public string round_1
        {
            get
            {
                return "раунд 1";
            }
        }
        public string round_2
        {
            get
            {
                return "раунд 2";
            }
        }
        public string semi_final
        {
            get
            {
                return "полуфинал";
            }
        }
        public string KnockoutHorizontal_Start
        {
            get
            {
                // {0} is the tournament name.
                return "Добро пожаловать на турнир {0}. Удачи!";
            }
        }
        public string KnockoutHorizontal_Round2
        {
            get
            {
                // {0} is the tournament name. The same holds for the other KnockoutHorizontal and
                // KnockoutVertical texts.
                return "{0}, 2-й раунд.";
            }
        }
        /// <summary>
        /// Identical to KnockoutVertical_Quarters, with {0} at the start. Two literals are kept, so
        /// the horizontal and vertical texts can be reworded independently.
        /// </summary>
        public string KnockoutHorizontal_Quarters
        {
            get
            {
                return "{0}, четвертьфинал.";
            }
        }
        public string KnockoutVertical_Quarters
        {
            get
            {
                return "{0}, четвертьфинал.";
            }
        }
        /// <summary>
        /// The three group stage exit texts carry the place, 2, 3 or 4 of 4, as literal text in
        /// parentheses rather than through a placeholder.
        /// </summary>
        public string GroupBasedKnockoutEvent_GroupStageExit2Of4
        {
            get
            {
                return "Конец группового этапа (2-е из 4)";
            }
        }
        public string GroupBasedKnockoutEvent_GroupStageExit3Of4
        {
            get
            {
                return "Конец группового этапа (3-е из 4)";
            }
        }
        public string GroupBasedKnockoutEvent_GroupStageExit4Of4
        {
            get
            {
                return "Конец группового этапа (4-е из 4)";
            }
        }
        public string KnockoutEvent_FirstRoundExit
        {
            get
            {
                return "Выход из 1-го раунда";
            }
        }
        public string KnockoutEvent_SecondRoundExit
        {
            get
            {
                return "Выход из 2-го раунда";
            }
        }
        public string GroupBasedKnockoutEvent_ChampionshipPoint
        {
            get
            {
                return "очко до звания чемпиона";
            }
        }
        public string KnockoutEvent_TournamentPoint
        {
            get
            {
                return "очки турнира";
            }
        }
        public string KnockoutVertical_Start
        {
            get
            {
                // {0} is the tournament name at the start of the sentence.
                return "{0} начинается с группового этапа. Удачи!";
            }
        }
        /// <summary>
        /// Knockout and League are capitalised tournament type names with no punctuation. League is
        /// the same word used inside several EventName titles.
        /// </summary>
        public string Knockout
        {
            get
            {
                return "На вылет";
            }
        }
        public string League
        {
            get
            {
                return "Лига";
            }
        }
        public string LeagueTable_StandingsTicker
        {
            get
            {
                // {0} is the current match number and {1} is the league name. The total of 5
                // matches is literal, so it does not change if the league size changes.
                return "Матч {0} из 5 в {1}.";
            }
        }
        public string LeagueTable_StandingsTickerLastMatch
        {
            get
            {
                // {0} is the league name.
                return "Это последний матч в {0}. Удачи!";
            }
        }
        /// <summary>
        /// The column headings Pts, GamesPlayed, Wins, Losses, GoalsScored and GoalsConceded are
        /// one- to four-letter abbreviations, some with a trailing dot and some without.
        /// GoalsConceded stores "vs" in Latin letters.
        /// </summary>
        public string LeagueTable_Pts
        {
            get
            {
                return "оч.";
            }
        }
        public string LeagueTable_StandingsSummaryTicker
        {
            get
            {
                // {0} is the finishing position and {1} is the tournament name.
                return "Ты заканчиваешь {0} в турнире {1}.";
            }
        }
        public string LeagueTable_GroupStageTicker
        {
            get
            {
                // {0} is the match number and {1} is the tournament name. The total of 3 group
                // matches is literal.
                return "Матч {0} из 3 группового этапа турнира {1}.";
            }
        }
        public string LeagueTable_GroupStageSummaryTicker
        {
            get
            {
                // The trailing space is part of the literal. The caller presumably appends more
                // text after it.
                return "{0} место за групповой этап. ";
            }
        }
        public string LeagueTable_KnockoutsTicker
        {
            get
            {
                return "Игра на вылет!";
            }
        }
        public string LeagueTable_StandingsSummaryCongratulationsTicker
        {
            get
            {
                return "Поздравляем!";
            }
        }
        public string LeagueTable_VS
        {
            get
            {
                // Three lines: {0}, then "vs.", then {1}.
                return "{0}\r\nvs.\r\n{1}";
            }
        }
        public string LeagueTable_LeagueStandings
        {
            get
            {
                return "место в лиге";
            }
        }
        /// <summary>
        /// Lower-case and without punctuation. LeagueTable_MatchesFinished is the separate
        /// three-argument template that reports the counts.
        /// </summary>
        public string LeagueTable_MatchesCompleted
        {
            get
            {
                return "матчей закончено";
            }
        }
        public string LeagueTable_MatchesFinished
        {
            get
            {
                // Three arguments: {0} is the player, {1} is the number of matches finished, and
                // {2} is the total.
                return "Игрок {0} закончил {1} (из {2})";
            }
        }
        public string LeagueTable_GamesPlayed
        {
            get
            {
                return "иг";
            }
        }
        public string LeagueTable_Wins
        {
            get
            {
                return "поб.";
            }
        }
        public string LeagueTable_Losses
        {
            get
            {
                return "пр";
            }
        }
        public string LeagueTable_GoalsScored
        {
            get
            {
                return "за";
            }
        }
        public string LeagueTable_GoalsConceded
        {
            get
            {
                return "vs";
            }
        }
        /// <summary>
        /// These are three separate pieces: a conjunction and two clauses, with no punctuation or
        /// spaces between them. Any ordering and spacing of the pieces is applied outside this
        /// class.
        /// </summary>
        public string LeagueWonAfterLosingLastMatchAnimator_But
        {
            get
            {
                return "но";
            }
        }
        public string LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague
        {
            get
            {
                return "ты побеждаешь в лиге!";
            }
        }
        public string LeagueWonAfterLosingLastMatchAnimator_YouLost
        {
            get
            {
                return "ты проигрываешь!";
            }
        }
        /// <summary>
        /// New_Skin and New_Weapon are capitalised headings without punctuation or placeholder. The
        /// item's own name is not part of either text.
        /// </summary>
        public string New_Skin
        {
            get
            {
                return "Новинка";
            }
        }
        public string New_Weapon
        {
            get
            {
                return "Новое оружие";
            }
        }
        /// <summary>
        /// The level names are Club, National, International, WorldChamp and AllGold. AllGold holds
        /// the same text as King_Pong, and WorldChamp shortens the words World_Champion spells out
        /// in full.
        /// </summary>
        public string PlayerCards_NationalLevelBody
        {
            get
            {
                return "Страна";
            }
        }
        public string PlayerCards_InternationalLevelBody
        {
            get
            {
                return "Мир";
            }
        }
        public string PlayerCards_AllGoldLevelBody
        {
            get
            {
                return "Король понга";
            }
        }
        public string PlayerCards_ClubLevelBody
        {
            get
            {
                return "Клуб";
            }
        }
        public string PlayerCards_WorldChampLevelBody
        {
            get
            {
                return "Чемп. мира";
            }
        }
        /// <summary>
        /// PlayerCards_LevelTitle and PlayerCards_RatingTitle end in a colon, so the level name or
        /// rating is shown beside them.
        /// </summary>
        public string PlayerCards_LevelTitle
        {
            get
            {
                return "Уровень:";
            }
        }
        public string PlayerCards_RatingTitle
        {
            get
            {
                return "Рейтинг:";
            }
        }
        /// <summary>
        /// Like the Prestige texts, the ReputationExplained texts keep the name in Latin letters,
        /// and the body shortens it to R. ReputationExplained_FooterText ends in a colon before a
        /// value.
        /// </summary>
        public string ReputationExplained_Title
        {
            get
            {
                return "Reputation в карьере";
            }
        }
        public string ReputationExplained_Body
        {
            get
            {
                return "Reputation отмечает развитие твоей карьеры. Зарабатывать R - единственный способ подниматься выше и открывать новые события, ракетки и противников.";
            }
        }
        public string ReputationExplained_FooterText
        {
            get
            {
                return "След. событие в карьере через:";
            }
        }
        public string ReputationExplained_FooterAll
        {
            get
            {
                return "Тебе удалось открыть новое событие!";
            }
        }
        public string Max_Multiplier
        {
            get
            {
                return "Макс. коэффициент";
            }
        }
        /// <summary>
        /// Restart_QM and Quit_QM are one-word questions that end in "?". The longer confirmation
        /// wording lives in the LegacyDialog bodies.
        /// </summary>
        public string Restart_QM
        {
            get
            {
                return "Перезапустить?";
            }
        }
        public string EventSheet_InAFirstToMatch
        {
            get
            {
                // {0} is the number of points to win and {1} is the match description. The "\r\n"
                // puts them on separate lines.
                return "в игре до {0}\r\nматч: {1}";
            }
        }
        public string TimesUp_NewRecord
        {
            get
            {
                return "РЕКОРД";
            }
        }
        /// <summary>
        /// Six titles carry the Roman numeral I. The EventName properties hold the same names
        /// without a numeral, and the second rounds add II, so each of these events has three
        /// separate literals to keep in step.
        /// </summary>
        public string EventName_AccuracyZones1Title
        {
            get
            {
                return "Зоны Точности I";
            }
        }
        public string EventName_HalfTable1Title
        {
            get
            {
                return "Полстола I";
            }
        }
        public string EventName_LittleHouses1Title
        {
            get
            {
                return "Домик I";
            }
        }
        public string EventName_MostReturns1Title
        {
            get
            {
                return "Максимальный Отбой I";
            }
        }
        public string EventName_Skittles1Title
        {
            get
            {
                return "Кегли I";
            }
        }
        public string EventName_Squares1Title
        {
            get
            {
                return "Квадраты I";
            }
        }
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit. The
        /// text is equal to Common_First.
        /// </summary>
        public string _1st_Place
        {
            get
            {
                return "1-е место";
            }
        }
        public string arcade
        {
            get
            {
                return "аркада";
            }
        }
        /// <summary>
        /// The two Boost dialog texts are fixed, with no count of remaining uses in either.
        /// </summary>
        public string BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer
        {
            get
            {
                return "Получи больше, выигрывая достижения в режиме карьеры.";
            }
        }
        public string BoostUnavailableDialogController_ItsAllGone
        {
            get
            {
                return "Все пропало!";
            }
        }
        public string CareerController_CareerIsCompleteTicker
        {
            get
            {
                // {0} is the player's name. The same holds for the other CareerController tickers
                // below.
                return "Молодец, {0}! Твоя карьера завершена!";
            }
        }
        public string CareerController_ChampionshipsTicker
        {
            get
            {
                return "{0}, отправляйся на чемпионаты мира!";
            }
        }
        public string CareerController_InternationalSuperstarTicker
        {
            get
            {
                return "{0}, теперь ты звезда мирового уровня!";
            }
        }
        public string CareerController_NationalStarTicker
        {
            get
            {
                return "{0}, ты звезда в своей стране. Так держать!";
            }
        }
        public string CareerController_OpenTheClubBinderTicker
        {
            get
            {
                return "{0}, открой папку клуба, чтобы начать. Удачи!";
            }
        }
        public string CareerController_ProgressYourClubCareerTicker
        {
            get
            {
                return "{0}, строй свою карьеру в клубе. За дело!";
            }
        }
        /// <summary>
        /// This is the only CareerController ticker here that has no {0}. A caller that passes the
        /// player's name gets it silently ignored by string.Format.
        /// </summary>
        public string CareerController_WinGoldInEventsTicker
        {
            get
            {
                return "Клево! Выиграешь золото во всех событиях?";
            }
        }
        public string CareerEventsSquares_MyBad
        {
            get
            {
                return "моя ошибка!";
            }
        }
        public string CareerEventsSquares_WinnerBonus
        {
            get
            {
                // The "\r\n" splits the label over two lines.
                return "бонус за\r\nпобеду";
            }
        }
        /// <summary>
        /// From here, the Common, Country, EventDescription and EventName properties are declared
        /// in alphabetical order of their names. This order only helps a reader find them and has
        /// no effect on the texts.
        /// </summary>
        public string Common_Back
        {
            get
            {
                return "назад";
            }
        }
        public string Common_Cancel
        {
            get
            {
                return "отмена";
            }
        }
        public string Common_Feedback
        {
            get
            {
                return "отзыв";
            }
        }
        /// <summary>
        /// The ordinals come in two forms: a short one, such as Common_Fifth giving "5-е", and a
        /// place form, such as Common_FifthPlace giving "5-е место". Common_First holds the place
        /// form, the same text as _1st_Place.
        /// </summary>
        public string Common_Fifth
        {
            get
            {
                return "5-е";
            }
        }
        public string Common_FifthPlace
        {
            get
            {
                return "5-е место";
            }
        }
        public string Common_Finalist
        {
            get
            {
                return "Финалист";
            }
        }
        public string Common_First
        {
            get
            {
                return "1-е место";
            }
        }
        public string Common_ForthPlace
        {
            get
            {
                return "4-е место";
            }
        }
        public string Common_Forum
        {
            get
            {
                // The accented "ó" is part of the text, so any font used to show it must have this
                // character.
                return "фóрум";
            }
        }
        public string Common_Fourth
        {
            get
            {
                return "4-е";
            }
        }
        public string Common_Loading
        {
            get
            {
                return "загрузка...";
            }
        }
        public string Common_Ok
        {
            get
            {
                return "ОК";
            }
        }
        public string Common_QuarterFinalist
        {
            get
            {
                return "Четвертьфиналист";
            }
        }
        /// <summary>
        /// Shortened with a dot to "возобнов.", unlike the other Common action labels, which are
        /// whole words.
        /// </summary>
        public string Common_Resume
        {
            get
            {
                return "возобнов.";
            }
        }
        public string Common_Second
        {
            get
            {
                return "2-е";
            }
        }
        public string Common_SecondPlace
        {
            get
            {
                return "2-е место";
            }
        }
        public string Common_Select
        {
            get
            {
                return "выбрать";
            }
        }
        public string Common_SemiFinalist
        {
            get
            {
                return "Полуфиналист";
            }
        }
        public string Common_Sixth
        {
            get
            {
                return "6-е";
            }
        }
        public string Common_SixthPlace
        {
            get
            {
                return "6-е место";
            }
        }
        public string Common_Third
        {
            get
            {
                return "3-е";
            }
        }
        public string Common_ThirdPlace
        {
            get
            {
                return "3-е место";
            }
        }
        public string Common_Try
        {
            get
            {
                return "пробовать";
            }
        }
        public string Common_UpdateNow
        {
            get
            {
                return "обновить сейчас";
            }
        }
        public string Common_Waiting
        {
            get
            {
                return "ожидание";
            }
        }
        public string Country_Argentina
        {
            get
            {
                return "Аргентина";
            }
        }
        public string Country_Australia
        {
            get
            {
                return "Австралия";
            }
        }
        public string Country_Austria
        {
            get
            {
                return "Австрия";
            }
        }
        public string Country_Azerbaijan
        {
            get
            {
                return "Азербайджан";
            }
        }
        public string Country_Belarus
        {
            get
            {
                return "Беларусь";
            }
        }
        public string Country_Belgium
        {
            get
            {
                return "Бельгия";
            }
        }
        public string Country_Brazil
        {
            get
            {
                return "Бразилия";
            }
        }
        public string Country_Bulgaria
        {
            get
            {
                return "Болгария";
            }
        }
        public string Country_Canada
        {
            get
            {
                return "Канада";
            }
        }
        public string Country_Chile
        {
            get
            {
                return "Чили";
            }
        }
        public string Country_China
        {
            get
            {
                return "Китай";
            }
        }
        public string Country_Colombia
        {
            get
            {
                return "Колумбия";
            }
        }
        public string Country_CostaRica
        {
            get
            {
                return "Коста-Рика";
            }
        }
        public string Country_Croatia
        {
            get
            {
                return "Хорватия";
            }
        }
        public string Country_Cyprus
        {
            get
            {
                return "Кипр";
            }
        }
        public string Country_CzechRepublic
        {
            get
            {
                return "Чешская Республика";
            }
        }
        public string Country_Denmark
        {
            get
            {
                return "Дания";
            }
        }
        public string Country_Ecuador
        {
            get
            {
                return "Эквадор";
            }
        }
        public string Country_Egypt
        {
            get
            {
                return "Египет";
            }
        }
        /// <summary>
        /// England, Scotland, Wales and the United Kingdom are four separate entries, each
        /// returning its own name.
        /// </summary>
        public string Country_England
        {
            get
            {
                return "Англия";
            }
        }
        public string Country_Estonia
        {
            get
            {
                return "Эстония";
            }
        }
        public string Country_Finland
        {
            get
            {
                return "Финляндия";
            }
        }
        public string Country_France
        {
            get
            {
                return "Франция";
            }
        }
        public string Country_Germany
        {
            get
            {
                return "Германия";
            }
        }
        public string Country_Greece
        {
            get
            {
                return "Греция";
            }
        }
        public string Country_HongKong
        {
            get
            {
                return "Гонконг";
            }
        }
        public string Country_Hungary
        {
            get
            {
                return "Венгрия";
            }
        }
        public string Country_Iceland
        {
            get
            {
                return "Исландия";
            }
        }
        public string Country_India
        {
            get
            {
                return "Индия";
            }
        }
        public string Country_Indonesia
        {
            get
            {
                return "Индонезия";
            }
        }
        public string Country_Ireland
        {
            get
            {
                return "Ирландия";
            }
        }
        public string Country_Israel
        {
            get
            {
                return "Израиль";
            }
        }
        public string Country_Italy
        {
            get
            {
                return "Италия";
            }
        }
        public string Country_Japan
        {
            get
            {
                return "Япония";
            }
        }
        public string Country_Kazakhstan
        {
            get
            {
                return "Казахстан";
            }
        }
        public string Country_Kuwait
        {
            get
            {
                return "Кувейт";
            }
        }
        public string Country_Latvia
        {
            get
            {
                return "Латвия";
            }
        }
        public string Country_Lebanon
        {
            get
            {
                return "Ливан";
            }
        }
        public string Country_Lithuania
        {
            get
            {
                return "Литва";
            }
        }
        public string Country_Luxembourg
        {
            get
            {
                return "Люксембург";
            }
        }
        public string Country_Malaysia
        {
            get
            {
                return "Малайзия";
            }
        }
        public string Country_Malta
        {
            get
            {
                return "Мальта";
            }
        }
        public string Country_Mexico
        {
            get
            {
                return "Мексика";
            }
        }
        public string Country_Netherlands
        {
            get
            {
                return "Нидерланды";
            }
        }
        public string Country_NewZealand
        {
            get
            {
                return "Новая Зеландия";
            }
        }
        public string Country_Norway
        {
            get
            {
                return "Норвегия";
            }
        }
        public string Country_Pakistan
        {
            get
            {
                return "Пакистан";
            }
        }
        public string Country_Paraguay
        {
            get
            {
                return "Парагвай";
            }
        }
        public string Country_Peru
        {
            get
            {
                return "Перу";
            }
        }
        public string Country_Philippines
        {
            get
            {
                return "Филиппины";
            }
        }
        public string Country_Pirate
        {
            get
            {
                // Not a real country, but it is selected the same way as the others through its
                // own property.
                return "Пираты";
            }
        }
        public string Country_Poland
        {
            get
            {
                return "Польша";
            }
        }
        public string Country_Portugal
        {
            get
            {
                return "Португалия";
            }
        }
        public string Country_Qatar
        {
            get
            {
                return "Катар";
            }
        }
        public string Country_Romania
        {
            get
            {
                return "Румыния";
            }
        }
        public string Country_Russia
        {
            get
            {
                return "Россия";
            }
        }
        public string Country_SaudiArabia
        {
            get
            {
                return "Саудовская Аравия";
            }
        }
        public string Country_Scotland
        {
            get
            {
                return "Шотландия";
            }
        }
        public string Country_Singapore
        {
            get
            {
                return "Сингапур";
            }
        }
        public string Country_Slovakia
        {
            get
            {
                return "Словакия";
            }
        }
        public string Country_Slovenia
        {
            get
            {
                return "Словения";
            }
        }
        /// <summary>
        /// Three entries use Russian abbreviations rather than full names: Country_SouthAfrica,
        /// Country_UnitedArabEmirates and Country_UnitedStates. The others are spelled out.
        /// </summary>
        public string Country_SouthAfrica
        {
            get
            {
                return "ЮАР";
            }
        }
        public string Country_SouthKorea
        {
            get
            {
                return "Южная Корея";
            }
        }
        public string Country_Spain
        {
            get
            {
                return "Испания";
            }
        }
        public string Country_Sweden
        {
            get
            {
                return "Швеция";
            }
        }
        public string Country_Switzerland
        {
            get
            {
                return "Швейцария";
            }
        }
        /// <summary>
        /// Holds the name of the sport rather than a country, yet it sits among the country
        /// properties and is read in the same way.
        /// </summary>
        public string Country_TableTennis
        {
            get
            {
                return "Настольный теннис";
            }
        }
        public string Country_Taiwan
        {
            get
            {
                return "Тайвань";
            }
        }
        public string Country_Thailand
        {
            get
            {
                return "Таиланд";
            }
        }
        public string Country_Turkey
        {
            get
            {
                return "Турция";
            }
        }
        public string Country_Ukraine
        {
            get
            {
                return "Украина";
            }
        }
        public string Country_UnitedArabEmirates
        {
            get
            {
                return "ОАЭ";
            }
        }
        public string Country_UnitedKingdom
        {
            get
            {
                return "Великобритания";
            }
        }
        public string Country_UnitedNationsOfMiletix
        {
            get
            {
                // A fictional name that is used as it stands.
                return "Союз Кутос";
            }
        }
        public string Country_UnitedStates
        {
            get
            {
                return "США";
            }
        }
        public string Country_Uruguay
        {
            get
            {
                return "Уругвай";
            }
        }
        public string Country_Vietnam
        {
            get
            {
                return "Вьетнам";
            }
        }
        public string Country_Wales
        {
            get
            {
                return "Уэльс";
            }
        }
        public string Email_Body
        {
            get
            {
                // Four arguments in order: {0} is the game version, {1} is the device, {2} is
                // extra device detail, and {3} is the system. Passing fewer than four makes
                // string.Format throw.
                return "Привет,\r\n \r\n У меня установлена игра Table Tennis Touch версии {0} на моём {1} ({2}) с {3}, и вот что я думаю об этом...";
            }
        }
        /// <summary>
        /// The EventDescription suffixes are not consecutive: 00, 02, 04, 07, 09, 11, 13, 16, 18,
        /// 20, 22 and 25. Each matches in content the EventName property with the same number, for
        /// example _02 and EventName_02 for skittles, and _16 and EventName_16 for its second
        /// round.
        /// </summary>
        public string EventDescription_00
        {
            get
            {
                return "Вжик-Вжик подает мяч, а ты постарайся попасть в максимальное количество зон. Приготовься!";
            }
        }
        public string EventDescription_02
        {
            get
            {
                // "90" is literal text and does not follow the real timer length.
                return "Сбей как можно больше кеглей за 90 секунд.";
            }
        }
        public string EventDescription_04
        {
            get
            {
                return "Отбивай! Как можно больше раз прими мяч за 90 секунд.";
            }
        }
        public string EventDescription_07
        {
            get
            {
                return "Подай как можно больше мячей в домик за 90 секунд.";
            }
        }
        public string EventDescription_09
        {
            get
            {
                return "Отбивай подачи ловкого противника. Хватит ли тебе времени?";
            }
        }
        public string EventDescription_11
        {
            get
            {
                return "Играем на маленьких столах! Доберешься ли ты до золота?";
            }
        }
        public string EventDescription_13
        {
            get
            {
                return "Учись управлять мячом: бей по целям на сложенном столе.";
            }
        }
        public string EventDescription_16
        {
            get
            {
                return "Из Вжик-Вжика выжали все соки: испытание с кеглями усложнено.";
            }
        }
        public string EventDescription_18
        {
            get
            {
                return "Цели стали меньше, а мячи будут летать быстрее.";
            }
        }
        public string EventDescription_20
        {
            get
            {
                return "Играй на крошечных столах с противником, который умеет делать хитрые подкрутки!";
            }
        }
        public string EventDescription_22
        {
            get
            {
                return "Событие \"Полстола\" стало сложнее: кольца не задерживаются надолго!";
            }
        }
        public string EventDescription_25
        {
            get
            {
                return "Быстро подавай мяч в домики, чтобы вернуть себе время.";
            }
        }
        public string EventDetails_ArenaTitle
        {
            get
            {
                return "Арена:";
            }
        }
        public string EventDetails_Challenger
        {
            get
            {
                return "Соперник:";
            }
        }
        public string EventDetails_GameStyle
        {
            get
            {
                return "Стиль игры:";
            }
        }
        public string EventDetails_Training
        {
            get
            {
                return "тренировка";
            }
        }
        /// <summary>
        /// The EventName texts run from _00 to _26 with no gaps in the numbering. Several keep
        /// Latin-letter names inside Russian words such as Лига. All are returned as they stand,
        /// with no placeholder.
        /// </summary>
        public string EventName_00
        {
            get
            {
                return "Зоны Точности";
            }
        }
        public string EventName_01
        {
            get
            {
                // Unlike the other event names, this text reads as an unlock message.
                return "Открыто событие Rubber Vision";
            }
        }
        public string EventName_02
        {
            get
            {
                return "Кегли";
            }
        }
        public string EventName_03
        {
            get
            {
                return "Вызов Чоудхури";
            }
        }
        public string EventName_04
        {
            get
            {
                return "Максимальный отбой";
            }
        }
        public string EventName_05
        {
            get
            {
                return "Выгода Васкеса";
            }
        }
        public string EventName_06
        {
            get
            {
                return "Лига Completely Batty";
            }
        }
        public string EventName_07
        {
            get
            {
                return "Домик";
            }
        }
        public string EventName_08
        {
            get
            {
                return "Клубный Чемпионат";
            }
        }
        public string EventName_09
        {
            get
            {
                return "Максимальный Отбой II";
            }
        }
        public string EventName_10
        {
            get
            {
                return "Сопутствующее Событие Spin Doctors";
            }
        }
        public string EventName_11
        {
            get
            {
                return "Квадраты";
            }
        }
        public string EventName_12
        {
            get
            {
                return "Хижина Хальворсена";
            }
        }
        public string EventName_13
        {
            get
            {
                return "Полстола";
            }
        }
        public string EventName_14
        {
            get
            {
                return "Буйство Бенгтссона";
            }
        }
        public string EventName_15
        {
            get
            {
                return "Лига Short Back And Sides";
            }
        }
        public string EventName_16
        {
            get
            {
                return "Кегли II";
            }
        }
        public string EventName_17
        {
            get
            {
                return "Национальный Турнир";
            }
        }
        public string EventName_18
        {
            get
            {
                return "Зоны Точности II";
            }
        }
        public string EventName_19
        {
            get
            {
                return "По приглашению Slick Dangerous";
            }
        }
        public string EventName_20
        {
            get
            {
                return "Квадраты II";
            }
        }
        public string EventName_21
        {
            get
            {
                return "Феррейра Роше";
            }
        }
        public string EventName_22
        {
            get
            {
                return "Полстола II";
            }
        }
        public string EventName_23
        {
            get
            {
                return "Шульц Наготове";
            }
        }
        public string EventName_24
        {
            get
            {
                return "Лига High Hits Hyper";
            }
        }
        public string EventName_25
        {
            get
            {
                return "Домик II";
            }
        }
        public string EventName_26
        {
            get
            {
                return "Чемпионаты Мира";
            }
        }
        public string EventTypeSelect_FooterGuest
        {
            get
            {
                // {0} is the host's name. This is the text shown to the guest.
                return "Ожидаем, когда {0} выберет тип игры";
            }
        }
        public string EventTypeSelect_FooterHost
        {
            get
            {
                // {0} is the host's name, used as a form of address.
                return "{0}, ты приглашающая сторона! Теперь выбери тип игры...";
            }
        }
        /// <summary>
        /// Five preset match formats combine a points target of 11 or 5 with one set or a best of 3
        /// or 5. The 5-point target pairs only with a single set and best of 3. Each combination is
        /// one literal, so a new format needs a new property.
        /// </summary>
        public string First_to_11_Best_of_3
        {
            get
            {
                return "До 11, до 3 побед";
            }
        }
        public string First_to_11_Best_of_5
        {
            get
            {
                return "До 11, до 5 побед";
            }
        }
        public string First_to_11_Single_Set
        {
            get
            {
                return "До 11, один сет";
            }
        }
        public string First_to_5_Best_of_3
        {
            get
            {
                return "До 5, до 3 побед";
            }
        }
        public string First_to_5_Single_Set
        {
            get
            {
                return "До 5, один сет";
            }
        }
        /// <summary>
        /// The three best-of labels are wrapped in parentheses, in lower case, with the count
        /// spelled as a word. They are declared as Five, One, Three, which is alphabetical order.
        /// </summary>
        public string GameResults_BestOfFive
        {
            get
            {
                return "(до пяти побед)";
            }
        }
        public string GameResults_BestOfOne
        {
            get
            {
                return "(до одной победы)";
            }
        }
        public string GameResults_BestOfThree
        {
            get
            {
                return "(то трех побед)";
            }
        }
        public string GameResults_Title
        {
            get
            {
                // {0} is presumably the game's outcome or number, shown before the literal "!".
                return "игра {0}!";
            }
        }
        public string GlassTable_ExtraTime
        {
            get
            {
                return "дополнительное время";
            }
        }
        /// <summary>
        /// Lower-case, unlike Group_Based_Knockout and TournamentType_GroupBasedKnockout, which
        /// spell out the full format name.
        /// </summary>
        public string group_stage
        {
            get
            {
                return "групповой этап";
            }
        }
        public string King_Pong
        {
            get
            {
                return "Король понга";
            }
        }
        public string Lessons_AdvancedServe
        {
            get
            {
                // The "|" is part of the literal and is presumably used by the caller as a line
                // split. Removing it would change how the label is laid out.
                return "улучшенная|подача";
            }
        }
        public string Lessons_Serve
        {
            get
            {
                return "подача";
            }
        }
        public string Lessons_Spin
        {
            get
            {
                return "подкрутка";
            }
        }
        public string Lessons_Title
        {
            get
            {
                return "уроки";
            }
        }
        public string MainMenuView_AreYouSureYouWantToLeaveTTT
        {
            get
            {
                // The "\r\n" breaks the line before the game name.
                return "Ты точно хочешь выйти из\r\nTable Tennis Touch?";
            }
        }
        public string MainMenuView_LetsHitSomeBalls
        {
            get
            {
                // {0} is the player's name.
                return "Привет {0}, давай постучим ракетками!";
            }
        }
        /// <summary>
        /// match_point and match_results are lower-case phrases with no punctuation.
        /// OverlayMessages_GamePoint is a separate literal.
        /// </summary>
        public string match_point
        {
            get
            {
                return "решающее очко";
            }
        }
        public string match_results
        {
            get
            {
                return "итоги матча";
            }
        }
        public string MatchIntroduction_FirstTo
        {
            get
            {
                // {0} is the points target and {1} is the match format text.
                return "До {0}, {1}";
            }
        }
        /// <summary>
        /// Ends in a colon, like Lobby_SelectOption. It takes no placeholder.
        /// </summary>
        public string MatchMakingCard_Select
        {
            get
            {
                return "Пригласить:";
            }
        }
        public string MatchResults_GameResults
        {
            get
            {
                return "итоги игры";
            }
        }
        public string MatchResults_MatchStatistics
        {
            get
            {
                return "Статистика матча";
            }
        }
        public string MatchResults_PointsAgainst
        {
            get
            {
                // Three labels on three lines. The values are presumably drawn in a separate
                // column, so the number and order of lines must match the caller's values.
                return "Очков против:\r\nСлуч. ошибки:\r\nОшибки подач:";
            }
        }
        public string MatchResults_PointsForWinning
        {
            get
            {
                // Same three-line layout as MatchResults_PointsAgainst.
                return "Очков за:\r\nПобедн. подачи:\r\nОчки:";
            }
        }
        public string minis
        {
            get
            {
                return "мини";
            }
        }
        /// <summary>
        /// A capitalised phrase with no final punctuation or placeholder.
        /// </summary>
        public string No_network_found
        {
            get
            {
                return "Сеть не найдена";
            }
        }
        /// <summary>
        /// OptionsCredits_Strap ends in "!" and OptionsCredits_Title is lower-case. Only
        /// OptionsCredits_Version in this group takes an argument.
        /// </summary>
        public string OptionsCredits_Strap
        {
            get
            {
                return "заходи на огонек!";
            }
        }
        public string OptionsCredits_Title
        {
            get
            {
                return "авторы";
            }
        }
        public string OptionsCredits_Version
        {
            get
            {
                // {0} is the version string.
                return "Версия {0}";
            }
        }
        public string quarter_final
        {
            get
            {
                return "четвертьфинал";
            }
        }
        public string quick_tips
        {
            get
            {
                return "подсказки";
            }
        }
        public string Ready
        {
            get
            {
                return "Готов";
            }
        }
        /// <summary>
        /// restart, returns and single_set are lower-case labels. single_set holds the same words
        /// used inside First_to_11_Single_Set and First_to_5_Single_Set.
        /// </summary>
        public string restart
        {
            get
            {
                return "перезапуск";
            }
        }
        public string returns
        {
            get
            {
                return "отбой";
            }
        }
        public string single_set
        {
            get
            {
                return "один сет";
            }
        }
        /// <summary>
        /// The two SlowDown bodies differ only in the binder they name. An edit to the shared
        /// sentence around it has to be repeated in both.
        /// </summary>
        public string SlowDown_InternationalBinder
        {
            get
            {
                return "Тебе нужно больше Reputation, чтобы получить карточку мира. Продолжай в том же духе!";
            }
        }
        public string SlowDown_NationalBinder
        {
            get
            {
                return "Тебе нужно больше Reputation, чтобы получить карточку страны. Продолжай в том же духе!";
            }
        }
        public string SlowDown_Title
        {
            get
            {
                return "Притормози!";
            }
        }
        public string The_Final_of_the_PH_FS_Good_luck_EM
        {
            get
            {
                // {0} is the tournament name.
                return "{0}, финал. Удачи!";
            }
        }
        public string The_Semi_Finals_of_the_PH_FS
        {
            get
            {
                // {0} is the tournament name.
                return "{0}, полуфинал.";
            }
        }
        /// <summary>
        /// Lower-case and ending in "!". It is independent of Time_Out and TimeOut_Title.
        /// </summary>
        public string times_up_EM
        {
            get
            {
                return "время!";
            }
        }
        public string TimesUp_PersonalBest
        {
            get
            {
                return "Личный рекорд:";
            }
        }
        /// <summary>
        /// Ends in a colon, as the other TimesUp statistic labels do, so the count of seconds is
        /// shown beside it rather than inside it.
        /// </summary>
        public string TimesUp_SecondsSaved
        {
            get
            {
                return "Секунд вернулось:";
            }
        }
        public string TournamentType_GroupBasedKnockout
        {
            get
            {
                return "Групповой этап на вылет";
            }
        }
        public string TournamentWonAnimator_TheAsPrefix
        {
            get
            {
                // Returns only the placeholder, so the formatted result is exactly the argument's
                // text. An argument of null gives an empty string under string.Format.
                return "{0}";
            }
        }
        public string UnlicensedMessageScreen_Content
        {
            get
            {
                // Paragraphs and forced line breaks use "\r\n" and "\r\n  \r\n". The text has no
                // placeholders.
                return "Магазин Google Play говорит, что игра тобой не куплена.\r\n  \r\nНужно войти со своего телефона в свою\r\nуч. запись Google, через которую была куплена игра.\r\n  \r\nЕсли тебе кажется, что в сообщении какая-то ошибка,\r\nсвяжись с магазином Google Play.";
            }
        }
        /// <summary>
        /// A capitalised word followed by a space and three dots. Like the body, it takes no
        /// placeholder.
        /// </summary>
        public string UnlicensedMessageScreen_Title
        {
            get
            {
                return "Извини ...";
            }
        }
        /// <summary>
        /// Spells out in full the words that PlayerCards_WorldChampLevelBody shortens with a dot.
        /// </summary>
        public string World_Champion
        {
            get
            {
                return "Чемпион мира";
            }
        }
    }
}
