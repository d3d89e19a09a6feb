using System;
using A;
using Dalvitro.Unity.TTT.Runtime;
using BEF = A.BEF;
using CEF = A.CEF;
using IEF = A.IEF;

namespace Dalvitro.Unity.TTT.UI
{
    /// <summary>
    /// A factory to construct screen presenters with the ability to abstract between
    /// multiple screen implementations. There is no guarantee that consecutive calls
    /// to create screens will result in screens of the same implementation. Therefore,
    /// call state does not have to be honored for properly designed presenters.
    /// </summary>
    public abstract class ScreenFactory : OZ
    {
        /// <summary>
        /// Shared by every factory instance, so logging setup runs at most once per process even
        /// when several factories are constructed.
        /// </summary>
        private static bool configured;

        private readonly BEF translations;

        /// <summary>
        /// Hands the translations to IEF.CB before anything else, so any presenter built afterwards
        /// sees the same translation set this factory holds.
        /// </summary>
        protected ScreenFactory(BEF translations)
        {
            this.translations = translations;
            IEF.CB(translations);

            ConfigureLogging();
        }

        /// <summary>
        /// Guarded by the static flag: the first call sets it and every later call returns
        /// immediately, whatever subclass is being constructed.
        /// </summary>
        private static void ConfigureLogging()
        {
            if (configured) return;
            configured = true;
        }

        /// <summary>
        /// Set only by subclasses; stays null until a derived factory assigns a concrete
        /// multiplayer factory, so callers must not read it during base construction.
        /// </summary>
        public PZ Multiplayer { get; protected set; }

        /// <summary>
        /// Set only by subclasses, like Multiplayer; null until a derived factory assigns it.
        /// </summary>
        public QZ TempWidgets { get; protected set; }

        /// <summary>
        /// Creates the player card for the player to view an award.
        /// </summary>
        public EW CreateAwardPlayerCard(UW player, Action onClose)
        {
            // The factory passes itself in so the card presenter can open further screens through
            // the same factory.
            return new EVE(this, player, onClose);
        }

        /// <summary>
        /// A factory method to construct the <see cref="BatSkinSelector"/> screen
        /// for a player.
        /// </summary>
        /// <param name="player">The currently signed in player.</param>
        /// <param name="currentPlayerSkinId">
        /// The unique ID of the player's currently equipped bat skin.
        /// </param>
        /// <param name="onClosed">Delegates the actions to take when the screen is closed.</param>
        /// <returns>The <see cref="BatSkinSelector"/> screen presenter.</returns>
        public FW CreateBatSkinSelector(UW player, ushort currentPlayerSkinId, Action onClosed)
        {
            // The locker takes its dependency from OD.DB while the model below uses resolver.CB,
            // so the two lookups go through different OD members.
            var locker = new DCF(player, OD.DB<OV>(), onClosed);
            var model = new LAF(
                resolver.CB<QAB>(),
                currentPlayerSkinId,
                player.OB,
                resolver.CB<WX>(),
                player.QB,
                player.LB,
                translations.BatSkinSelector);
            
            // Both the presenter and the model receive the same BatSkinSelector translations so
            // labels match between them.
            return new GCF(this, model, locker, translations.BatSkinSelector);
        }

        /// <summary>
        /// A factory method to construct the <see cref="LessonsScreen"/>
        /// for the player to select a lesson.
        /// </summary>
        /// <param name="onClosed">Delegates the actions to take when the screen is closed.</param>
        /// <param name="onTutorialSelected">Delegates the actions to take when the user selects a tutorial.</param>
        /// <returns>The <see cref="LessonsScreen"/> screen presenter.</returns>
        public HW CreateLessons(Action onClosed, Action<XW> onTutorialSelected)
        {
            var handler = new ABF(onClosed, onTutorialSelected);
            // The lesson list comes from the static JPB.XB rather than from a parameter, so every
            // lessons screen shows the same set.
            var model = new KPE(
                JPB.XB,
                translations.Lessons);
            
            return new EBF(model, handler, translations.Lessons);
        }

        /// <summary>
        /// A factory method to construct the <see cref="PauseScreen"/> for the player to handle
        /// close and quit interactions.
        /// </summary>
        /// <param name="eventDescription">The pauser event description displayed to the player.</param>
        /// <param name="displayRestart">
        /// If true, the restart button will be displayed, otherwise it is not displayed.
        /// </param>
        /// <param name="player">
        /// The player whose skin will be displayed to equip.
        /// </param>
        /// <param name="requestQuit">Delegation action on quit button selected.</param>
        /// <param name="requestRestart">Delegation action on restart button selected.</param>
        /// <param name="requestResume">Delegation action on resume button selected.</param>
        /// <returns>The <see cref="PauseScreen"/> screen presenter.</returns>
        public JZ CreatePause(
            CWB eventDescription,
            bool displayRestart,
            UW player,
            Action requestQuit,
            Action requestRestart,
            Action requestResume)
        {
            // The handler only holds the three callbacks; the restart callback is still required
            // even when displayRestart is false.
            var handler = new OYE(requestQuit, requestRestart, requestResume);

            var model = new GEB(
                eventDescription,
                displayRestart,
                resolver.CB<QAB>(),
                player);

            return new NYE(handler, model);
        }

        public KW CreatePointOfSale()
        {
            // The point of sale is keyed to the player id of the resolved EV, not to any player
            // passed in by the caller.
            var playerId = resolver.CB<EV>().LB;
            return new VRE(playerId);
        }

        /// <summary>
        /// A factory method to construct the <see cref="PrestigeExplainedScreen" /> screen
        /// for the player to review what prestige is.
        /// </summary>
        /// <param name="prestigePoints">The player's current count of prestige points.</param>
        /// <param name="onClosed">Delegates the actions to take when the screen is closed.</param>
        /// <returns>The <see cref="PrestigeExplainedScreen" /> screen presenter.</returns>
        public LZ CreatePrestigeExplained(uint prestigePoints, Action onClosed)
        {
            var handler = new ZBF(onClosed);
            // Built through the static BCF.VT helper instead of a constructor, unlike the other
            // explained screens.
            return BCF.VT(handler, prestigePoints, resolver.CB<WX>(), translations.PrestigeExplained);
        }

        /// <summary>
        /// A factory method to construct the <see cref="ProfileScreen"/> screen
        /// for the player to view their profile.
        /// </summary>
        /// <param name="player">The player whose profile will be displayed.</param>
        /// <param name="onClose">The callback after the profile is closed.</param>
        /// <param name="playerCard">Optional player card for display.</param>
        /// <param name="animateInCard">If <c>true</c> the card will animate in, otherwise it will render immediately.</param>
        /// <returns>The <see cref="ProfileScreen"/> screen presenter.</returns>
        public MZ CreateProfile(UW player, Action onClose, KZ playerCard = null, bool animateInCard = true)
        {
            // animateInCard is only handed to the locker; the card passed as playerCard may be
            // null and is forwarded as is.
            var locker = new WWE(player, resolver.CB<QAB>(), animateInCard);
            var traits = new SWE(onClose, player);

            return new VWE(this, locker, traits, translations.Profile, playerCard);
        }

        /// <summary>
        /// A factory method to construct the <see cref="ReputationExplainedScreen" /> screen
        /// for the player to review what reputation is.
        /// </summary>
        /// <param name="reputation">The player's current count of Reputation points.</param>
        /// <param name="onClosed">Delegates the actions to take when the screen is closed.</param>
        /// <returns>The <see cref="ReputationExplainedScreen" /> screen presenter.</returns>
        public NZ CreateReputationExplained(uint reputation, Action onClosed)
        {
            var handler = new JCF(onClosed);
            // RZB.HC is a static value shared by every reputation screen; only the reputation
            // count varies per call.
            var model = new XWE(
                reputation,
                RZB.HC,
                translations.ReputationExplained);

            return new ICF(model, handler, translations.ReputationExplained);
        }

        /// <summary>
        /// A factory method to construct the <see cref="SlowDownScreen" /> screen
        /// for the player to review stats on the effects of the Slow Down power up.
        /// </summary>
        /// <param name="player">The player whose profile will be displayed.</param>
        /// <param name="playerCard">The player's player card.</param>
        /// <param name="targetLevel">
        /// The level the Slow Down screen presenter will require the player to achieve
        /// to display the presenter.
        /// </param>
        /// <param name="onClosed">Delegates the actions to take when the flow is completed.</param>
        /// <returns>The <see cref="SlowDownScreen" /> screen presenter.</returns>
        public PW CreateSlowDown(UW player, KZ playerCard, SZB targetLevel, Action onClosed)
        {
            var handler = new WYE(onClosed);
            var model = new FXE(player, targetLevel, translations.SlowDown);
            return new ZYE(model, playerCard, handler, translations.SlowDown);
        }

        /// <summary>
        /// A factory method to construct the <see cref="TrophiesWonScreen"/> screen
        /// for the player to review trophies won during the match.
        /// </summary>
        /// <param name="trophyIds">The ID's of the trophies won during the match.</param>
        /// <param name="onClosed">Delegates the actions to take when the screen is closed.</param>
        /// <returns>The <see cref="TrophiesWonScreen"/> screen presenter.</returns>
        public NEF CreateTrophiesWon(int[] trophyIds, Action onClosed)
        {
            var model = new REF(trophyIds, translations.TrophiesWon);
            var handler = new LEF(resolver.CB<VU>(), onClosed);

            return new PEF(handler, model, resolver.CB<OT>());
        }

        public QW CreateUnlockNewPlayerCard(
            UW player,
            KZ playerCard,
            Action onContinue)
        {
            var handler = new KZE(onContinue);
            var model = new JZE(player, translations.UnlockNewPlayerCard);
            return new OZE(playerCard, model, handler, translations.UnlockNewPlayerCard);
        }

        /// <summary>
        /// Resolved on every access from OD.CB rather than cached, so each factory method reads
        /// whatever resolver is current.
        /// </summary>
        private KD resolver => OD.CB;

        #region inner classes

        /// <summary>
        /// Base for multiplayer screens; subclasses supply only the online lobby, which depends on
        /// the matchmaking service in use.
        /// </summary>
        protected abstract class MultiplayerScreenFactory : PZ
        {
            protected readonly CEF translations;

            public abstract KY CreateOnlineLobby(
                GLD backButton,
                UW player1,
                KZ playerCard,
                Action onDiscoveryAborted,
                Action<CAB> onPairedAsHost,
                Action<BAB> onPairedAsGuest,
                UU matchMaker);

            protected MultiplayerScreenFactory(CEF translations)
            {
                this.translations = translations;
            }

            public BY CreateDisconnectConfirm(Action onDisconnect, Action onCancel)
            {
                var handler = new GDF(onDisconnect, onCancel);
                return new JDF(handler, translations.DisconnectConfirm);
            }

            public OY CreateEventSelectGuest(BAB session)
            {
                var model = new SVE(session);
                return new UVE(model, this);
            }

            public UZ CreateEventSelectHost(CAB session, bool isRematch)
            {
                var handler = new VVE(session, isRematch);
                // The session is given both to the handler and to the presenter, and the factory
                // passes itself so the host can open follow-up screens.
                return new AWE(session, handler, this);
            }

            public AZ CreateEventTypeSelectGuest(string opponentName)
            {
                return new KBF(opponentName, translations.EventTypeSelect);
            }

            public BZ CreateEventTypeSelectHost(AAB session, Action onMiniGame, Action onVersus)
            {
                var handler = new FBF(onMiniGame, onVersus);
                return new IBF(session.QB, handler, translations.EventTypeSelect);
            }

            public UY CreateForfeitConfirm(Action onContinue, Action onClose, bool autoDispose = false)
            {
                // autoDispose defaults to false, so by default the handler leaves disposal of the
                // confirm screen to the caller.
                var handler = new QAF(onContinue, onClose, autoDispose);
                return new UAF(handler, translations.ForfeitConfirm);
            }

            public ZY CreateForfeitSplash(string playerName)
            {
                return new JPE(playerName, translations.ForfeitSplash);
            }

            public GZ CreateGameResults(string winnerName, int p1Games, int p2Games, int bestOf)
            {
                return new YAF(winnerName, p1Games, p2Games, bestOf, translations.GameResults);
            }

            /// <summary>
            /// The glass table receives the whole translation set rather than one section, because
            /// it builds several child screens through this factory.
            /// </summary>
            public FY CreateGlassTable(HY presenter)
            {
                return new UOE(presenter, this, translations);
            }

            public JY CreateLocalLobby(
                UW player1,
                KZ playerCard,
                GLD backButton,
                Action onDiscoveryAborted,
                Action<CAB> onPairedAsHost,
                Action<BAB> onPairedAsGuest)
            {
                // The rack is shared by the handler and the presenter, so both act on the same
                // match-making card state.
                var rack = new YSE(player1, translations.MatchMakingCard);
                var handler = new QSE(rack, player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest,
                    resolver.CB<EV>());

                return new XSE(rack, handler, playerCard, backButton, translations.Lobby);
            }

            public YY CreateLostConnection(bool closeOnContinue, Action onContinue)
            {
                var handler = new JEF(closeOnContinue, onContinue);

                // On iPhone, when the connection type reported by GHE.VB.LB is Game Center, a
                // separate message is shown; every other platform and connection gets the generic
                // one.
                if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer
                    && GHE.VB.LB == ZX.GameCenter)
                {
                    return new CPE(handler, translations.LostConnectionGameCenter);
                }

                return new KEF(handler, translations.LostConnection);
            }

            public CZ CreateMatchGuest(BAB session, IAB match)
            {
                // One input reader is shared by the model and the presenter, so both read the same
                // match input.
                var inputReader = new KAB(match);

                var model = new RQE(session, match, inputReader);

                return new AYE(this, translations, model, inputReader);
            }

            public CZ CreateMatchHost(CAB session, IAB match)
            {
                // Same wiring as the guest match, but with the host model BYE; both sides use the
                // same AYE presenter.
                var inputReader = new KAB(match);
                var model = new BYE(session, match, inputReader);

                return new AYE(this, translations, model, inputReader);
            }

            public HZ CreateMatchResults(
                AAB session,
                YW player1,
                YW player2,
                CY eventSpecificResult,
                Action onContinueToNextMatch,
                Action onQuit,
                Action onContinueToMainMenu)
            {
                var handler = new QXE(session, onContinueToNextMatch, onQuit, onContinueToMainMenu);
                var presenter = new IXE(player1, player2, OD.DB<QAB>());
                return new BUE(presenter, handler, translations.MatchResults, this, eventSpecificResult);
            }

            public DZ CreateMatchup(YW player1, YW player2)
            {
                // Both cards are built with a null second argument, so the matchup screen shows
                // plain cards without extra options.
                var card1 = BZB.IB(player1, null);
                var card2 = BZB.IB(player2, null);

                return new ZUE(card1, card2);
            }

            public LY CreateMenu(UW player1, KZ playerCard, GLD backButton, Action onBackRequested)
            {
                var model = new PWE(OD.DB<VU>(), onBackRequested);
                return new OWE(this, model, player1, playerCard, backButton, translations.Lobby);
            }

            public JW CreateMiniGameGuest(BAB session, BX model)
            {
                // As with matches, one reader is shared by presenter and IRE so they observe the
                // same mini game model.
                var inputReader = new CX(model);
                var presenter = new GRE(session, model, inputReader);
                return new IRE(this, presenter, inputReader);
            }

            public JW CreateMiniGameHost(CAB session, BX model)
            {
                var inputReader = new CX(model);
                var presenter = new PQE(session, model, inputReader);
                return new IRE(this, presenter, inputReader);
            }

            public EZ CreateMiniGameSelectGuest(string opponentName)
            {
                return new MBF(opponentName, translations.MiniGameSelect);
            }

            public FZ CreateMiniGameSelectHost(string playerName, Action onVersus, Action<IBB> onPlay)
            {
                var handler = new PAF(onVersus, onPlay);
                return new OAF(handler, playerName, translations.MiniGameSelect);
            }

            public MY CreateModeSelect(GLD backButton, Action onLocalRequested, Action onOnlineRequested,
                Action onBackRequested)
            {
                return new RWE(backButton, onLocalRequested, onOnlineRequested, onBackRequested,
                    translations.ModeSelect);
            }

            public YZ CreateOpponentQuit(string opponentName, bool closeOnContinue, Action onContinue)
            {
                var handler = new NDF(closeOnContinue, onContinue);
                return new MDF(handler, opponentName, translations.OpponentQuit);
            }

            public ZY CreateP1DisqualificationSplash()
            {
                return new IPE(translations.DisqualificationSplash);
            }

            public ZY CreateP2DisqualificationSplash(string playerName)
            {
                return new PRE(playerName, translations.DisqualificationSplash);
            }

            public DAB CreateTimeOut(
                JBB network,
                JX player1,
                LX player2,
                Action onReady,
                Action onTimeOut)
            {
                var handler = new RYE(network, onReady, onTimeOut);

                // player1 is cast to YW to read IB and GB; a JX that is not a YW throws
                // InvalidCastException here.
                var launchPadInventory = new KWE(
                    resolver.CB<QAB>(),
                    JPB.VB.XB,
                    ((YW)player1).IB, ((YW)player1).GB,
                    translations.BatSkinSelector);
                var playerCards = new VYE(player1, player2);
                // The event card is a fresh nested GEB.FEB with no arguments, not tied to the
                // current session.
                var eventCard = new GEB.FEB();

                var presenter = new SYE(playerCards, eventCard, launchPadInventory);

                return new JYE(handler, presenter, translations.TimeOut);
            }

            public EAB CreateVersusConfigGuest(UW p1Player, UW p2Player, ZX connectionType)
            {
                // Guest and host versus configuration both read YBE.HB.DB, so they share the same
                // static source.
                var model = new PZE(p1Player, p2Player, connectionType, YBE.HB.DB);
                return new XCF(model, translations.VersusConfig);
            }

            public HBB CreateVersusConfigHost(WZ p1Player, UW p2Player, ZX connectionType, Action onMinis,
                Action<YX> onPlay)
            {
                var handler = new QZE(p1Player, p2Player, onMinis, onPlay);
                var model = new AAF(p1Player, p2Player, connectionType, YBE.HB.DB);

                return new YZE(model, handler, translations.VersusConfig);
            }

            private KD resolver => OD.CB;
        }

        protected class TempWidgetFactory : QZ
        {
            /// <summary>
            /// All optional arguments are passed straight to YBF.LR; position and parent may stay
            /// null.
            /// </summary>
            public KZ CreatePlayerCard(
                BZB data,
                string name = "PlayerCard",
                QG? position = null,
                QD parent = null,
                float zOrder = 0f,
                AZB side = default(AZB))
            {
                return YBF.LR(data, name, position, parent, zOrder, side);
            }

            /// <summary>
            /// The base factory returns placeholder objects and ignores every argument; subclasses
            /// override these to provide real widgets.
            /// </summary>
            public virtual MW CreateRecordButton(QD parent, float xFromEdge, float y, TC disposer)
            {
                return new OW();
            }

            public virtual WV CreateReplayListener(TC disposer)
            {
                return new XV();
            }

            public virtual RW CreateVoiceChat(QD parent, QT service)
            {
                return new TW();
            }
        }

        #endregion
    }
}
