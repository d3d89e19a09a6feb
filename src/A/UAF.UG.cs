/*
 * Runs a timed yes/no confirmation panel over a dimmer. FK builds the panel, its texts, picture,
 * icon, three buttons and a countdown. DK creates the dimmer, tweens the panel into place and
 * starts the countdown only when that tween ends. Yes goes to the controller's EG, and No and
 * Close go to its BF, each after calling countdown.UO. BJ tweens the panel back out and reports
 * through onClosed, while IM first tweens the No and Close buttons toward 0 and then does the
 * same.
 */
namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using static Dalvitro.Unity.TTT.Runtime.ES;
    using UnityEngine;
    using Lanrimex.Core;
    using EaseType = global::iTween.EaseType;
    using LoopType = global::iTween.LoopType;

    public sealed class UAF : APE<QAF>, UY, RAF, LW, DW
    {
        private static int counter;
        private readonly DEF texts;
        private YL closeButton;
        private EMD.DMD dimmer;
        private QD root;
        private SM picture;
        private TEF countdown;
        private RND noButton;
        private EZB panel;

        /// <summary>
        /// Registers this view as the controller's YC and passes the controller's BF to JP.
        /// </summary>
        public UAF(QAF controller, DEF texts) : base(controller)
        {
            this.texts = texts;
            controller.YC = (RAF)this;
            base.JP(controller.BF);
        }
        
        /// <summary>
        /// Animates only while RC is true, and clears RC first, so a repeated call takes the early
        /// branch and runs onClosed at once. Otherwise onClosed runs when the 0.4-second panel
        /// tween ends, and the dimmer it uses comes from DK.
        /// </summary>
        public void BJ(Action onClosed)
        {
            if (!this.RC)
            {
                onClosed();
                return;
            }
            this.RC = false;
            this.HP();
            this.countdown.UO();
            this.dimmer.CB(0f, 0.4f);
            MB.FD().WB(0f);
            EZB target = this.panel;
            float? duration = 0.4f;
            float? position = WNF.NB + (float)WG.BB(WG.BB(60f));
            JI.QB(target, null, EaseType.easeInQuad, null, null, duration, null, position, null, LoopType.none, onClosed, null);
        }
        /// <summary>
        /// Timing: the buttons tween over 0.2 seconds, BJ starts after 0.8 seconds, and its panel
        /// tween adds 0.4, so onClosed fires about 1.2 seconds after this call when RC is true.
        /// </summary>
        public void IM(Action onClosed)
        {
            base.ZI();
            RND button = this.noButton;
            float? buttonDuration = 0.2f;
            ZJ.EB(button, 0f, null, EaseType.linear, null, true, LoopType.none, null, buttonDuration, null, null);
            YL close = this.closeButton;
            float? closeDuration = 0.2f;
            ZJ.EB(close, 0f, null, EaseType.linear, null, true, LoopType.none, null, closeDuration, null, null);
            NJ.AB(0.8f).BB(delegate {
                BJ(onClosed);
            });
        }

        private void Decline()
        {
            this.countdown.UO();
            this.QC.BF();
        }
        private void Confirm()
        {
            this.countdown.UO();
            this.QC.EG();
        }

        protected override void DK(Action onShown)
        {
            // The dimmer gets TI, and FK puts the root at TI + 1, one step above it.
            this.dimmer = EMD.BB(0f, 0.4f, 0.8f, this.TI, null, null);
            EZB target = this.panel;
            float? duration = 0.4f;
            float? position = OG.BB(OG.BB(90f));
            // The countdown starts only after the panel reaches its place, and then AJ and onShown
            // follow in that order.
            JI.QB(target, null, EaseType.easeOutQuad, null, null, duration, null, position, null, LoopType.none, delegate {
                this.countdown.VT(0f);
                this.AJ();
                onShown();
            }, null);
            MB.GD().WB(0f);
        }
        protected override void EK()
        {
            UJ.AB(this.root);
            UJ.AB(this.dimmer);
            PM.AB(this.picture);
        }
        protected override void FK()
        {
            this.picture = new TM(OC.BB, PC.HB.DB, null).RB();
            this.root = new KI("ForfeitConfirm", null, null, null, null, this.TI + 1f);
            // The panel starts at -WNF.NB, and DK and BJ tween it from there.
            this.panel = FDF.BB(this.root, 22, 15, new QG((float) NG.BB(NG.BB(86f)), (float) (-WNF.NB)), 0f, "Black Panel");
            FDF.AB(this.panel, this.texts.DB.LB, null, null, 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, CCText.BoundingMode.FixedColumnCount, "Text");
            FDF.OB(this.panel, this.texts.AB.LB, new QG((float) VG.BB(VG.BB(528f)), (float) WG.BB(WG.BB(162f))), null, 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null, CCText.BoundingMode.FixedColumnCount, "Text");
            FDF.JB(this.panel, PNE.BB, this.picture.VB, UG.CB(new UG(8f, 11f)), null, "Picture", 2f, null, 1f);
            FDF.LB(this.panel, PNE.AB, this.picture.VB, 2f, null, "Icon");
            FDF.SB(this.panel, this.texts.CB.LB, delegate {
                this.Confirm();
            }, this.texts.CB.PB(608, 349), 2f, null, "YesButton");
            // Both buttons give PB 349 (0x15d) as its second argument, and only the first differs:
            // 608 for yes and 448 for no.
            this.noButton = FDF.MB(this.panel, this.texts.BB.LB, delegate {
                Decline();
            }, this.texts.BB.PB(448, 0x15d), 2f, null, "NoButton");
            this.closeButton = FDF.GB(this.panel, this.panel.MR, delegate {
                Decline();
            }, null, null, 2f, null, "CloseButton");
            this.countdown = FDF.QB(this.panel, this.QC.VG, 0.5f, 5, 1f, null, null, 2f, null, null, true, false, "Timer/Countdown");
        }
    }
}
