/*
 * Builds and drives a one-player quick-game setup screen: a versus panel with the player's name,
 * bat, attributes, flag and opponent text, a settings panel with a difficulty slider and best-of
 * 1/3/5 buttons, and a back button, all under one document node. QB must run first, because it
 * creates the static material and the document that both panels and the back button are built
 * into. NB then plays a staggered entrance, PB jumps straight to the same end state, and OB hides
 * the screen. Choices leave only through the constructor callbacks, while SB and TB push state
 * back in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static CCText;
using iT = global::iTween;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Core.Extensions;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PTC : IDisposable
    {
        /// <summary>
        /// Static, so the nested VersusPanel can read it directly when it makes the bat skin
        /// button. Each QB call reassigns it, and Dispose releases it.
        /// </summary>
        private static SM material;
        private readonly GLD header;
        private readonly TVB profile;
        private readonly System.Action onBack;
        private readonly PTC.SettingsPanel settings;
        private readonly NLD batModel;
        private readonly PTC.VersusPanel versus;
        /// <summary>
        /// Root node for the whole screen. It stays null until QB runs, and OB and Dispose act on
        /// it.
        /// </summary>
        private TD document;
        private PCD backButton;

        /// <summary>
        /// Only stores references and creates the two panel objects. No scene nodes exist until QB,
        /// and the difficulty and best-of callbacks go to the SettingsPanel rather than being
        /// called here.
        /// </summary>
        public PTC(TVB profile, NLD batModel, GLD header, Action<int> onDifficultyChanged, Action<int> onBestOfChanged, Action onBack)
        {
            this.profile = profile;
            this.batModel = batModel;
            this.header = header;
            this.onBack = onBack;
            settings = new PTC.SettingsPanel(onDifficultyChanged, onBestOfChanged);
            versus = new PTC.VersusPanel();
        }

        /// <summary>
        /// The button handler runs ES.MB.ID().WB(0f) before it invokes the back callback. Its
        /// height is fixed at 184, and its width is 92 passed through OG.BB twice.
        /// </summary>
        private static PCD CreateBackButton(QD parent, Action onBackPressed)
        {
            float height = 184f;
            float? width = new float?(OG.BB(OG.BB(92f)));
            return PCD.JU(() =>
            {
                ES.MB.ID().WB(0f);
                onBackPressed.Invoke();
            }, height, width, parent, 0f);
        }

        /// <summary>
        /// GN.KB picks among three candidate positions. AnimateBat and ResetBat both call this
        /// method, so the animated entrance and the immediate show put the bat in the same place.
        /// </summary>
        private static Vector3 GetBatPosition()
        {
            return GN.KB<Vector3>(new Vector3(-1.98f, 5.2f, -0.8f), new Vector3(-2.1f, 5.3f, -0.9f), new Vector3(-2.97f, 4.84f, -1.25f));
        }

        private static Vector3 GetBatScale()
        {
            // The scale candidates go through the same GN.KB choice, and one value is used on all
            // three axes.
            float scale = GN.KB<float>(0.788f, 0.788f, 0.7f);
            return new Vector3(scale, scale, scale);
        }

        private static void ShowHint()
        {
            SLD.DB("Practise or just have fun. Quick Game is your playground!");
        }

        /// <summary>
        /// Coroutine entrance. The bat tween starts, then a 0.5 second wait passes before
        /// LLD.HLD.FB.OW() and the panel animation. onComplete is not called when this coroutine
        /// ends. It is handed on as the finish callback of the back button's XO call, which
        /// AnimateIn starts about 0.8 seconds later, so roughly 1.3 seconds after NB begins.
        /// </summary>
        public IEnumerator NB(Action onComplete)
        {
            AnimateBat();
            yield return new WaitForSeconds(0.5f);
            LLD.HLD.FB.OW();
            yield return AK.AB(AnimateIn(onComplete));
        }

        /// <summary>
        /// Hides the screen. The bat preview is hidden first, then the header and the document are
        /// tweened with easeInQuad over 0.4 seconds. The optional onComplete is passed to that
        /// document tween, so a null callback is just forwarded.
        /// </summary>
        public void OB(Action onComplete = null)
        {
            versus.Hide();
            header.MB(0f, (Action)null);
            JI.MB(document, default(float?), iT.EaseType.easeInQuad, new float?(0.4f), (string)null, iT.LoopType.none, onComplete);
            ES.MB.FD().WB(0f);
        }

        /// <summary>
        /// Non-animated counterpart of NB. It sets two LLD.HLD values, snaps the bat to its target,
        /// and puts both panels, the back button and the header into the same final state that
        /// AnimateIn reaches, with no waits and no completion callback.
        /// </summary>
        public void PB()
        {
            LLD.HLD.HB.VL = LRC.BB;
            ((SD)LLD.HLD.EB).VL = LRC.AB;
            ResetBat();
            ShowHint();
            versus.ShowImmediately();
            settings.ShowImmediately();
            backButton.XO(0f, 0.4f, (Action)null);
            header.OB();
        }

        /// <summary>
        /// Releases the two panels, the back button, the shared static material and the document,
        /// in that order.
        /// </summary>
        public void Dispose()
        {
            UJ.AB((IDisposable)settings);
            UJ.AB((IDisposable)versus);
            UJ.AB((IDisposable)backButton);
            UJ.AB((IDisposable)material);
            UJ.AB((IDisposable)document);
        }

        /// <summary>
        /// Order matters here. The material must exist before versus.Build, because the bat skin
        /// button reads the static field directly. The document must exist before anything is
        /// parented to it. The settings panel starts from profile.CC as the difficulty and
        /// profile.UB as the best-of count, and RK.JB is applied to the finished document last.
        /// </summary>
        public void QB()
        {
            material = new TM(XQ.BP.BB, XQ.WQ.FP.PD, (string)null).RB();
            document = new KI("QuickGame1PSetupView", default(YK?), new QG?(MG.CB(new MG(0f, 0f))), (QD)null, (WJ)null, 0f);
            versus.Build(document, material, profile);
            settings.Build(document, material, profile.CC, profile.UB);
            backButton = CreateBackButton(document, onBack);
            RK.JB((QD)document, (VL)AM.ZL.AB);
        }

        /// <summary>
        /// Calls batModel.DW and then invokes onReady synchronously. Nothing here waits.
        /// </summary>
        public void RB(Action onReady)
        {
            batModel.DW();
            onReady.Invoke();
        }

        /// <summary>
        /// Forwards to SettingsPanel.SelectBestOf, so only 1, 3 or 5 change the buttons. Any other
        /// value leaves the previous icons in place.
        /// </summary>
        public void SB(int bestOf)
        {
            settings.SelectBestOf(bestOf);
        }

        /// <summary>
        /// Only the versus panel is refreshed from the new profile. The settings panel keeps the
        /// difficulty and best-of it was built with.
        /// </summary>
        public void TB(TVB newProfile)
        {
            versus.Refresh(newProfile);
        }

        /// <summary>
        /// The bat moves to the target position over 1 second with easeInOutQuad. The node returned
        /// by ZJ.JB is then given to ZJ.UB with the target scale, 0.8 and a linear ease.
        /// </summary>
        private void AnimateBat()
        {
            Vector3 position = GetBatPosition();
            Vector3 scale = GetBatScale();
            QD tween = ZJ.JB((QD)batModel, default(float?), iT.EaseType.easeInOutQuad, new bool?(false), (Vector3[])null, new Vector3?(position), new float?(1f), default(float?), default(float?), default(float?), (string)null, iT.LoopType.none, (Action)null, (Action)null);
            ZJ.UB(tween, default(float?), new Vector3?(scale), new float?(0.8f), iT.EaseType.linear, (Action)null);
        }

        /// <summary>
        /// Timeline relative to the call: at 0 s the hint shows and the versus panels start; at 0.1
        /// s the settings panels start and ES.MB.HE().WB(0.1f) runs; at 0.8 s the back button and
        /// header come in. The back button receives onComplete, so completion follows the last
        /// step.
        /// </summary>
        private IEnumerator AnimateIn(Action onComplete)
        {
            ShowHint();
            versus.AnimateIn();
            yield return new WaitForSeconds(0.1f);
            settings.AnimateIn();
            ES.MB.HE().WB(0.1f);
            yield return new WaitForSeconds(0.7f);
            backButton.XO(0f, 0.4f, onComplete);
            header.OB();
        }

        /// <summary>
        /// Sets the bat's position and scale directly, using the same values AnimateBat tweens
        /// toward.
        /// </summary>
        private void ResetBat()
        {
            batModel.VL = GetBatPosition();
            batModel.YL = GetBatScale();
        }

        /// <summary>
        /// All of its fields except the two callbacks are set in Build. AnimateIn, ShowImmediately
        /// and SelectBestOf assume Build has already run.
        /// </summary>
        private sealed class SettingsPanel : IDisposable
        {
            private readonly Action<int> onBestOfChanged;
            private readonly Action<int> onDifficultyChanged;
            private YL bestOfOneButton;
            private YL bestOfThreeButton;
            private YL bestOfFiveButton;
            private QD root;
            private QD leftPanel;
            private QD rightPanel;
            private QD settingsLabel;

            public SettingsPanel(Action<int> onDifficultyChanged, Action<int> onBestOfChanged)
            {
                this.onDifficultyChanged = onDifficultyChanged;
                this.onBestOfChanged = onBestOfChanged;
            }

            private static void CreateBestOfLabel(QD parent)
            {
                VD.LR("BestOf", "BEST OF", (XD)XQ.AO.SB(0.05f, new Color?(XJ.FB(136f, 129f, 131f, 255f))), new Color?(XJ.FB(13f, 13f, 13f, 255f)), parent, new QG?(UG.CB(new UG(54f, 17f))), 2f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, default(float?), default(BoundingMode));
            }

            private static void CreateDifficultyLabel(QD parent)
            {
                VD.LR("GameSpeed", "DIFFICULTY", (XD)XQ.AO.RB(0.05f, new Color?(XJ.FB(202f, 143f, 145f, 255f))), new Color?(XJ.FB(71f, 0f, 0f, 255f)), parent, new QG?(UG.CB(new UG(-350f, 17f))), 2f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, default(float?), default(BoundingMode));
            }

            /// <summary>
            /// A temporary object is made from XQ.SO.OO.AB, rotated (270, 180, 0) and scaled, and
            /// its LEFT and RIGHT children are found. Their renderers get materials and a layer:
            /// HZB on the left and FZB on the right, the reverse of VersusPanel. The children are
            /// then handed to fresh Left and Right containers under the parent.
            /// </summary>
            private static void SplitPanels(QD parent, out QD left, out QD right)
            {
                QD panels = XQ.SO.OO.AB.BB(default(Vector3?), default(Quaternion?), default(float?), (WJ)null, (string)null, (QD)null, default(Vector3?), false);
                panels.XL = LK.KB(new Vector3(270f, 180f, 0f));
                panels.YL = new Vector3((float)VG.BB(VG.BB(0.5f)), (float)VG.BB(VG.BB(0.5f)), (float)VG.BB(VG.BB(0.5f)));
                QD leftSource = RK.HB(panels, "LEFT");
                QD rightSource = RK.HB(panels, "RIGHT");
                Renderer[] leftRenderers = ((PD)leftSource).LL.GetComponentsInChildren<Renderer>();
                BK.AB<Renderer>((IEnumerable<Renderer>)leftRenderers, renderer =>
                {
                    renderer.material = HZB.RE;
                    renderer.gameObject.layer = WJ.EB(BM.FB);
                });
                Renderer[] rightRenderers = ((PD)rightSource).LL.GetComponentsInChildren<Renderer>();
                BK.AB<Renderer>((IEnumerable<Renderer>)rightRenderers, renderer =>
                {
                    renderer.material = FZB.RE;
                    renderer.gameObject.layer = WJ.EB(BM.FB);
                });
                left = new KI("Left", default(YK?), default(QG?), parent, (WJ)null, 0f);
                right = new KI("Right", default(YK?), default(QG?), parent, (WJ)null, 0f);
                // LEFT and RIGHT are handed to the new containers through UL and have QL zeroed.
                // Only then is the temporary object disposed.
                leftSource.UL = left;
                rightSource.UL = right;
                leftSource.QL = Vector3.zero;
                rightSource.QL = Vector3.zero;
                UJ.AB((IDisposable)panels);
            }

            private static QD CreateSettingsLabel(QD parent, SM material)
            {
                return YL.LR(material.VB, DOD.NB, (WJ)null, "Settings", new QG?(UG.CB(new UG(435f, -6f))), default(bool?), 10f, parent, 1f, default(YM), 1f);
            }

            /// <summary>
            /// The slider sits at (-364, 92) and its value label at (-58, 99). The label is created
            /// empty and is written only by the MB handler, which is attached before NB receives
            /// the starting difficulty.
            /// </summary>
            private static void CreateDifficultySlider(QD parent, SM material, float value, Action<int> onChanged)
            {
                WEB slider = new WEB("Slider", parent, UG.CB(new UG(-364f, 92f)), material, 3f, (float)VG.BB(VG.BB(250f)), 1f, 11f, DOD.OB, DOD.QB, DOD.PB, DOD.CB, true, true);
                UYB font = XQ.AO.PB(0.1f, new Color?(XJ.FB(162f, 106f, 107f, 255f)));
                Color? color = new Color?(XJ.FB(71f, 0f, 0f, 255f));
                VD valueLabel = VD.LR("Value", string.Empty, (XD)font, color, parent, new QG?(UG.CB(new UG(-58f, 99f))), 3f, (WJ)null, TextAnchor.MiddleRight, TextAlignment.Right, 10f, 1f, default(float?), default(BoundingMode));
                slider.MB += sliderValue =>
                {
                    // The int cast truncates toward zero whatever GK.NB returns, so a result of
                    // 7.0 becomes 7. That one integer feeds both the label text and the callback.
                    int level = (int)GK.NB(sliderValue, 0);
                    valueLabel.PR = level.ToString();
                    onChanged.Invoke(level);
                };
                slider.NB = value;
            }

            /// <summary>
            /// Both panels tween with easeOutQuad over 0.4 seconds to the same value
            /// ShowImmediately writes to ZL. The settings label is faded by ZJ.EB to 1, with 0.4
            /// and 0.3 as its timing arguments, so both paths end identically.
            /// </summary>
            public void AnimateIn()
            {
                ZJ.JB(leftPanel, default(float?), iT.EaseType.easeOutQuad, new bool?(true), (Vector3[])null, default(Vector3?), new float?(0.4f), new float?((float)VG.BB(VG.BB(480f))), default(float?), default(float?), (string)null, iT.LoopType.none, (Action)null, (Action)null);
                ZJ.JB(rightPanel, default(float?), iT.EaseType.easeOutQuad, new bool?(true), (Vector3[])null, default(Vector3?), new float?(0.4f), new float?((float)VG.BB(VG.BB(480f))), default(float?), default(float?), (string)null, iT.LoopType.none, (Action)null, (Action)null);
                ZJ.EB(settingsLabel, new float?(1f), new float?(0.4f), iT.EaseType.linear, default(float?), true, iT.LoopType.none, (string)null, new float?(0.3f), (Action)null, (Action)null);
            }

            public void ShowImmediately()
            {
                leftPanel.ZL = (float)VG.BB(VG.BB(480f));
                rightPanel.ZL = (float)VG.BB(VG.BB(480f));
                ZJ.VB(settingsLabel, 1f, false);
            }

            public void Dispose()
            {
                UJ.AB((IDisposable)root);
            }

            /// <summary>
            /// Build sets the starting state that AnimateIn moves from: the settings label at 0
            /// through ZJ.VB, the left panel's EM at 0, and the right panel's EM at WNF.OB.
            /// SplitPanels must run before anything uses leftPanel or rightPanel.
            /// </summary>
            public void Build(QD parent, SM material, int difficulty, int bestOf)
            {
                root = new KI("SettingsView", default(YK?), default(QG?), parent, (WJ)null, 0f);
                root.AM = (float)WG.BB(WG.BB(390f));
                SplitPanels(root, out leftPanel, out rightPanel);
                CreateDifficultyLabel(leftPanel);
                CreateDifficultySlider(leftPanel, material, difficulty, onDifficultyChanged);
                CreateBestOfLabel(rightPanel);
                settingsLabel = CreateSettingsLabel(root, material);
                // Reads the rightPanel field, and must come before SelectBestOf, which writes to
                // the three buttons it creates.
                CreateBestOfButtons(material);
                SelectBestOf(bestOf);
                ZJ.VB(settingsLabel, 0f, false);
                leftPanel.EM = 0f;
                rightPanel.EM = (float)WNF.OB;
            }

            /// <summary>
            /// Exactly one button gets its selected icon: 1 uses DB, 3 uses FB and 5 uses HB. The
            /// others get EB, GB or IB. The buttons are created with EB, GB and HB, which matches
            /// the case 5 state until this runs. Unmatched values change nothing.
            /// </summary>
            public void SelectBestOf(int bestOf)
            {
                switch (bestOf)
                {
                    case 1:
                        bestOfOneButton.JS = DOD.DB.FB;
                        bestOfThreeButton.JS = DOD.GB.FB;
                        bestOfFiveButton.JS = DOD.IB.FB;
                        break;
                    case 3:
                        bestOfOneButton.JS = DOD.EB.FB;
                        bestOfThreeButton.JS = DOD.FB.FB;
                        bestOfFiveButton.JS = DOD.IB.FB;
                        break;
                    case 5:
                        bestOfOneButton.JS = DOD.EB.FB;
                        bestOfThreeButton.JS = DOD.GB.FB;
                        bestOfFiveButton.JS = DOD.HB.FB;
                        break;
                }
            }

            /// <summary>
            /// The buttons are 82 units apart on x (500, 582, 664) at y 504, inside a container at
            /// (-410, -381) scaled by 0.9. Each click handler passes its fixed count to
            /// OnBestOfSelected.
            /// </summary>
            private void CreateBestOfButtons(SM material)
            {
                KI buttons = new KI("Buttons", default(YK?), default(QG?), rightPanel, (WJ)null, 0f);
                ((SD)buttons).QL = UG.CB(new UG(-410f, -381f));
                ((SD)buttons).YL = new Vector3(0.9f, 0.9f, 0f);
                bestOfOneButton = YL.LR(material.VB, DOD.EB, (WJ)null, "Button1", new QG?(UG.CB(new UG(500f, 504f))), default(bool?), 2f, buttons, 1f, default(YM), 1f);
                bestOfThreeButton = YL.LR(material.VB, DOD.GB, (WJ)null, "Button3", new QG?(UG.CB(new UG(582f, 504f))), default(bool?), 2f, buttons, 1f, default(YM), 1f);
                bestOfFiveButton = YL.LR(material.VB, DOD.HB, (WJ)null, "Button5", new QG?(UG.CB(new UG(664f, 504f))), default(bool?), 2f, buttons, 1f, default(YM), 1f);
                JI.JB((TD)bestOfOneButton, new Action(() => OnBestOfSelected(1)));
                JI.JB((TD)bestOfThreeButton, new Action(() => OnBestOfSelected(3)));
                JI.JB((TD)bestOfFiveButton, new Action(() => OnBestOfSelected(5)));
            }

            /// <summary>
            /// Does not call SelectBestOf. The icons change only when the owner calls PTC.SB after
            /// receiving the callback.
            /// </summary>
            private void OnBestOfSelected(int bestOf)
            {
                ES.MB.CB().WB(0f);
                onBestOfChanged.Invoke(bestOf);
            }
        }

        /// <summary>
        /// Shows the player side on the left panel and the opponent side, attributes and flag on
        /// the right. Build fills every field, and Refresh later rewrites text, flag, stars and
        /// preview from another profile.
        /// </summary>
        private sealed class VersusPanel : IDisposable
        {
            private readonly YL[] skillStars;
            private readonly YL[] staminaStars;
            private VD batBlurbLabel;
            private VD batNameLabel;
            private YL batSkinButton;
            private YL flag;
            private SM flagMaterial;
            private QD root;
            private QD leftPanel;
            private TVB profile;
            private VD opponentBlurbLabel;
            private VD opponentNameLabel;
            private VD playerNameLabel;
            private QD rightPanel;
            private BWB batPreview;
            private FW batSkinSelector;
            private YL versusLabel;

            public VersusPanel()
            {
                // Four slots each. CreateAttributes and Refresh index 0 to 3 into profile.BC and
                // profile.FC, so both need at least four entries.
                skillStars = new YL[4];
                staminaStars = new YL[4];
            }

            private static VD CreateBatBlurb(QD parent, TVB profile)
            {
                string nodeId = "BatBlurb";
                string batBlurb = profile.RB;
                RYB font = XQ.AO.LC;
                Color? color = new Color?(Color.white);
                QG? position = new QG?(UG.CB(new UG(-56f, 134f)));
                float lineSpacing = 0.84f;
                float size = 10.4f;
                return VD.LR(nodeId, batBlurb, (XD)font, color, parent, position, 2f, (WJ)null, TextAnchor.UpperRight, TextAlignment.Right, size, lineSpacing, default(float?), default(BoundingMode));
            }

            private static VD CreateBatName(QD parent)
            {
                string nodeId = "BatName";
                // Starting text only. Refresh replaces it with profile.TB.
                string text = "lost & found";
                UYB font = XQ.AO.OB(0.6f, new Color?(FNB.AB));
                Color? color = new Color?(Color.white);
                QG? position = new QG?(UG.CB(new UG(-56f, 84f)));
                return VD.LR(nodeId, text, (XD)font, color, parent, position, 2f, (WJ)null, TextAnchor.UpperRight, TextAlignment.Right, 10f, 1f, default(float?), default(BoundingMode));
            }

            private static VD CreateOpponentBlurb(QD parent, string text)
            {
                string nodeId = "OpponenentBlurb";
                RYB font = XQ.AO.LC;
                Color? color = new Color?(Color.white);
                QG? position = new QG?(UG.CB(new UG(58f, 134f)));
                float lineSpacing = 0.84f;
                float size = 14f;
                return VD.LR(nodeId, text, (XD)font, color, parent, position, 2f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, size, lineSpacing, default(float?), default(BoundingMode));
            }

            private static VD CreateOpponentName(QD parent, string text)
            {
                return VD.LR("OpponenentName", text, (XD)XQ.AO.OB(0.6f, new Color?(FNB.CB)), new Color?(Color.white), parent, new QG?(UG.CB(new UG(58f, 22f))), 2f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, default(float?), default(BoundingMode));
            }

            /// <summary>
            /// Same procedure as SettingsPanel.SplitPanels, but the source is XQ.SO.OO.BB, and the
            /// left side gets FZB while the right gets HZB.
            /// </summary>
            private static void SplitPanels(QD parent, out QD left, out QD right)
            {
                QD panels = XQ.SO.OO.BB.BB(default(Vector3?), default(Quaternion?), default(float?), (WJ)null, (string)null, (QD)null, default(Vector3?), false);
                panels.XL = LK.KB(new Vector3(270f, 180f, 0f));
                panels.YL = new Vector3((float)VG.BB(VG.BB(0.5f)), (float)VG.BB(VG.BB(0.5f)), (float)VG.BB(VG.BB(0.5f)));
                QD leftSource = RK.HB(panels, "LEFT");
                QD rightSource = RK.HB(panels, "RIGHT");
                Renderer[] leftRenderers = ((PD)leftSource).LL.GetComponentsInChildren<Renderer>();
                BK.AB<Renderer>((IEnumerable<Renderer>)leftRenderers, renderer =>
                {
                    renderer.material = FZB.RE;
                    renderer.gameObject.layer = WJ.EB(BM.FB);
                });
                Renderer[] rightRenderers = ((PD)rightSource).LL.GetComponentsInChildren<Renderer>();
                BK.AB<Renderer>((IEnumerable<Renderer>)rightRenderers, renderer =>
                {
                    renderer.material = HZB.RE;
                    renderer.gameObject.layer = WJ.EB(BM.FB);
                });
                left = new KI("Left", default(YK?), default(QG?), parent, (WJ)null, 0f);
                right = new KI("Right", default(YK?), default(QG?), parent, (WJ)null, 0f);
                leftSource.UL = left;
                rightSource.UL = right;
                leftSource.QL = Vector3.zero;
                rightSource.QL = Vector3.zero;
                UJ.AB((IDisposable)panels);
            }

            private static VD CreatePlayerName(QD parent, string text)
            {
                string nodeId = "PlayerName";
                UYB font = XQ.AO.OB(0.6f, new Color?(FNB.AB));
                Color? color = new Color?(Color.white);
                QG? position = new QG?(UG.CB(new UG(-56f, 22f)));
                return VD.LR(nodeId, text, (XD)font, color, parent, position, 2f, (WJ)null, TextAnchor.UpperRight, TextAlignment.Right, 10f, 1f, default(float?), default(BoundingMode));
            }

            private static void CreatePlayerStrap(QD parent)
            {
                string nodeId = "PlayerStrap";
                string text = "armed with";
                UYB font = XQ.AO.KB(0.4f, new Color?(FNB.AB));
                Color? color = new Color?(Color.white);
                QG? position = new QG?(UG.CB(new UG(-56f, 62f)));
                VD.LR(nodeId, text, (XD)font, color, parent, position, 2f, (WJ)null, TextAnchor.UpperRight, TextAlignment.Right, 10f, 1f, default(float?), default(BoundingMode));
            }

            private static YL CreateVersusLabel(QD parent, SM material)
            {
                return YL.LR(material.VB, DOD.RB, (WJ)null, "VS", new QG?(UG.CB(new UG(435f, -6f))), default(bool?), 2f, parent, 1f, default(YM), 1f);
            }

            /// <summary>
            /// Same panel and label tween as the settings panel, plus batPreview.KB.
            /// ShowImmediately also calls KB, and Hide calls LB.
            /// </summary>
            public void AnimateIn()
            {
                ZJ.JB(leftPanel, default(float?), iT.EaseType.easeOutQuad, new bool?(true), (Vector3[])null, default(Vector3?), new float?(0.4f), new float?((float)VG.BB(VG.BB(480f))), default(float?), default(float?), (string)null, iT.LoopType.none, (Action)null, (Action)null);
                ZJ.JB(rightPanel, default(float?), iT.EaseType.easeOutQuad, new bool?(true), (Vector3[])null, default(Vector3?), new float?(0.4f), new float?((float)VG.BB(VG.BB(480f))), default(float?), default(float?), (string)null, iT.LoopType.none, (Action)null, (Action)null);
                ZJ.EB((QD)versusLabel, new float?(1f), new float?(0.4f), iT.EaseType.linear, default(float?), true, iT.LoopType.none, (string)null, new float?(0.3f), (Action)null, (Action)null);
                batPreview.KB();
            }

            public void Hide()
            {
                batPreview.LB();
            }

            public void ShowImmediately()
            {
                leftPanel.ZL = (float)VG.BB(VG.BB(480f));
                rightPanel.ZL = (float)VG.BB(VG.BB(480f));
                ZJ.VB((QD)versusLabel, 1f, false);
                batPreview.KB();
            }

            /// <summary>
            /// Each star is released one by one, then the flag, the opponent name label and the bat
            /// preview. The flag material goes through PM.AB, as in Refresh, and the root comes
            /// last.
            /// </summary>
            public void Dispose()
            {
                BK.AB<YL>((IEnumerable<YL>)skillStars, star => UJ.AB((IDisposable)star));
                BK.AB<YL>((IEnumerable<YL>)staminaStars, star => UJ.AB((IDisposable)star));
                UJ.AB((IDisposable)flag);
                UJ.AB((IDisposable)opponentNameLabel);
                PM.AB<SM>((WD<SM>)flagMaterial);
                UJ.AB((IDisposable)batPreview);
                UJ.AB((IDisposable)root);
            }

            /// <summary>
            /// The profile is kept for the bat skin selector. Both panels are moved by UG.CB of
            /// (480, 0) before their content is added, and the bat preview is made from profile.SB
            /// and profile.QB at (-348, 113) with size (140, 160). The VS label at 0 and the two EM
            /// values are the start state for AnimateIn.
            /// </summary>
            public void Build(QD parent, SM material, TVB profile)
            {
                this.profile = profile;
                root = new KI("VersusView", default(YK?), default(QG?), parent, (WJ)null, 0f);
                root.AM = (float)WG.BB(WG.BB(150f));
                SplitPanels(root, out leftPanel, out rightPanel);
                leftPanel.QL = UG.CB(new UG(480f, 0f));
                rightPanel.QL = UG.CB(new UG(480f, 0f));
                // Must be created before CreateAttributes, which builds the flag from
                // flagMaterial.VB.
                flagMaterial = new TM(XQ.BP.AB, XQ.WQ.FP.VC(profile.WB), (string)null).RB();
                versusLabel = CreateVersusLabel(root, material);
                CreateAttributes(material, profile);
                playerNameLabel = CreatePlayerName(leftPanel, profile.AC);
                CreatePlayerStrap(leftPanel);
                batNameLabel = CreateBatName(leftPanel);
                batSkinButton = CreateBatSkinButton(leftPanel);
                batBlurbLabel = CreateBatBlurb(leftPanel, profile);
                opponentNameLabel = CreateOpponentName(rightPanel, profile.AC);
                opponentBlurbLabel = CreateOpponentBlurb(rightPanel, profile.XB);
                batPreview = new BWB(profile.SB, leftPanel, UG.CB(new UG(-348f, 113f)), EI.CB(new EI(140f, 160f)), default(Quaternion?), profile.QB, null);
                ZJ.VB((QD)versusLabel, 0f, false);
                leftPanel.EM = 0f;
                rightPanel.EM = (float)WNF.OB;
            }

            /// <summary>
            /// Reads only the profile passed in. The profile field set in Build is not changed, so
            /// the bat skin selector keeps reading the Build profile.
            /// </summary>
            public void Refresh(TVB profile)
            {
                batBlurbLabel.PR = profile.RB;
                batNameLabel.PR = profile.TB;
                opponentBlurbLabel.PR = profile.XB;
                opponentNameLabel.PR = profile.ZB;
                playerNameLabel.PR = profile.AC;
                // The old flag material is released before its replacement is built, and the new
                // one's VB is put on the flag's renderer.
                PM.AB<SM>((WD<SM>)flagMaterial);
                flagMaterial = new TM(XQ.BP.AB, XQ.WQ.FP.VC(profile.WB), (string)null).RB();
                ((SD)flag).LL.renderer.material = flagMaterial.VB;
                for (int index = 0; index < 4; ++index)
                    skillStars[index].JS = profile.BC[index].FB;
                for (int index = 0; index < 4; ++index)
                    staminaStars[index].JS = profile.FC[index].FB;
                batPreview.MB(profile.SB);
            }

            /// <summary>
            /// Uses the static PTC.material rather than a parameter, which is why QB creates the
            /// material before calling Build.
            /// </summary>
            private YL CreateBatSkinButton(QD parent)
            {
                string nodeId = "Bat Skin Button";
                YL button = YL.LR(PTC.material.VB, DOD.JB, (WJ)null, nodeId, new QG?(UG.CB(new UG(-458f, 141f))), default(bool?), 1f, parent, 1f, default(YM), 1f);
                JI.JB((TD)button, new Action(OpenBatSkinSelector));
                return button;
            }

            /// <summary>
            /// Everything here goes in a group at (-224, -8) scaled by 0.82. The stars sit at x =
            /// 468 + index * 36, which is 468, 504, 540 and 576, with the skill row at y 96 and the
            /// stamina row at y 128. The flag sits at x 636 with alpha 0.898.
            /// </summary>
            private void CreateAttributes(SM material, TVB profile)
            {
                KI group = new KI("ScaledGroup", default(YK?), default(QG?), rightPanel, (WJ)null, 0f);
                ((SD)group).QL = UG.CB(new UG(-224f, -8f));
                ((SD)group).YL = new Vector3(0.82f, 0.82f, 0f);
                YL.LR(material.VB, DOD.AB, (WJ)null, "Attributes", new QG?(UG.CB(new UG(340f, 100f))), default(bool?), 2f, group, 1f, default(YM), 1f);
                for (int index = 0; index < 4; ++index)
                {
                    YH skillIcon = profile.BC[index];
                    skillStars[index] = YL.LR(material.VB, skillIcon, (WJ)null, "SkillStar" + index, new QG?(UG.CB(new UG((float)(468 + index * 36), 96f))), default(bool?), 2f, group, 1f, default(YM), 1f);
                    YH staminaIcon = profile.FC[index];
                    staminaStars[index] = YL.LR(material.VB, staminaIcon, (WJ)null, "StaminaStar" + index, new QG?(UG.CB(new UG((float)(468 + index * 36), 128f))), default(bool?), 2f, group, 1f, default(YM), 1f);
                }
                QG? position = new QG?(UG.CB(new UG(636f, 96f)));
                float alpha = 0.898f;
                flag = YL.LR(flagMaterial.VB, CR.AB, (WJ)null, "Flag", position, default(bool?), 2f, group, 1f, default(YM), alpha);
            }

            /// <summary>
            /// Each click creates a new selector from OD.DB&lt;OZ&gt;(), given profile.QB and
            /// OnBatSkinChosen, and overwrites the field. TI is set to 12 and WI is called with
            /// null.
            /// </summary>
            private void OpenBatSkinSelector()
            {
                VW options = new VW();
                batSkinSelector = OD.DB<OZ>().CreateBatSkinSelector(options, profile.QB, new Action(OnBatSkinChosen));
                ((DW)batSkinSelector).TI = 12f;
                ((DW)batSkinSelector).WI(null);
            }

            /// <summary>
            /// The selector is disposed first, then the preview is redrawn from profile.QB and
            /// BD.YC.IB() runs.
            /// </summary>
            private void OnBatSkinChosen()
            {
                batSkinSelector.Dispose();
                batPreview.NB(profile.QB);
                BD.YC.IB();
            }
        }
    }
}
