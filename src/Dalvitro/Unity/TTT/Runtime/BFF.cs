/*
 * Builds, shows and closes a popup panel that announces a boost as "+N", with a title, body and
 * continue label taken from the catalogue. NS assembles the node tree, and MS animates the panel
 * and starts the background tween. The continue action runs Hide, which tweens the root node away
 * and then calls OnHidden. OnHidden disposes the view when asked to and then invokes the caller's
 * onClosed, while FR releases the material, nodes and background tween created by NS and MS.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    public sealed class BFF : KVE<NTF>, WDB, QCB, IDisposable {
        /// <summary>
        /// When true, OnHidden disposes this view before invoking onClosed; when false the caller
        /// stays responsible for disposing it.
        /// </summary>
        private readonly bool disposeOnClose;
        /// <summary>
        /// CreateBoost renders this as a plus sign followed by the number, so 25 shows as "+25".
        /// </summary>
        private readonly int boostAmount;
        // What to do when the panel closes
        private readonly Action onClosed;
        // How to choose text related to the catalogue
        private readonly OJF texts;
        // The main panel node
        private OD rootNode;
        // The main panel texture
        private HM material;
        // The tween for opening and closing the panel
        private BPD.YOD backgroundTween;
        // The panel itself
        private CHC panel;

        public BFF(
                int boostAmount,
                Action onClosed,
                OJF catalogue,
                bool shouldShutdownPanelAndBackgroundOnClose = true
            ) : base(new NTF()) {
            this.boostAmount = boostAmount;
            this.onClosed = onClosed;
            this.texts = catalogue;
            this.disposeOnClose = shouldShutdownPanelAndBackgroundOnClose;

            // OnContinue is registered here and is also bound to the Continue button, so both
            // routes close the panel through Hide.
            this.NDB(this.OnContinue);
        }

        protected override void MS(Action viewDidShow) {
            // Runs after the panel tween finishes: GQ first, then the caller's completion
            // callback.
            Action innerCallback = () => {
                this.GQ();
                viewDidShow();
            };

            this.FQ();

            // Hide reverses this tween and FR releases it, so MS must run before Hide can close
            // the panel.
            backgroundTween = BPD.AB(0f, 0.4f, 0.85f, null, 20f, null, null);

            ZH.QB(
                panel,
                null,
                global::iTween.EaseType.easeOutQuad,
                null,
                null,
                0.4f,
                null,
                GG.BB(GG.BB(120f)),
                null,
                global::iTween.LoopType.none,
                innerCallback,
                null
            );
            TR.MB.AD().WB(0f);
        }

        /// <summary>
        /// The panel is released separately from the root node, and the background tween exists
        /// only once MS has run.
        /// </summary>
        protected override void FR() {
            EM.AB<HM>(material);
            IJ.AB(rootNode);
            IJ.AB(panel);

            IJ.AB(backgroundTween);
        }

        /// <summary>
        /// Order matters: the root node must exist before CreatePanel parents the panel to it, and
        /// both the material and the panel must exist before the Create calls, which attach their
        /// items to the panel and read material.OB.
        /// </summary>
        protected override void NS() {
            rootNode = new AI("RandomBoostGiveaway", null, new IG(0, 0), null, null, 0f) { NM = 21 };
            material = new IM(LQ.LO.AB, LQ.KQ.FC, null).LB();

            panel = CreatePanel();

            this.CreateGraphic();
            this.CreateTitle();
            this.CreateBody();
            this.CreateBoost();
            this.CreateContinueButton();

            // The panel starts at the negated VHG.PB offset; Hide later passes the positive VHG.PB
            // value to its tween of the root node.
            panel.MM = (float)(-VHG.PB);
        }

        private void Hide(Action viewDidHide) {
            Action innerCallback = () => {
                this.GQ();
                viewDidHide();
            };

            this.LDB();
            this.FQ();
            backgroundTween.CB(0f, 0.4f);
            TR.MB.FD().WB(0f);

            // The root node, not just the panel, is tweened out; on completion innerCallback runs
            // GQ and then viewDidHide.
            NJ.JB(
                rootNode,
                null,
                global::iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.4f,
                null,
                (float)VHG.PB,
                null,
                null,
                global::iTween.LoopType.none,
                innerCallback,
                null);
        }

        private void CreateBoost() {
            LL.XR(material.OB, BR.AB, null, "BoostGraphic", MG.CB(new MG(600f, 146f)), null, 5f, panel, 1f, MM.AB, 1f);

            YHC.XR(
                    "BoostText", $"+{this.boostAmount}", null, LQ.JN.DB, NG.BB(NG.BB(46f)), panel,
                    MG.CB(new MG(642f, 220f)), null, 5f + YHC.JU(0.1f), null, Color.white, null,
                    NG.BB(NG.BB(90f)), null, GHC.GB, XHC.AB, ZHC.FB, null, null, null,
                    NG.BB(NG.BB(4.6f)), null, null, null, null, null, null, false);
        }

        private void CreateContinueButton() {
            ZH.JB(
                    (RD)YHC.XR(
                        "Continue", this.texts.BB.IB, XGC.PB, null, NG.BB(NG.BB(72f)), panel,
                        MG.CB(new MG(472f, 318f)), null, 5f + YHC.JU(0.1f), null, null, null,
                        NG.BB(NG.BB(462f)), null, GHC.HB, XHC.BB, ZHC.FB, 16f, null, null,
                        NG.BB(NG.BB(4.32f)), null, null, null, null, null, null, false),
                    this.OnContinue
                );
        }

        private CHC CreatePanel() {
            string name = "Panel";
            EG size = new EG(106, 76);
            return CHC.CT(EG.CB(size), 21, 12, rootNode, name, 1f);
        }

        private void CreateGraphic() {
            string name = "Graphic";

            LL.XR(material.OB, BR.BB, null, name, MG.CB(new MG(8f, 12f)), null, 5f, panel, 1f, MM.AB, 1f);
        }

        private void CreateBody() {
            YHC.XR(
                                "Body", this.texts.AB.IB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), panel,
                                MG.CB(new MG(245f, 125f)), null, 5f + YHC.JU(0.1f), null, null, null,
                                NG.BB(NG.BB(350f)), null, GHC.SB, XHC.AB, ZHC.AB, null, null, null,
                                null, null, null, 0.9f, 0.85f, null, null, false
                            );
        }

        private void CreateTitle() {
            YHC.XR(
                                "Title", this.texts.CB.IB, XGC.QB, null, NG.BB(NG.BB(72f)), panel,
                                MG.CB(new MG(320f, 28f)), null, 5f + YHC.JU(0.1f), null, null, null,
                                null, null, GHC.PB, null, null, 16f, null, null,
                                NG.BB(NG.BB(4.32f)), null, null, null, null, null, null, false
                            );
        }

        private void OnContinue() {
            this.Hide(viewDidHide: this.OnHidden);
        }

        /// <summary>
        /// Disposal happens before onClosed, so when disposeOnClose is true the callback runs after
        /// this view has already been released.
        /// </summary>
        private void OnHidden() {
            if (this.disposeOnClose) {
                this.Dispose();
            }
            this.onClosed();
        }
    }
}
