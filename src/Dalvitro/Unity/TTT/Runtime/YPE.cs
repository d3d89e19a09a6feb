/*
 * Builds and runs an animated results screen: a title, a mascot speech bubble, a panel of four
 * label/value rows with a progress bar and an optional medal, and a continue button. KS creates
 * every piece, JS animates them in, and DR disposes them. Showing plays entry tweens, waits one
 * second, shows any trophies won, and only then starts the panel's timed reveal. The reveal rolls
 * the total's digits while filling the progress bar and may add a pulsing level-up label. Close is
 * registered in the constructor and is also the continue button's action. The panel's coroutines
 * stop early once the panel is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lanrimex.Unity;



namespace Dalvitro.Unity.TTT.Runtime
{

    public sealed class YPE : CPE<PPE>, IW, QPE, MX, BW, System.IDisposable
    {
        private readonly RAB trophiesUi;
        private readonly JXE context;
        private readonly AQE model;
        private ProgressPanel progressPanel;
        private PID continueButton;
        private XID.UID fade;
        private AI root;
        private HM medalAtlas;
        private OD mascotBubble;
        private OD title;
        private RX trophiesWon;
        private HM mascotAtlas;

        /// <summary>
        /// Sets view.RD back to this presenter, and registers Close through ZCB so the same closing
        /// path runs however closing is triggered.
        /// </summary>
        public YPE(AQE viewModel, PPE view, RAB igtUI, JXE ctx)
            : base(view)
        {
            model = viewModel;
            trophiesUi = igtUI;
            context = ctx;
            view.RD = this;

            ZCB(Close);
        }

        /// <summary>
        /// Wraps onClick so that TR.MB.IE().WB(0f) always runs before the caller's action; here
        /// that action is Close.
        /// </summary>
        private static PID CreateContinueButton(OD parent, System.Action onClick)
        {
            System.Action click = () =>
            {
                TR.MB.IE().WB(0f);
                onClick();
            };

            return PID.OX(click, OG.BB(OG.BB((float)UM.KB<int>(76, 132))), FG.BB(FG.BB(320f)), parent, 0f);
        }

        /// <summary>
        /// SO packs the model's trophy array (HC) and the result of model.KC() into one ITD. The
        /// methods after it forward their arguments to the model unchanged.
        /// </summary>
        public ITD SO() => new ITD() { CB = model.HC, BB = model.KC() };
        public void TO(int i, int n) => model.LC(i, n);
        public void UO(int i, int n) => model.MC(i, n);
        public void VO(int i, int n) => model.NC(i, n);
        public void WO(int i, int n) => model.OC(i, n);
        public void XO(int i) => model.PC(i);
        public void YO(int i, int n) => model.QC(i, n);
        public void ZO() => model.RC();

        /// <summary>
        /// Order matters here: progressPanel.RB() and onShown only run from the trophies callback,
        /// so the digit count-up never overlaps the trophies display.
        /// </summary>
        protected override void JS(System.Action onShown)
        {
            DQ();

            KID.GB();
            VE.AF();

            // The fade is only created when model.FC is set, so fade can stay null until DR passes
            // it to IJ.AB.
            if (model.FC)
            {
                fade = XID.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
            }
            TR.MB.FD().WB(0f);

            progressPanel.QB();

            NJ.JB(title, null, global::iTween.EaseType.easeOutQuad, true, null, null, 0.5f, null, OG.BB(OG.BB(104f)), null, null, global::iTween.LoopType.none, null, null);

            NJ.JB(mascotBubble, 0.25f, global::iTween.EaseType.easeOutQuad, true, null, null, 0.5f, NG.BB(NG.BB(40f)), null, null, null, global::iTween.LoopType.none, null, null);

            continueButton.VQ(0.35f, 0.4f, true, null);

            // Waits one second after the entry tweens start; the panel's reveal and onShown both
            // run inside the callback passed to ShowTrophiesWon.
            BJ.AB(1f).BB(() => ShowTrophiesWon(() =>
            {
                OJ.AB(progressPanel.RB());
                EQ();
                onShown();
            }));
        }

        /// <summary>
        /// Releases everything KS built, including the progress panel, which stops its own running
        /// coroutines through its disposed flag.
        /// </summary>
        protected override void DR()
        {
            IJ.AB(medalAtlas);
            IJ.AB(mascotAtlas);
            IJ.AB(title);
            IJ.AB(progressPanel);
            IJ.AB(continueButton);
            IJ.AB(fade);
            IJ.AB(root);
        }

        /// <summary>
        /// Builds all objects JS animates, so KS must run before JS. The panel takes the medal
        /// atlas, and the bubble uses the mascot atlas material, so both atlases are loaded first.
        /// </summary>
        protected override void KS()
        {
            root = new AI("CareerProgressView", null, EG.CB(new EG(0f, 0f)), null, null, 0f);
            medalAtlas = new IM(LQ.LO.BB, LQ.KQ.OO.KD, null).LB();
            mascotAtlas = new IM(LQ.LO.AB, model.IC(), null).LB();
            title = CreateTitle(root);
            progressPanel = new ProgressPanel(root, medalAtlas, model, context);
            mascotBubble = CreateSpeechBubble(root, mascotAtlas.OB, model.EC);

            continueButton = CreateContinueButton(root, Close);

            title.MM = -OG.BB(OG.BB(120f));

            mascotBubble.LM = -NBG.SB;
        }

        private OD CreateTitle(OD parent)
        {
            return DBC.XR("Title", context.MB.IB, CAC.QB, null, NG.BB(NG.BB(128f)), parent, MG.CB(new MG(475f, 104f)), null,
                            1f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(900f)), null, LAC.Display, CBC.Center,
                            EBC.Shrink, 13f, null, null, NG.BB(NG.BB(5.28f)), null, null, null, null, null, null, false);
        }

        /// <summary>
        /// Returns the bubble panel; the mascot sprite, the title text from context.LB.IB and the
        /// blurb are all parented to it, so disposing the bubble's parent tree takes them with it.
        /// </summary>
        private OD CreateSpeechBubble(OD parent, UnityEngine.Material mascotMaterial, string blurb)
        {
            var bubble = HAC.ET(MG.CB(new MG(40f, 404f)), 16, 6, parent, "WiffWaffSays", 2f);

            LL.XR(mascotMaterial, ED.AB(mascotMaterial.mainTexture), null, "WiffWaff", MG.CB(new MG(35f, -5f)), null, null, false, 14f, bubble, 1f, default(MM), 1f);

            DBC.XR("Title", context.LB.IB, null, LQ.JN.DB, NG.BB(NG.BB(35f)), bubble, MG.CB(new MG(186f, 23f)), null,
                            2f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(360f)), null, LAC.Bold, CBC.Left,
                            EBC.Shrink, null, null, null, NG.BB(NG.BB(3.8f)), null, null, null, null, null, null, false);

            DBC.XR("Blurb", blurb, null, LQ.JN.BB, NG.BB(NG.BB(24f)), bubble, MG.CB(new MG(185f, 118f)), null,
                            2f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(360f)), null, LAC.Regular, CBC.Left,
                            EBC.None, null, null, null, null, null, null, 0.85f, null, null, null, false);

            return bubble;
        }

        /// <summary>
        /// With no trophies, onDone runs at once, so the panel reveal is never blocked. Otherwise
        /// the trophies UI owns the callback and must invoke it when finished.
        /// </summary>
        private void ShowTrophiesWon(System.Action onDone)
        {
            if (model.HC.Length == 0) { onDone(); return; }
            trophiesWon = trophiesUi.CreateTrophiesWon(model.HC, onDone);
            ((BW)trophiesWon).RO(null);
        }

        /// <summary>
        /// Runs both on the continue button and on the handler registered through ZCB in the
        /// constructor.
        /// </summary>
        private void Close()
        {
            DQ();
            VE.CF();
        }

        /// <summary>
        /// Results panel: four label/value rows, a progress bar, and a medal slot. Its values start
        /// faded out, and RB reveals them in sequence.
        /// </summary>
        private sealed class ProgressPanel : IDisposable
        {
            private readonly OD firstValue;
            private readonly OD medal;
            private readonly HAC panel;
            private readonly OD secondValue;
            private readonly ZOC progressBar;
            private readonly DBC totalValue;
            private readonly OD thirdValue;
            private readonly AQE model;
            private readonly JXE context;
            /// <summary>
            /// Set once in Dispose; every step of RB and CountUp checks it, because their
            /// coroutines can still be running after the screen is closed.
            /// </summary>
            private bool disposed;
            /// <summary>
            /// Guards against showing the level-up label twice, since both CountUp and the end of
            /// RB can trigger it.
            /// </summary>
            private bool levelUpShown;
            private DBC levelUpLabel;

            public ProgressPanel(OD parent, HM medalAtlas, AQE model, JXE context)
            {
                this.model = model;
                this.context = context;

                panel = HAC.CT(MG.CB(new MG(28f, 150f)), 25, 9, parent, "BlackPanel", 1f);
                progressBar = CreateProgressBar(panel, model.DC);
                // When a medal is shown (model.YB), the first value is pushed 50 units right to
                // leave room for it beside the first label.
                var medalOffset = model.YB ? NG.BB(50f) : NG.BB(0f);

                DBC firstLabel = CreateLabel(0), secondLabel = CreateLabel(1), thirdLabel = CreateLabel(2), totalLabel = CreateLabel(3);
                firstValue = CreateValue(0, firstLabel, NG.BB(medalOffset));
                secondValue = CreateValue(1, secondLabel);
                thirdValue = CreateValue(2, thirdLabel);
                totalValue = CreateValue(3, totalLabel);

                // Without a medal a plain DH stands in, so the tween, fade and dispose code can
                // treat medal the same way in both cases.
                medal = model.YB ?
                    CreateMedal(panel, medalAtlas, model.AC, new IG(firstLabel.GM + firstLabel.CN.DB + NG.BB(NG.BB(13f)), firstLabel.HM + NG.BB(NG.BB(7f)))) :
                    new DH();

                // The medal and all four values start at 0 here; RB later tweens each back to 1.
                NJ.VB(medal, 0f, false);
                NJ.VB(firstValue, 0f, false);
                NJ.VB(secondValue, 0f, false);
                NJ.VB(thirdValue, 0f, false);
                NJ.VB(totalValue, 0f, false);

                panel.LM = -NBG.SB;
            }

            private static OD CreateMedal(OD parent, HM atlas, OH sprite, IG position)
            {
                return LL.XR(atlas.OB, sprite, null, "Medal", position, default(bool?), 2f, parent, 1f, default(MM), 1f);
            }

            /// <summary>
            /// The bar starts at model.DC, the starting progress; CountUp later moves it to
            /// model.CC.
            /// </summary>
            private static ZOC CreateProgressBar(OD parent, float progress)
            {
                var bar = ZOC.OU(parent);
                bar.YL = new Vector3(NG.BB(NG.BB(820f)), OG.BB(OG.BB(210f)), 2f);
                bar.PU = progress;
                return bar;
            }

            private DBC CreateLabel(int index)
            {
                var text = model.ZB[index].DB;
                // Rows are spaced 50 units apart: index 0..3 gives tops of 41, 91, 141 and 191.
                var top = OG.BB(41 + index * 50);
                return DBC.XR("Labels", text, null, LQ.JN.DB, NG.BB(NG.BB(34f)), panel,
                    new IG(NG.BB(NG.BB(50f)), OG.BB(top)), null, 2f + DBC.JU(0.1f), null,
                    Color.white, null, null, null, LAC.Bold, CBC.Left, EBC.None, null, null, null,
                    NG.BB(NG.BB(3.4f)), null, null, null, null, null, null, false);
            }

            private DBC CreateValue(int index, DBC label, float offset = 0f)
            {
                var text = model.ZB[index].EB;
                // Each value sits 20 units past the right edge of its label (label position GM
                // plus width CN.DB), plus any extra offset. The value's y comes from the model
                // rather than from the label.
                var x = label.GM + label.CN.DB + NG.BB(NG.BB(20f)) + offset;
                var y = model.ZB[index].FB;
                return DBC.XR("Value", text, null, LQ.JN.BB, NG.BB(NG.BB(28f)), panel,
                    new IG(x, y), null, 2f + DBC.JU(0.1f), null,
                    Color.white, null, null, null, LAC.Regular, CBC.Left, null, null, null, null,
                    null, null, null, null, null, null, null, false);
            }


            public void QB()
            {
                ZH.QB(panel, null, global::iTween.EaseType.easeOutQuad, true, null, 0.5f, NG.BB(NG.BB(28f)), null, null, global::iTween.LoopType.none, null, null);
            }


            /// <summary>
            /// Safe to call more than once; the flag is set before the items are disposed, so
            /// running coroutines see it at their next check.
            /// </summary>
            public void Dispose()
            {
                if (disposed)
                    return;

                disposed = true;

                new List<IDisposable> {
                    panel,
                    medal,
                    firstValue,
                    secondValue,
                    thirdValue,
                    totalValue,
                    progressBar
                }.ForEach(item => IJ.AB(item));
            }

            /// <summary>
            /// Reveal sequence: wait 0.4 s, fade in the medal and first value, then the second and
            /// third values, each with a sound and a 0.5 s pause. Then it rolls the total and
            /// finally shows level-up if model.BC is set and it was not shown during the roll. It
            /// checks disposed before each stage so a closed panel is never touched.
            /// </summary>
            public System.Collections.IEnumerator RB()
            {
                var duration = 0.2f;
                var pause = 0.5f;

                if (!disposed)
                    yield return new WaitForSeconds(0.4f);

                if (!disposed)
                {
                    NJ.EB(medal, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, duration, null, null);
                    NJ.EB(firstValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, duration, null, null);
                    TR.MB.ND().WB(0f);
                    yield return new WaitForSeconds(pause);
                }

                if (!disposed)
                {
                    NJ.EB(secondValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, duration, null, null);
                    TR.MB.ND().WB(0f);
                    yield return new WaitForSeconds(pause);
                }

                if (!disposed)
                {
                    NJ.EB(thirdValue, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, duration, null, null);
                    TR.MB.ND().WB(0f);
                    yield return new WaitForSeconds(pause);
                }

                if (!disposed)
                {
                    yield return OJ.AB(CountUp());
                }

                if (!disposed)
                {
                    if (model.BC && !levelUpShown)
                        LevelUp();
                    yield return new WaitForSeconds(0.1f);
                }
            }

            /// <summary>
            /// Rolls each character of model.GC into place from right to left while moving the
            /// progress bar from DC toward CC. The total text always keeps the "R" suffix that
            /// shown starts with.
            /// </summary>
            private System.Collections.IEnumerator CountUp()
            {
                if (disposed)
                    yield break;

                var target = model.GC;
                var shown = "R";

                totalValue.DU = "R";

                NJ.VB(totalValue, 1f, false);

                var step = (model.CC - model.DC) / (model.JC * 11f);
                var ticks = 0;

                var sound = TR.MB.MD(true);
                sound.WB(0f);

                // The loop walks from the last character to the first, so the string builds
                // leftward and already-settled digits stay to the right.
                for (var index = target.Length - 1; index >= 0; index--)
                {
                    var digit = target[index];
                    int code = digit;

                    // Non-breaking space, space, period and comma are separators; they are placed
                    // at once without rolling and add no steps to the bar.
                    if (code == 160 || code == 32 || code == 46 || code == 44)
                    {
                        totalValue.DU = String.Concat(digit, shown);
                        shown = String.Concat(digit, shown);
                        continue;
                    }

                    // Offsets 0..10 make a full turn of the digit wheel, so the final frame shows
                    // the true digit again.
                    for (var offset = 0; offset <= 10; offset++)
                    {
                        var progress = model.DC + step * ++ticks;

                        // Level-up can fire mid-roll, as soon as UJ.OB accepts the current
                        // progress against 1f; setting levelUpShown keeps it from repeating.
                        if (model.BC && UJ.OB(progress, 1f, 5) && !levelUpShown)
                        {
                            LevelUp();
                        }

                        progressBar.PU = progress;

                        // Wraps past '9' (57) back to '0' (48). For '7' (55): offsets 1 and 2 give
                        // '8' and '9', offset 3 gives 58 → 47+1=48 '0', and offset 10 gives 65 →
                        // 47+8=55 '7'.
                        var rolled = digit + offset;
                        if (rolled > 57)
                            rolled = 47 + (rolled - 57);
                        var rolledDigit = (char)rolled;

                        totalValue.DU = String.Concat(rolledDigit, shown);

                        yield return new WaitForSeconds(0.02f);

                        // Checked after every 0.02 s wait; on dispose the looping sound is stopped
                        // before exiting so it does not keep playing.
                        if (disposed)
                        {
                            sound.XB();
                            yield break;
                        }
                    }

                    shown = String.Concat(digit, shown);
                }

                // Snaps to the exact final values so rounding in step, or a JC that differs from
                // the real digit count, cannot leave the bar or text off.
                progressBar.PU = model.CC;
                totalValue.DU = target + "R";
                sound.XB();
                IJ.AB(sound);
            }

            /// <summary>
            /// Uses context.YD.IB in upper case and starts the pulse, which chains into the endless
            /// breathing loop.
            /// </summary>
            private void ShowLevelUp()
            {
                levelUpLabel = DBC.XR("Title", context.YD.IB.ToUpper(), CAC.JB,
                        null, NG.BB(NG.BB(40f)),
                        panel, MG.CB(new MG(715f, 146f)), null, 4f, null, null, null,
                        NG.BB(NG.BB(210f)), null, LAC.Heavy, CBC.Center, EBC.None, null, null, null,
                        null, null, null, 0.85f, null, null, null, false);

                OJ.AB(PulseLevelUp());
            }

            private System.Collections.IEnumerator PulseLevelUp()
            {
                // Every scale keeps y at 1.2 times x. The pulse grows to 110% (1.1, 1.32) in 0.2
                // s, then returns to (1, 1.2) in 0.5 s; the 0.7 s wait covers that return plus a
                // 0.2 s hold.
                levelUpLabel.FM = new Vector3(1f, 1.2f, 1f);
                NJ.UB(levelUpLabel, null, new Vector3(1.1f, 1.32f, 1f), 0.2f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.2f);

                NJ.UB(levelUpLabel, null, new Vector3(1f, 1.2f, 1f), 0.5f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                yield return new WaitForSeconds(0.7f);

                OJ.AB(Breathe());
            }

            /// <summary>
            /// Swings between 102% (1.02×1.2=1.224) and 98% (0.98×1.2=1.176), 0.6 s each. It
            /// recurses for as long as QD.TR(levelUpLabel, null) returns false.
            /// </summary>
            private System.Collections.IEnumerator Breathe()
            {
                if (!QD.TR(levelUpLabel, null))
                {
                    NJ.UB(levelUpLabel, null, new Vector3(1.02f, 1.224f, 1f), 0.6f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                    yield return new WaitForSeconds(0.6f);
                }

                if (!QD.TR(levelUpLabel, null))
                {
                    NJ.UB(levelUpLabel, null, new Vector3(0.98f, 1.176f, 1f), 0.6f, global::iTween.EaseType.linear, global::iTween.LoopType.none, null);

                    yield return new WaitForSeconds(0.6f);
                }

                if (!QD.TR(levelUpLabel, null))
                    yield return OJ.AB(Breathe());
            }

            /// <summary>
            /// Sets the flag before doing anything else, so neither CountUp nor RB can start a
            /// second label. Also plays TR.MB.WB() once.
            /// </summary>
            public void LevelUp()
            {
                levelUpShown = true;
                TR.MB.WB().WB(0f);

                ShowLevelUp();
            }
        }

    }

}
