/*
 * Builds and runs the arcade time's-up result window. The constructor only stores intend,
 * localization and the three callbacks, and hands IEB to ZCB. KS later builds the materials, view,
 * panel, title, score, badge, buttons and reward panel, then parks the panel at -NBG.PB. The main
 * button runs IEB, which reports the loss and then hides the window through AP. The other buttons
 * report a win or an animation request without hiding.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Окно поражения мини-игры "аркада"
    /// </summary>
    public sealed class VWE : CPE<FNF>, XW, BW, IDisposable, PW
    {
        private readonly Action loseCallback;
        private readonly Action winCallback;
        private readonly Action animCallback;
        private readonly TXE localization;
        private readonly RWE intend;
        private PID mainButton;
        private HM frameMaterial;
        private AI view;
        private MWE rewardPanel;
        private PID buttons;
        private HM rewardMaterial;
        private HAC panel;
        private HM buttonMaterial;
        private HM badgeMaterial;

        /// <summary>
        /// No scene objects are built here, so panel, buttons and the materials stay null until KS
        /// runs.
        /// </summary>
        public VWE(RWE intend, Action loseclb, Action animclb, Action winclb, TXE local) : base(new FNF())
        {
            this.intend = intend;
            loseCallback = loseclb;
            animCallback = animclb;
            winCallback = winclb;
            localization = local;
            this.ZCB(IEB);
        }

        /// <summary>
        /// Drawn instead of the personal-best graphic when intend.NB is false, using the badge
        /// material and WOE.DB at (37, 102).
        /// </summary>
        private static void KGB(OD i, HM n)
        {
            string o = "Picture";
            Material ai = n.OB;
            OH aj = WOE.DB;

            OD p = i;

            LL.XR(ai, aj, null, o, MG.CB(new MG(37f, 102f)), default(bool?), 2f, p, 1f, MM.TE, 1f);
        }

        /// <summary>
        /// Used with the single-button layout, where the main button gets no delay.
        /// </summary>
        private static PID MDB(Action action)
        {
            float? size = GG.BB(GG.BB(50f));
            return PID.OX(action, size, null, null, 2f);
        }

        /// <summary>
        /// Used with the two-button group; the delay passed in is buttons.TT, so the main button's
        /// timing follows that group.
        /// </summary>
        private PID MDB(Action action, float delay)
        {
            float? size = GG.BB(GG.BB(50f));
            return PID.OX(action, delay, size, null, 2f);
        }

        private static HAC UDB(OD parent)
        {
            string name = "Panel";
            return HAC.CT(MG.CB(new MG(87f, 0f)), 22, 15, parent, name, 1f);
        }

        public STD MP() => null;

        /// <summary>
        /// Событие на закрытие окна
        /// </summary>
        protected override void JS(Action onCloseEvent)
        {
            // Inside the panel tween's callback both button groups fade, and after BJ.AB(0.5f)
            // KNB.JB.PB runs before onCloseEvent, so the caller is told last.
            ZH.QB(panel, 0.1f, global::iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(60f)), null, global::iTween.LoopType.none, () =>
            {
                buttons.VQ(0f, 0.4f, true, null);
                mainButton.VQ(0f, 0.4f, true, null);
                BJ.AB(0.5f).BB(() =>
                {
                    KNB.JB.PB();
                    onCloseEvent();
                });
            }, null);
            // Called at once rather than after the tween; AP makes the matching ED() call.
            TR.MB.FD().WB(0f);
        }

        protected override void DR()
        {
            // Releases the three materials made at the start of KS, then the view, the reward
            // panel and both button objects.
            EM.AB<HM>(buttonMaterial);
            EM.AB<HM>(badgeMaterial);
            EM.AB<HM>(rewardMaterial);
            IJ.AB(view);
            IJ.AB(rewardPanel);
            IJ.AB(mainButton);
            IJ.AB(buttons);
        }

        protected override void KS()
        {
            // Order matters below: view must exist before panel, and panel before the title,
            // score, badge and reward panel that are parented to it.
            buttonMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
            badgeMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.GE, null).LB();
            rewardMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.SD, null).LB();

            view = new AI("TimesUpArcadeView", null, EG.CB(new EG(0f, 0f)), null, null, 0f);

            panel = UDB(view);
            // The frame texture follows intend.JB, and _Multiplier is set to 0.3 before BPF.FB
            // uses the material.
            frameMaterial = new IM(LQ.LO.DB, CPE<FNF>.TE.QB(intend.JB), null).LB();
            frameMaterial.RB("_Multiplier", 0.3f);
            BPF.FB(panel, frameMaterial.OB, null, MG.CB(new MG(8f, 12f)), null, default(Vector3), 2f, 1f, "Picture", MM.TE);
            this.NDB(panel);

            // Player Score
            DBC.XR("Player Score", intend.PB, null, LQ.JN.DB, NG.BB(NG.BB(50f)), panel, MG.CB(new MG(535f, 75f)), null, 5.0f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(430f)), null, LAC.GE, CBC.JE, EBC.PE, null, null, null, NG.BB(NG.BB(4.8f)), null, null, null, null, null, null, false);

            // Personal Best
            if (intend.NB)
            {
                // intend.NB true adds the PersonalBestGraphic and its label; false draws the plain
                // Picture through KGB.
                this.LGB(panel, badgeMaterial);
            }
            else
            {
                KGB(panel, badgeMaterial);
            }

            if (intend.IB)
            {
                // intend.IB true gives two buttons (KEB and YFB) under view and a main button
                // delayed by buttons.TT. False gives one YFB button and an undelayed main button.
                // Both main buttons run IEB.
                buttons = MGB(buttonMaterial);
                mainButton = MDB(IEB, buttons.TT);
            }
            else
            {
                buttons = NGB();
                mainButton = MDB(IEB);
            }

            // Runs after the buttons are made, and places the reward panel under panel.
            WDB();

            // Starts the panel at -NBG.PB; AP later tweens it to NBG.PB plus 100.
            panel.MM = -NBG.PB;
        }

        private void AP()
        {
            this.XCB();
            // Tweens the panel out with easeInQuad and passes base.Dispose as the tween's
            // callback, while both button groups fade.
            ZH.QB(panel, null, global::iTween.EaseType.easeInQuad, null, null, 0.4f, null, NBG.PB + (float)OG.BB(OG.BB(100f)), null, global::iTween.LoopType.none, base.Dispose, null);
            buttons.EY(0f, 0.4f);
            mainButton.EY(0f, 0.4f);
            TR.MB.ED().WB(0f);
        }

        private void WDB()
        {
            // Built from intend.KB, OB, LB and MB; rewardPanel is released in DR.
            PWE data = new PWE(intend.KB, intend.OB, intend.LB, intend.MB, true);
            rewardPanel = new MWE(data, panel, rewardMaterial);
        }

        private void NDB(OD i)
        {
            const string name = "Title";
            // The locals only label DBC.XR's positional arguments; the title text comes from
            // localization.RB.
            var text = localization.RB.IB;
            var analytics = CAC.QB;
            var parent = i;
            float? fontSize = NG.BB(NG.BB(102f));
            var pos = MG.CB(new MG(17f, 5f));
            float? order = default(System.Nullable<float>);
            var textSizeCoef = 5.0f + DBC.JU(0.1f);
            float? letterSpacingCoef = default(System.Nullable<float>);
            Color? textColor = default(System.Nullable<Color>);
            Color? outlineColor = default(System.Nullable<Color>);
            float? width = default(System.Nullable<float>);
            UnityEngine.Texture2D fontTexture = null;
            var hAlign = LAC.EE;
            var vAlign = CBC.YE;
            var pivot = EBC.PE;
            float? shadowSpacingCoef = 10.045455f;
            float? rotationDegree = default(System.Nullable<float>);
            float? shinyness = default(System.Nullable<float>);

            DBC.XR(name, text, analytics, null, fontSize, parent, pos, order, textSizeCoef, letterSpacingCoef, textColor, outlineColor, width, fontTexture, hAlign, vAlign, pivot, shadowSpacingCoef, rotationDegree, shinyness, NG.BB(NG.BB(4.08f)), null, null, null, null, null, null, false);
        }

        private void LGB(OD i, HM n)
        {
            string o = "PersonalBestGraphic";
            Material ai = n.OB;
            OH aj = WOE.GB;

            OD p = i;

            // The graphic uses WOE.GB at (15, 130) with order 6.
            LL.XR(ai, aj, null, o, MG.CB(new MG(15.0f, 130f)), default(bool?), 6.0f, p, 1f, MM.TE, 1f);

            // PersonalBest
            BQF r = localization.IB;
            // localization.IB supplies both the object name and the shown text.
            string am = r.IB;
            BQF s = localization.IB;
            string an = s.IB;

            OD t = i;
            // The cast throws InvalidCastException unless VB holds a Texture2D.
            Texture2D u = (Texture2D)LQ.KQ.GQ.HB.LB().VB;
            OZB ao = LQ.JN.DB;
            float? ap = NG.BB(NG.BB(32f));
            OD aq = t;
            float? v = NG.BB(NG.BB(230f));
            var pos = MG.CB(new MG(150f, 310f));

            DBC.XR(am, an, null, ao, ap, aq, pos, default(System.Nullable<float>), 6.1f + DBC.JU(0.1f), default(float?), default(System.Nullable<Color>), default(System.Nullable<Color>), v, u, LAC.JE, CBC.JE, EBC.PE, default(float?), default(float?), default(float?), default(float?), default(System.Nullable<Color>), default(float?), default(float?), default(float?), null, null, false);
        }

        private PID MGB(HM i)
        {
            // KEB gets localization.NB text and YFB gets localization.OB, both parented to view.
            PID n = PID.QX(KEB, YFB, localization.NB.IB, localization.OB.IB, FG.BB(FG.BB(660f)), default(Single?), default(Single?), GG.BB(GG.BB(50f)), view, 9f);

            return n;
        }

        private PID NGB()
        {
            // A single button running YFB with localization.OB text.
            PID i = PID.YX(YFB, localization.OB.IB, 254, default(Single?), default(Single?), GG.BB(GG.BB(50f)), null, 4);

            return i;
        }

        private void IEB()
        {
            // DQ runs first, then the caller's loss callback, then AP, so the caller hears of the
            // loss before the hide tween starts.
            DQ();
            loseCallback();
            AP();
        }

        private void KEB()
        {
            // Unlike IEB there is no AP, so the window stays shown after reporting a win.
            DQ();
            winCallback();
        }

        private void YFB()
        {
            // Same pattern as KEB, but reports the animation request.
            DQ();
            animCallback();
        }
    }
}
