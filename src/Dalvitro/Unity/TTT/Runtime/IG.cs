/*
 * Builds and animates a "Time's Up!" end-of-round screen (MLC), and holds a per-player record with
 * a per-game history (OLC and its nested NLC). MLC stores its callbacks and creates the score view
 * when constructed. ZB must run before XB, YB or Dispose, because it creates the root, both
 * atlases, the panel and the buttons that those methods use. XB animates the screen in and YB
 * animates it out. OLC and NLC convert to and from the QVD and SVD data objects by copying each
 * field across, so a save followed by a load gives back the same values.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    /// <summary>
    /// _menuButton, _root, _buttonPanel, the two atlases and _panel stay null until ZB assigns
    /// them. XB relies on all of them, so calling it before ZB fails.
    /// </summary>
    public sealed class MLC : IDisposable {
        private readonly IHC _scoreView;

        private readonly Action _onMenu;

        private readonly Action _onQuit;

        private readonly Action _onRestart;

        private readonly MEC _model;

        private PCD _menuButton;

        private KI _root;

        private PCD _buttonPanel;

        private SM _panelAtlas;

        private SM _contentAtlas;

        private EZB _panel;

        public MLC(MEC model, Action onMenu, Action onRestart, Action onQuit) {
            _model = model;
            _onMenu = onMenu;
            _onRestart = onRestart;
            _onQuit = onQuit;
            // The score view is created here, before any hierarchy exists. It is attached to the
            // root only later, when ZB calls _scoreView.FB with the content atlas.
            var scoreModel = new JHC(320, model.MB, model.WB, model.OB);
            _scoreView = new IHC(scoreModel);
        }

        /// <summary>
        /// Each pair adds a label and a value at the pair's HB height. The label is right-aligned
        /// to end at x 550 and the value starts at x 564, which leaves a 14-unit gap. Names carry
        /// the index, so two pairs give Label0, Value0, Label1 and Value1. The container is moved
        /// to y only after all pairs are added.
        /// </summary>
        private static void CreateValuePairs(QD parent, IList<MHC> pairs, float y) {
            var container = new KI("ValuePairs", parent: parent);
            for (var i = 0; i < pairs.Count; i++) {
                CreateLabel(container, "Label" + i, pairs[i].FB, pairs[i].HB);
                CreateValue(container, "Value" + i, pairs[i].GB, pairs[i].HB);
            }
            container.ZL = VG.BB(VG.BB(y));
        }

        private static PCD CreateMenuButton(QD parent, Action onMenu) {
            return PCD.HU(onMenu, OG.BB(OG.BB(50f)), parent);
        }

        private static void CreateMedal(QD parent, SM atlas, YH medal, float x) {
            YL.LR(
                atlas.VB,
                medal,
                color: null,
                name: "Medal",
                position: UG.CB(new UG(x, 90f)),
                parent: parent);
        }

        private static void CreateMessage(QD parent, float x, string message) {
            VD.LR(
                "Message",
                message,
                XQ.AO.MC,
                Color.white,
                parent,
                UG.CB(new UG(x, 120f)),
                5f,
                null,
                TextAnchor.MiddleCenter,
                TextAlignment.Center,
                18f);
        }

        private static EZB CreatePanel(QD parent) {
            return EZB.ZS(new QG(0f, 0f), 22, 10, parent, "Panel");
        }

        private static void CreatePersonalBest(QD parent, SM atlas) {
            var graphic = YL.LR(
                atlas.VB,
                UR.IB,
                null,
                "PersonalBestGraphic",
                UG.CB(new UG(-40f, 44f)),
                null,
                6f,
                parent);
            KK.SB(graphic, 344f);
        }

        private static void CreatePicture(QD parent, SM atlas) {
            YL.LR(
                atlas.VB,
                UR.DB,
                name: "Picture",
                position: UG.CB(new UG(60f, 54f)),
                parent: parent);
        }

        /// <summary>
        /// The panel is 428 wide. It holds the quit button at x 23, the glowstick graphic at x 170
        /// and the restart button at x 199. Each button is wired to its callback through JI.KB
        /// before the panel is returned.
        /// </summary>
        private static PCD CreateQuitRestartPanel(QD parent, SM atlas, Action onQuit, Action onRestart) {
            var panel = PCD.IU("QuitRestartPanel", 428f, OG.BB(OG.BB(50f)), parent);
            var quitButton = RND.LR(
                "Quit",
                "quit",
                XQ.AO.WN.HD,
                position: UG.CB(new UG(23f, 0f)),
                parent: panel);
            YL.LR(
                atlas.VB,
                IR.BB,
                null,
                "Glowstick",
                UG.CB(new UG(170f, 8f)),
                true,
                1f,
                panel);
            var restartButton = RND.LR(
                "Restart",
                "restart",
                XQ.AO.WN.HD,
                position: UG.CB(new UG(199f, 1f)),
                parent: panel);
            JI.KB(quitButton, onQuit);
            JI.KB(restartButton, onRestart);
            return panel;
        }

        /// <summary>
        /// This is the restart-only variant. It is a narrower 254-wide panel with a single button
        /// at x 25.
        /// </summary>
        private static PCD CreateRestartPanel(QD parent, Action onRestart) {
            var panel = PCD.IU("RestartPanel", 254f, OG.BB(OG.BB(50f)), parent);
            var restartButton = RND.LR(
                "Restart",
                "restart",
                XQ.AO.WN.HD,
                position: UG.CB(new UG(25f, 6f)),
                parent: panel);
            JI.KB(restartButton, onRestart);
            return panel;
        }

        private static void CreateLabel(QD parent, string name, string text, float y) {
            VD.LR(
                name,
                text,
                XQ.AO.HB(0.6f),
                Color.white,
                parent,
                UG.CB(new UG(550f, y)),
                alignment: TextAlignment.Right,
                anchor: TextAnchor.UpperRight);
        }

        private static void CreateValue(QD parent, string name, string text, float y) {
            VD.LR(
                name,
                text,
                XQ.AO.NC,
                Color.white,
                parent,
                UG.CB(new UG(564f, y)),
                anchor: TextAnchor.UpperLeft);
        }

        private static void CreateTitle(QD parent) {
            VD.LR(
                "Title",
                "Time's  Up!",
                XQ.AO.QB(0.7f, FNB.AB),
                Color.white,
                parent,
                UG.CB(new UG(394f, 40f)));
        }

        /// <summary>
        /// The root is reset and placed first. Then the panel and the score view are both moved to
        /// -WNF.NB vertically, so that each tween starts from the same place. After a 0.4 s delay,
        /// the score view tweens to 380 and the panel to 60.
        /// </summary>
        public void XB(Action onFinished) {
            _root.LM(0f);
            _root.EM = NG.BB(NG.BB(84f));
            _root.FM = 0f;
            _scoreView.EB();
            _panel.FM = -WNF.NB;
            _scoreView.DB.FM = -WNF.NB;
            ZJ.JB(
                _scoreView.DB,
                delay: 0.4f,
                easeType: iTween.EaseType.easeOutQuad,
                y: OG.BB(OG.BB(380f)));

            // Only after the panel's tween completes are the button panel and menu button sent
            // XO(0f, 0.4f). The final step is scheduled through NJ.AB(0.5f).BB: XLB.JB.PB runs,
            // and then onFinished is called last.
            JI.QB(_panel, 0.1f, iTween.EaseType.easeOutQuad, y: OG.BB(OG.BB(60f)), onComplete: () => {
                _buttonPanel.XO(0f, 0.4f, null);
                _menuButton.XO(0f, 0.4f, null);
                NJ.AB(0.5f).BB(() => {
                    XLB.JB.PB();
                    onFinished();
                });
            }, delay: 0.4f);
        }

        public void YB(Action onFinished) {
            // After a 0.4 s delay, the whole root tweens to WNF.NB plus 100. onFinished is handed
            // to the tween as its completion callback.
            JI.QB(_root, null, iTween.EaseType.easeInQuad, delay: 0.4f, y: WNF.NB + WG.BB(WG.BB(100f)), onComplete: onFinished);
        }

        public void Dispose() {
            // The score view and both atlases are released before the root that contains them.
            UJ.AB(_scoreView);
            PM.AB(_contentAtlas);
            PM.AB(_panelAtlas);
            UJ.AB(_root);
        }

        /// <summary>
        /// The order matters here. Both atlases exist before any helper that draws from them, and
        /// _panel exists before its children are added. The medal appears only when QB has a value,
        /// placed at x RB. The personal-best graphic appears only when PB is true. NB selects the
        /// quit-and-restart panel instead of the restart-only one.
        /// </summary>
        public void ZB() {
            _root = new KI("TimesUpView");
            _panelAtlas = new TM(XQ.BP.AB, XQ.WQ.FP.KD, null).RB();
            _contentAtlas = new TM(XQ.BP.AB, XQ.WQ.FP.UD, null).RB();
            _panel = CreatePanel(_root);
            CreateTitle(_panel);
            CreatePicture(_panel, _contentAtlas);
            CreateMessage(_panel, _model.TB, _model.SB);
            if (_model.QB != null) {
                CreateMedal(_panel, _contentAtlas, _model.QB.Value, _model.RB);
            }
            _scoreView.FB(_root, _contentAtlas);
            if (_model.PB) {
                CreatePersonalBest(_panel, _contentAtlas);
            }
            CreateValuePairs(_panel, _model.VB, _model.UB);
            _menuButton = CreateMenuButton(_root, _onMenu);
            if (_model.NB) {
                _buttonPanel = CreateQuitRestartPanel(_root, _panelAtlas, _onQuit, _onRestart);
            } else {
                _buttonPanel = CreateRestartPanel(_root, _onRestart);
            }
            _root.KM(0f);
        }
    }

    /// <summary>
    /// An OLC comes either from stored QVD data or from one of the JB, KB or LB factories. The QVD
    /// constructor and XB map the fields in exactly opposite directions. Keep them in step when
    /// adding a field.
    /// </summary>
    public sealed class OLC {
        public OLC(QVD data) {
            MB = data.AB;
            NB = data.BB;
            PB = data.CB;
            RB = data.DB;
            SB = data.EB;
            TB = data.FB;
            OB = data.GB;
            UB = data.HB;
            VB = new NLC(data.IB);
        }

        /// <summary>
        /// RB is true only when the player is neither a guest nor invited. MB is left null, so QB
        /// reads false until WB assigns a value.
        /// </summary>
        private OLC(int id, string name, string displayName, int value, bool isGuest, bool isInvited) {
            PB = id;
            TB = isGuest;
            SB = isInvited;
            UB = name;
            OB = displayName;
            NB = value;
            RB = !isGuest && !isInvited;
            VB = new NLC();
        }

        /// <summary>
        /// A guest has id -1, and its name is used for both name and display name. The ushort value
        /// widens to int.
        /// </summary>
        public static OLC JB(string name, ushort value) {
            return new OLC(-1, name, name, value, true, false);
        }

        public static OLC KB(int id, string name, string displayName, int value) {
            return new OLC(id, name, displayName, value, false, false);
        }

        public static OLC LB(int id, string name, string displayName, int value) {
            return new OLC(id, name, displayName, value, false, true);
        }

        /// <summary>
        /// MB is nullable, so "never set" is distinct from 0. QB exposes that distinction.
        /// </summary>
        public int? MB { get; private set; }

        public int NB { get; private set; }

        public string OB { get; private set; }

        public int PB { get; private set; }

        public bool QB => MB != null;

        public bool RB { get; private set; }

        public bool SB { get; private set; }

        public bool TB { get; private set; }

        public string UB { get; private set; }

        public NLC VB { get; private set; }

        public void WB(int value) {
            MB = value;
        }

        public QVD XB() {
            return new() {
                AB = MB,
                BB = NB,
                CB = PB,
                DB = RB,
                EB = SB,
                FB = TB,
                GB = OB,
                HB = UB,
                IB = VB.OB()
            };
        }

        /// <summary>
        /// NLC keeps five parallel lists, each with one entry per recorded game, so the same index
        /// means the same game in every list. The game count KB is stored separately, so when it is
        /// loaded from SVD it need not equal the list lengths.
        /// </summary>
        public sealed class NLC {
            private readonly IList<int> _primaryValues;

            private readonly IList<int> _secondaryValues;

            private readonly IList<int> _losses;

            private readonly IList<int> _tertiaryValues;

            private readonly IList<int> _wins;

            private int _gameCount;

            public NLC(SVD data) {
                // ToList copies the incoming arrays, so later changes here do not alter the SVD
                // that was passed in.
                _primaryValues = data.GB.ToList();
                _secondaryValues = data.HB.ToList();
                _losses = data.IB.ToList();
                KB = data.FB;
                _tertiaryValues = data.JB.ToList();
                _wins = data.KB.ToList();
            }

            public NLC() {
                _primaryValues = new List<int>();
                _secondaryValues = new List<int>();
                _losses = new List<int>();
                _tertiaryValues = new List<int>();
                _wins = new List<int>();
            }

            /// <summary>
            /// Each total is recomputed from its list on every read.
            /// </summary>
            public int HB => Total(_primaryValues);

            public int IB => Total(_secondaryValues);

            public int JB => Total(_losses);

            public int KB {
                get => _gameCount;

                private set => _gameCount = value;
            }

            public int LB => Total(_tertiaryValues);

            public int MB => Total(_wins);

            /// <summary>
            /// This undoes the last recorded game. The count is recomputed through GK.FB from KB -
            /// 1 and 0. Each list drops its last entry only if it has one, so an empty history is
            /// left unchanged.
            /// </summary>
            public void NB() {
                KB = GK.FB(KB - 1, 0);
                RemoveLast(_primaryValues);
                RemoveLast(_secondaryValues);
                RemoveLast(_losses);
                RemoveLast(_tertiaryValues);
                RemoveLast(_wins);
            }

            public SVD OB() {
                return new() {
                    GB = _primaryValues.ToArray(),
                    HB = _secondaryValues.ToArray(),
                    IB = _losses.ToArray(),
                    FB = KB,
                    JB = _tertiaryValues.ToArray(),
                    KB = _wins.ToArray()
                };
            }

            public void PB(UJD result) {
                // The argument order differs from the UJD field order: DB.JB gives won, DB.GB
                // gives secondary, DB.EB gives primary and DB.IB gives tertiary.
                PB(result.DB.JB, result.DB.GB, result.DB.EB, result.DB.IB);
            }

            /// <summary>
            /// Each call appends exactly one entry to every list and a 1 to exactly one of _wins
            /// and _losses. As a result, MB plus JB equals the number of entries. For example, a
            /// win followed by a loss gives _wins [1,0] and _losses [0,1], so MB is 1 and JB is 1.
            /// </summary>
            public void PB(bool won, int secondary, int primary, int tertiary) {
                KB++;
                _wins.Add(won ? 1 : 0);
                _primaryValues.Add(primary);
                _tertiaryValues.Add(tertiary);
                _losses.Add(won ? 0 : 1);
                _secondaryValues.Add(secondary);
            }

            private static void RemoveLast(IList<int> values) {
                if (values.Count > 0) {
                    values.RemoveAt(values.Count - 1);
                }
            }

            /// <summary>
            /// An empty list sums to 0. Enumerable.Sum over int is checked, so totals beyond int
            /// range throw OverflowException rather than wrapping.
            /// </summary>
            private static int Total(IEnumerable<int> values) {
                return values.Select(static value => value).Sum();
            }
        }
    }
}
