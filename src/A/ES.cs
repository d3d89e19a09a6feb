/*
 * Builds a three-tab screen: EYE and FYE are tab contents that each own a clickable label and a
 * panel. GYE draws a fixed frame and tab bar around three FWE contents and switches between them.
 * JYE creates the atlases, root, tab view, ready button and voice chat widget, and animates the
 * root in and out. GYE makes every label with YB before any panel with XB, and starts with the
 * first content current. A switch calls AC on the outgoing content and BC on the incoming one, so
 * each content needs both states.
 */
namespace A {
    using System;

    using Dalvitro.Unity.TTT.Runtime;

    /// <summary>
    /// Tab content whose panel is a TEB built from the given controls; its label sprite switches
    /// between IR.UB and IR.VB with the tab state.
    /// </summary>
    public sealed class EYE : FWE {
        readonly float heightOffset;
        readonly GEB.FEB controls;
        readonly Action onSelect;

        YL tabLabel;

        TEB panel;

        /// <summary>
        /// heightOffset defaults to 0 and is added only to the panel's vertical coordinate in XB.
        /// </summary>
        public EYE(GEB.FEB controls, Action onSelect, float heightOffset = 0) {
            this.controls = controls;
            this.onSelect = onSelect;
            this.heightOffset = heightOffset;
        }

        public void XB(QD parent, SM atlas) {
            // JYE passes WG.BB(WG.BB(30f)) as the offset, so the y value becomes
            // WG.BB(WG.BB(120f)) + WG.BB(WG.BB(30f)).
            panel = new TEB(parent, atlas, new QG(VG.BB(VG.BB(100f)), WG.BB(WG.BB(120f)) + heightOffset), controls, false);
            // The panel starts in the AC state, the same state SwitchTab gives an outgoing tab, so
            // only the tab later made current gets BC.
            panel.AC();
        }

        public void YB(QD parent, SM atlas, QG position) {
            tabLabel = YL
                .LR(
                    atlas.VB,
                    IR.UB,
                    null,
                    "Controls",
                    QG.MB(position, new UG(26, 4)),
                    null,
                    2f,
                    parent,
                    1f,
                    default(YM),
                    1f);
            // Clicking the label runs onSelect, which JYE wires to QC.SF.
            JI.JB(tabLabel, onSelect);
        }

        /// <summary>
        /// GYE.EB calls this before DC and BC.
        /// </summary>
        public void ZB() { }
        public void AC() {
            tabLabel.IS = IR.UB;
            panel.AC();
        }
        public void BC() {
            tabLabel.IS = IR.VB;
            panel.BC();
        }
        /// <summary>
        /// GYE.Dispose calls this on every tab in its array.
        /// </summary>
        public void CC() {
            UJ.AB(panel);
        }
        /// <summary>
        /// Called by GYE.IB after each tab change in JYE, and by GYE.EB.
        /// </summary>
        public void DC() {
            panel.QB(SLD.DB);
        }
    }

    /// <summary>
    /// Tab content whose panel is a UEB fed by eventData; its label sprite switches between IR.XB
    /// and IR.WB.
    /// </summary>
    public sealed class FYE : FWE {
        readonly CWB eventData;
        readonly Action onSelect;

        YL tabLabel;

        UEB panel;

        public FYE(
            CWB eventData,
            Action onSelect,
            Action<Action> first,
            Action<Action> second) {

            this.eventData = eventData;
            this.onSelect = onSelect;

            // Runs in the constructor, so both callbacks are set on eventData before XB hands it
            // to the UEB.
            eventData.JB(first, second);
        }

        public void XB(QD parent, SM atlas) {
            // Size is fixed at (60, 116), and the atlas argument is not used here.
            panel = new UEB(
                parent,
                new UG(60, 116),
                eventData);
            panel.AC();
        }

        public void YB(QD parent, SM atlas, QG position) {
            tabLabel = YL
                .LR(
                    atlas.VB,
                    IR.XB,
                    null,
                    "Event",
                    QG.MB(position, new UG(47, 11)),
                    null,
                    2f,
                    parent,
                    1f,
                    default(YM),
                    1f);
            JI.JB(tabLabel, onSelect);
        }

        public void ZB() { }
        public void AC() {
            tabLabel.IS = IR.XB;
            panel.AC();
        }
        public void BC() {
            tabLabel.IS = IR.WB;
            panel.BC();
        }
        public void CC() {
            UJ.AB(panel);
        }
        public void DC() {
            panel.QB(SLD.DB);
        }
    }

    /// <summary>
    /// Owns the frame sprites, the tab bar and the current tab, and routes state calls to whichever
    /// content is current.
    /// </summary>
    public sealed class GYE : IDisposable {
        readonly FWE[] tabs;
        readonly YL tabBar;

        FWE currentTab;

        public GYE(
            QD parent,
            SM tabAtlas,
            SM frameAtlas,
            FWE[] tabContents) {

            tabs = tabContents;

            // Frame pieces sit at fixed coordinates relative to parent.
            YL.LR(frameAtlas.VB, IR.KB, null, "LeftTop", new UG(22, 2), null, 1f, parent, 1f, default(YM), 1f);
            // Top repeats are 200 apart: 152, 352, 552, then RightTop at 752.
            YL.LR(frameAtlas.VB, IR.EC, null, "TopRepeat1", new UG(152, 2), null, 1f, parent, 1f, default(YM), 1f);
            YL.LR(frameAtlas.VB, IR.EC, null, "TopRepeat2", new UG(352, 2), null, 1f, parent, 1f, default(YM), 1f);
            YL.LR(frameAtlas.VB, IR.EC, null, "TopRepeat3", new UG(552, 2), null, 1f, parent, 1f, default(YM), 1f);
            YL.LR(frameAtlas.VB, IR.NB, null, "RightTop", new UG(752, 2), null, 1f, parent, 1f, default(YM), 1f);
            YL.LR(frameAtlas.VB, IR.DC, null, "TopLeft", new UG(0, 0), null, 1f, parent, 1f, default(YM), 1f);
            YL.LR(frameAtlas.VB, IR.FC, null, "TopRight", new UG(882, 0), null, 1f, parent, 1f, default(YM), 1f);
            // Side pieces start at y 200 and are stretched by NB to WG.BB(WG.BB(488f)).
            YL.LR(frameAtlas.VB, IR.LB, null, "MidLeftStretcher", new UG(0, 200), null, 1f, parent, 1f, default(YM), 1f)
                .NB(WG.BB(WG.BB(488f)));
            YL.LR(frameAtlas.VB, IR.MB, null, "MidRightStretcher", new UG(882, 200), null, 1f, parent, 1f, default(YM), 1f)
                .NB(WG.BB(WG.BB(488f)));

            // Six tiles in a column at x 22, y = 157 + i * 97: 157, 254, 351, 448, 545, 642.
            for (int i = 0; i < 6; i++) {
                YL.LR(
                    tabAtlas.VB,
                    TNE.AB,
                    null,
                    $"RepeatingTile{i}",
                    new UG(22, (157 + (i * 97))),
                    null,
                    1f,
                    parent,
                    1f,
                    default(YM),
                    1f);
            }

            // Starts on sprite TNE.BB, the sprite FB sets for tab 0, matching currentTab below.
            tabBar = YL
                .LR(
                    tabAtlas.VB,
                    TNE.BB,
                    null,
                    "Tabs",
                    new UG(22, 28),
                    null,
                    1f,
                    parent,
                    1f,
                    default(YM),
                    1f);

            // Needs at least three contents, or indexing throws; contents past the third get no
            // label or panel but are still passed to CC in Dispose.
            tabContents[0].YB(parent, frameAtlas, new UG(20, 30));
            tabContents[1].YB(parent, frameAtlas, new UG(297, 38));
            tabContents[2].YB(parent, frameAtlas, new UG(588, 33));

            tabContents[0].XB(parent, frameAtlas);
            tabContents[1].XB(parent, frameAtlas);
            tabContents[2].XB(parent, frameAtlas);

            // Tab 0 starts current; its panel was put in the AC state by XB and gets BC only on a
            // switch or EB.
            currentTab = tabContents[0];
        }

        public void DB() {
            currentTab.AC();
        }
        /// <summary>
        /// Order is ZB, then DC, then BC, all on the current tab only.
        /// </summary>
        public void EB() {
            currentTab.ZB();
            currentTab.DC();
            currentTab.BC();
        }

        public void Dispose() {
            foreach (var tab in tabs) {
                tab.CC();
            }
        }

        public void FB() {
            tabBar.IS = TNE.BB;
            SwitchTab(0);
        }
        public void GB() {
            tabBar.IS = TNE.CB;
            SwitchTab(1);
        }

        public void HB() {
            tabBar.IS = TNE.DB;
            SwitchTab(2);
        }

        public void IB() {
            currentTab.DC();
        }

        /// <summary>
        /// AC runs on the old tab before tabs[index] is read, so switching to the current index
        /// gives it AC then BC.
        /// </summary>
        void SwitchTab(int index) {
            currentTab.AC();
            currentTab = tabs[index];
            currentTab.BC();

            ES.MB.SB().WB(0f);
        }
    }

    /// <summary>
    /// Screen that creates its widgets in FK, animates them in DK and out in BJ, and releases them
    /// in EK.
    /// </summary>
    public sealed class JYE : APE<RYE>, DAB, HYE, LW, DW {
        readonly SYE data;
        readonly ASE service;

        SM tabAtlas;
        SM frameAtlas;

        GYE tabView;
        QD root;
        XEF readyButton;
        RW voiceChat;

        public JYE(RYE owner, SYE data, ASE service) : base(owner) {
            this.data = data;
            this.service = service;

            // Registers this screen on the owner before JP runs with owner.BD.
            owner.YC = this;
            JP(owner.BD);
        }

        public void BJ(Action onDone) {
            // RC guards repeat calls: once cleared, later calls just run onDone at once.
            if (!RC) {
                onDone();

                return;
            }

            RC = false;

            HP();

            ZJ.XB(root, true);
            readyButton.MB();
            // onDone is passed as the completion callback of this 0.4 second move to WNF.NB +
            // WG.BB(WG.BB(100)).
            ZJ.JB(root, duration: 0.4f, position: WNF.NB + WG.BB(WG.BB(100)), _onComplete: onDone);

            voiceChat.MN(0.4f);
            SLD.GB();

            ES.MB.FD().WB(0);
        }

        public void VL() {
            readyButton.KB(null);
        }

        public void WL() {
            readyButton.NB();
        }

        public void XL() {
            readyButton.LB();
        }

        /// <summary>
        /// YL selects index 1, ZL index 0 and AM index 2; each then calls DC on the new tab through
        /// IB.
        /// </summary>
        public void YL() {
            tabView.GB();
            tabView.IB();
        }
        public void ZL() {
            tabView.FB();
            tabView.IB();
        }
        public void AM() {
            tabView.HB();
            tabView.IB();
        }

        protected override void DK(Action onDone) {
            QC.IE();
            // After this 0.3 second move, the tab view gets EB, then onDone and voiceChat.LN run
            // through NJ.AB(0.3f).
            ZJ.JB(root, duration: 0.3f, easeType: global::iTween.EaseType.easeOutQuad, position: WG.BB(WG.BB(GN.KB<int>(0, 80))), _onComplete: () => {
                tabView.EB();
                NJ.AB(0.3f).BB(() => {
                    onDone();
                    voiceChat.LN(0.3f);
                });
            });

            // Runs right away, not after the animation.
            ES.MB.GD().WB(0);

        }

        /// <summary>
        /// Releases both atlases and passes every widget made in FK to UJ.AB.
        /// </summary>
        protected override void EK() {
            PM.AB<SM>(tabAtlas);
            PM.AB<SM>(frameAtlas);

            UJ.AB(root);
            UJ.AB(readyButton);
            UJ.AB(tabView);

            UJ.AB(voiceChat);
        }

        protected override void FK() {
            tabAtlas = new TM(XQ.BP.LB, XQ.WQ.FP.ID).RB();
            frameAtlas = new TM(XQ.BP.AB, XQ.WQ.FP.KD).RB();

            root = new KI(
                "TimeOut",
                null,
                MG.CB(new MG(28, 0)),
                null,
                null,
                5);

            // Built before the tab view because JWE takes it as an argument.
            var infoTab = new JOE(data.FB.MB, QC.XF);
            // Content order sets tab indexes: CYE 0, EYE 1, JWE 2, matching the label positions
            // and FB, GB and HB in GYE.
            tabView = new GYE(
                root,
                tabAtlas,
                frameAtlas,
                new FWE[] {
                    new CYE(data.FB, QC.CG, service),
                    new EYE(data.DB, QC.SF,  WG.BB(WG.BB(30f))),
                    new JWE(data.EB, infoTab, data.EB.QB)
                });

            // FS, an empty method, is passed as one of the button callbacks.
            readyButton = AFF.UB(
                "ready",
                10,
                10,
                VG.BB(VG.BB(225f)),
                QC.GF,
                FS,
                QC.AG,
                QC.BG,
                WG.BB(WG.BB(10f)),
                null,
                10f);

            voiceChat = OD.DB<OZ>().TempWidgets.CreateVoiceChat(null, GHE.VB.SB);

            // Placed WG.BB(WG.BB(10f)) down and VG.BB(VG.BB(122f)) left of WNF.OB.
            voiceChat.VL = QG.LB(new QG(WNF.OB - VG.BB(VG.BB(122f)), WG.BB(WG.BB(10f))));
            ZJ.VB(voiceChat, _visible: true);
            KK.CB(voiceChat, 3);

            // Set last, after every child is attached; BJ later moves the root 100 units below
            // this position.
            root.FM = WNF.NB;
        }

        static void FS() {

        }
    }
}
