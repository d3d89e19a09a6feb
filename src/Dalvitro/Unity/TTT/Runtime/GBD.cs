/*
 * Builds, animates and releases a results screen drawn from LBD props: a title, a match panel with
 * names and flags, a per-game panel, a match statistics box, a continue button and, when KB is
 * set, a quit/restart panel. Subscribe to XB, YB and ZB first, then call DC to create the objects
 * under a single "Results" root. After that, run AC as a coroutine to bring the screen in, and
 * call BC or CC to move it out. Dispose releases the created objects and materials, with the root
 * last.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GBD : IDisposable
    {
        private readonly LBD _props;
        /// <summary>
        /// Built in the constructor from props.OB, but its panel only exists after DC calls Create
        /// on it.
        /// </summary>
        private readonly MatchStatisticsBox _statisticsBox;
        /// <summary>
        /// This and the other two button delegates start as empty delegates, so they can be invoked
        /// even when nobody has subscribed.
        /// </summary>
        private Action _continuePressed = delegate { };
        private PCD _continueButton;
        /// <summary>
        /// Only set in AC when _props.NB is true, which is why BC and CC check it for null.
        /// </summary>
        private EMD.BMD _dimmer;
        private SM _playerOneFlagMaterial;
        private SM _playerTwoFlagMaterial;
        private QD _gamesPanel;
        private KI _root;
        private QD _matchPanel;
        private SM _atlasMaterial;
        private Action _quitPressed = delegate { };
        /// <summary>
        /// Stays null unless _props.KB is true when DC runs.
        /// </summary>
        private PCD _quitRestartPanel;
        private Action _restartPressed = delegate { };
        private QD _title;

        public GBD(LBD props)
        {
            _props = props;
            _statisticsBox = new MatchStatisticsBox(props.OB);
        }

        /// <summary>
        /// Delegates are immutable and DC passes the field's current value to the button, so
        /// handlers added to XB, YB or ZB after DC has run never reach the buttons.
        /// </summary>
        public event Action XB
        {
            add
            {
                _continuePressed += value;
            }

            remove
            {
                _continuePressed -= value;
            }
        }

        public event Action YB
        {
            add
            {
                _quitPressed += value;
            }

            remove
            {
                _quitPressed -= value;
            }
        }

        public event Action ZB
        {
            add
            {
                _restartPressed += value;
            }

            remove
            {
                _restartPressed -= value;
            }
        }

        /// <summary>
        /// Coroutine that expects DC to have run: it starts the title, panel and statistics tweens
        /// together, waits 0.5 s, calls XO on the buttons, then waits 0.4 s more, so onFinished
        /// fires about 0.9 s after the start.
        /// </summary>
        public IEnumerator AC(Action onFinished)
        {
            if (_props.NB)
            {
                // The dimmer exists only while the screen is shown with NB set; BC and CC reuse
                // this reference.
                _dimmer = EMD.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
            }
            ES.MB.GD().WB(0f);
            ZJ.JB(_title, null, iTween.EaseType.easeInOutQuad, null, null, null, 0.4f, null, OG.BB(OG.BB(10f)), null, null, iTween.LoopType.none, null, null);
            ZJ.EB(_title, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.JB(_matchPanel, null, iTween.EaseType.easeInOutQuad, true, null, null, 0.4f, -VG.BB(VG.BB(18f)), null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB(_gamesPanel, null, iTween.EaseType.easeInOutQuad, true, null, null, 0.4f, VG.BB(VG.BB(552f)), null, null, null, iTween.LoopType.none, null, null);
            _statisticsBox.SlideIn();
            // The buttons start only after this wait, so they follow the 0.4 s panel tweens
            // instead of running alongside them.
            yield return new WaitForSeconds(0.5f);
            _continueButton.XO(0f, 0.4f, null);
            // Same KB test as in DC, because the panel does not exist otherwise.
            if (_props.KB)
            {
                _quitRestartPanel.XO(0f, 0.4f, null);
            }
            yield return new WaitForSeconds(0.4f);
            onFinished();
        }

        /// <summary>
        /// Ends with the root tweened toward WNF.NB over 0.5 s using easeInOutQuad, and onFinished
        /// handed to JI.QB as its completion callback.
        /// </summary>
        public void BC(Action onFinished)
        {
            if (_dimmer != null)
            {
                _dimmer.CB(0f, 0.4f);
            }
            JI.QB(_root, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, null, WNF.NB, null, iTween.LoopType.none, onFinished, null);
            ES.MB.FD().WB(0f);
        }

        /// <summary>
        /// Before the root moves, UL on the continue button (seen as SD) is set to null and ZO is
        /// called on the button.
        /// </summary>
        public void CC(Action onFinished)
        {
            if (_dimmer != null)
            {
                _dimmer.CB(0f, 0.4f);
            }
            ((SD)_continueButton).UL = null;
            _continueButton.ZO(0f, 0.4f);
            // Unlike BC, this uses easeInQuad, with a target offset by -WNF.OB and a further
            // VG.BB(VG.BB(200f)); onFinished again goes through JI.QB.
            JI.QB(_root, null, iTween.EaseType.easeInQuad, null, null, 0.5f, -WNF.OB - VG.BB(VG.BB(200f)), null, null, iTween.LoopType.none, onFinished, null);
            ES.MB.FD().WB(0f);
        }

        /// <summary>
        /// Unload the screen.
        /// </summary>
        public void Dispose()
        {
            // The child objects and the three SM materials are released first, and the root last.
            UJ.AB(_props);
            UJ.AB(_statisticsBox);
            UJ.AB(_continueButton);
            UJ.AB(_dimmer);
            UJ.AB(_gamesPanel);
            UJ.AB(_matchPanel);
            UJ.AB(_matchPanel);
            UJ.AB(_quitRestartPanel);
            UJ.AB(_title);
            PM.AB<SM>(_atlasMaterial);
            PM.AB<SM>(_playerOneFlagMaterial);
            PM.AB<SM>(_playerTwoFlagMaterial);
            UJ.AB(_root);
        }

        public void DC()
        {
            // The atlas and both flag materials must exist before the panels below, which read
            // their VB values.
            _atlasMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.RD, null).RB();
            // Player one's flag comes from _props.MB.IB and player two's from _props.MB.MB.
            _playerOneFlagMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.VC(_props.MB.IB), null).RB();
            _playerTwoFlagMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.VC(_props.MB.MB), null).RB();
            _root = new KI("Results", null, MG.CB(new MG(0f, 0f)), null, null, 1f);
            _title = CreateTitle(_root, _props.PB);
            _matchPanel = CreateMatchPanel(_root, _atlasMaterial.VB, _playerOneFlagMaterial, _playerTwoFlagMaterial, _props.MB);
            _gamesPanel = CreateGamesPanel(_root, _atlasMaterial.VB, _props.LB);
            _statisticsBox.Create(_root);
            // The delegate value is passed at this moment, so XB handlers must already be
            // attached.
            _continueButton = CreateContinueButton(_root, _continuePressed);
            if (_props.KB)
            {
                _quitRestartPanel = CreateQuitRestartPanel(_root, _atlasMaterial.VB, _quitPressed, _restartPressed);
            }
            // Runs after all children have been attached to _root.
            RK.JB(_root, (VL)AM.ZL.AB);
        }

        private static PCD CreateContinueButton(QD parent, Action onPressed)
        {
            return PCD.HU(onPressed, WG.BB(WG.BB(46f)), parent, 0f);
        }

        private static QD CreateGamesPanel(QD parent, Material material, LBD.HBD games)
        {
            // Each iteration of the first loop reads GB[i] and JB[i], so JB must be at least as
            // long as GB.
            EZB panel = EZB.BT(UG.CB(new UG(552f, 140f)), 12, 6, parent, "GamesPanel", 5f);
            for (int i = 0; i < games.GB.Length; i++)
            {
                // Circles sit 70 units apart starting at x 16, e.g. i = 2 gives x 156, with player
                // one at y 20 and player two at y 92.
                YL.LR(material, games.GB[i], null, "P1GamesCircle" + i, UG.CB(new UG(16 + i * 70, 20f)), null, 4f, panel, 1f, YM.TopLeft, 1f);
                YL.LR(material, games.JB[i], null, "P2GamesCircle" + i, UG.CB(new UG(16 + i * 70, 92f)), null, 4f, panel, 1f, YM.TopLeft, 1f);
            }
            // Driven by IB.Length while indexing HB, LB and KB, so those arrays need at least that
            // many entries.
            for (int i = 0; i < games.IB.Length; i++)
            {
                // Text is centred 44 units to the right of its circle, e.g. i = 1 gives x 130
                // against a circle at 86.
                VD.LR("P1Games" + i, games.IB[i], games.HB[i], Color.white, panel, UG.CB(new UG(60 + i * 70, 57f)), 8f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
                VD.LR("P2Games" + i, games.LB[i], games.KB[i], Color.white, panel, UG.CB(new UG(60 + i * 70, 127f)), 8f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
            }
            JI.OB(panel, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            return panel;
        }

        private static QD CreateMatchPanel(QD parent, Material material, SM playerOneFlag, SM playerTwoFlag, LBD.IBD match)
        {
            // Player one items sit near y 20–59 and player two items near y 90–130, giving two
            // matching rows.
            EZB panel = EZB.ZS(UG.CB(new UG(-20f, 140f)), 16, 6, parent, "MatchPanel", 5f);
            YL.LR(material, COD.DB, null, "PlayerNameBoxes", UG.CB(new UG(124f, 20f)), null, 5f, panel, 1f, YM.TopLeft, 1f);
            YL.LR(material, match.JB, null, "P1GamesBox", UG.CB(new UG(40f, 20f)), null, 6f, panel, 1f, YM.TopLeft, 1f);
            YL.LR(material, match.NB, null, "P2GamesBox", UG.CB(new UG(40f, 90f)), null, 6f, panel, 1f, YM.TopLeft, 1f);
            VD.LR("P1Games", match.KB, (XD)XQ.AO.SC, Color.white, panel, UG.CB(new UG(86f, 59f)), 7f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
            VD.LR("P2Games", match.OB, (XD)XQ.AO.SC, Color.white, panel, UG.CB(new UG(86f, 130f)), 7f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
            VD.LR("P1Name", match.LB, (XD)XQ.AO.SC, Color.white, panel, UG.CB(new UG(144f, 36f)), 6f, null, TextAnchor.UpperLeft, TextAlignment.Left, 9f, 1f, null, default(CCText.BoundingMode));
            VD.LR("P2Name", match.PB, (XD)XQ.AO.SC, Color.white, panel, UG.CB(new UG(144f, 108f)), 6f, null, TextAnchor.UpperLeft, TextAlignment.Left, 9f, 1f, null, default(CCText.BoundingMode));
            // Both flags get HS 0.48 on the object that YL.LR returns.
            YL.LR(playerOneFlag.VB, CR.AB, null, "P1Flag", UG.CB(new UG(460f, 42f)), null, 7f, panel, 1f, YM.TopLeft, 1f).HS = 0.48f;
            YL.LR(playerTwoFlag.VB, CR.AB, null, "P2Flag", UG.CB(new UG(460f, 112f)), null, 7f, panel, 1f, YM.TopLeft, 1f).HS = 0.48f;
            JI.NB(panel, null, iTween.EaseType.linear, null, null, iTween.LoopType.none);
            return panel;
        }

        private static PCD CreateQuitRestartPanel(QD parent, Material material, Action onQuit, Action onRestart)
        {
            // Holds the quit button, a glowstick image between the two buttons, and the restart
            // button, all at fixed x positions.
            PCD panel = PCD.IU("QuitRestartPanel", 428f, WG.BB(WG.BB(46f)), parent, 0f);
            RND quit = RND.LR("Quit", "quit", XQ.AO.WN.HD, UG.CB(new UG(26f, 1f)), panel, 2f, 1f, YM.TopLeft);
            YL.LR(material, COD.AB, null, "Glowstick", UG.CB(new UG(170f, 8f)), null, 1f, panel, 1f, YM.TopLeft, 1f);
            RND restart = RND.LR("Restart", "restart", XQ.AO.WN.HD, UG.CB(new UG(200f, 4f)), panel, 1f, 1f, YM.TopLeft);
            // The callbacks arrive as delegate values from DC, so they are fixed when the panel is
            // built.
            JI.KB(quit, onQuit);
            JI.KB(restart, onRestart);
            return panel;
        }

        private static QD CreateTitle(QD parent, string text)
        {
            // The anchor here is YM.Center, whereas the other items use YM.TopLeft, so x 480 is
            // the title's centre.
            RND title = RND.LR("Title", text, XQ.AO.WN.XC, UG.CB(new UG(480f, 10f)), parent, 7f, 0f, YM.Center);
            JI.PB(title, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            return title;
        }

        /// <summary>
        /// Create the match statistics box.
        /// </summary>
        private sealed class MatchStatisticsBox : IDisposable
        {
            /// <summary>
            /// Read for the logo texture through DB() and for the values through CB.
            /// </summary>
            private readonly LBD.JBD _props;
            private EZB _panel;
            private SM _logoMaterial;

            public MatchStatisticsBox(LBD.JBD props)
            {
                _props = props;
            }

            /// <summary>
            /// Tweens the panel toward VG-converted 302 over 0.4 s, the same duration as the other
            /// AC tweens.
            /// </summary>
            public void SlideIn()
            {
                JI.QB(_panel, null, iTween.EaseType.easeInOutQuad, true, null, 0.4f, null, WG.BB(WG.BB(302f)), null, iTween.LoopType.none, null, null);
            }

            /// <summary>
            /// Unload the box.
            /// </summary>
            public void Dispose()
            {
                UJ.AB(_panel);
                PM.AB<SM>(_logoMaterial);
            }

            /// <summary>
            /// Needs parent to exist, so GBD.DC calls it after creating its root.
            /// </summary>
            public void Create(QD parent)
            {
                // A new material instance per box, so setting its textures and _XVert leaves the
                // source material unchanged.
                Material material = new Material(XQ.BP.AP.NB);
                _logoMaterial = new TM(XQ.BP.AB, _props.DB(), null).RB();
                material.SetTexture("_MainTex", XQ.WQ.FP.DP.AB);
                material.SetTexture("_SubTex", XQ.WQ.FP.DP.DB);
                material.SetFloat("_XVert", VG.BB(VG.BB(212f)));
                _panel = EZB.LR(UG.CB(new UG(50f, 302f)), 24, 6, material, "MatchStatisticsPanel", parent, 0f, null);
                YL.LR(_logoMaterial.VB, EI.CB(new EI(133f, 187f)), null, "WiffWaff", UG.CB(new UG(35f, -5f)), null, null, false, 14f, _panel, 1f, YM.TopLeft, 1f);
                VD.LR("Title", "Match  Statistics", (XD)XQ.AO.QB(0.6f, null), Color.white, _panel, UG.CB(new UG(284f, 32f)), 8f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
                VD.LR("LabelsLeft", "Points For:\nWinning Shots:\nAces:", (XD)XQ.AO.LB(0.6f, null), Color.white, _panel, UG.CB(new UG(284f, 90f)), 8f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
                VD.LR("LabelsRight", "Points Against:\nUnforced Errors:\nService Faults:", (XD)XQ.AO.LB(0.6f, null), Color.white, _panel, UG.CB(new UG(570f, 90f)), 8f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
                // Values 0–2 go in the left column at x 468 beside "Points For", "Winning Shots"
                // and "Aces", and values 3–5 go at x 768 beside the right-hand labels.
                for (int i = 0; i < _props.CB.Length; i++)
                {
                    // Every index from 3 up uses 768, so any seventh or later value also lands
                    // there.
                    int baseX = i < 3 ? 468 : 768;
                    float y = 0f;
                    // Row is chosen by index modulo three, e.g. i = 4 takes the second case (114,
                    // 117, 230); indexes above 5 match no case and keep y at 0.
                    switch (i)
                    {
                        case 0:
                        case 3: y = GN.JB<int>(90, 92, 180); break;
                        case 1:
                        case 4: y = GN.JB<int>(114, 117, 230); break;
                        case 2:
                        case 5: y = GN.JB<int>(139, 142, 280); break;
                    }
                    VD.LR("Value" + i, _props.CB[i], (XD)XQ.AO.MC, Color.white, _panel, new QG(VG.BB(VG.BB(baseX)), y), 8f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
                }
                ((SD)_panel).FM = WNF.NB + WG.BB(WG.BB(50f));
            }
        }
    }
}
