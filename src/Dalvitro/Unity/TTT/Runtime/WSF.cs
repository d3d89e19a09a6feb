/*
 * Shows a confirm dialog over an SSF controller: a dimmer, a panel with heading and message, an
 * avatar picture and icon, yes and no buttons, a close button and a countdown. MS slides the panel
 * in, and only after that does it start the countdown and call GQ. When the countdown runs out it
 * calls the controller's HJ, which confirms. Yes and No stop the countdown before routing to CG or
 * DF, and CP checks ZE so that a second hide just runs its callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class WSF : KVE<SSF>, HGB, TSF, ZDB
    {
        private readonly GWF texts;
        private LL closeButton;
        private BPD.APD dimmer;
        private OD root;
        private HM avatar;
        private XWF countdown;
        private YHC noButton;
        private CHC panel;

        public WSF(SSF i, GWF n) : base(i)
        {
            this.texts = n;
            i.RD = this;
            // Hands the controller's DF, its decline path, to NDB.
            this.NDB(new Action(i.DF));
        }

        public void CP(System.Action i)
        {
            // When ZE is already false the hide is skipped and the callback runs at once, so a
            // repeated CP, or AV after an earlier CP, still reaches its callback.
            if (!this.ZE)
            {
                i();
            }
            else
            {
                this.ZE = false;
                this.LDB();
                this.countdown.DP();
                this.dimmer.CB(0f, 0.4f);
                TR.MB.FD().WB(0f);
                // Moves the panel to VHG.PB plus 60 scaled units over 0.4s; the callback runs when
                // this tween ends.
                ZH.QB(this.panel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), null, new float?(VHG.PB + OG.BB(OG.BB(60f))), null, iTween.LoopType.none, i, null);
            }
        }

        public void AV(System.Action i)
        {
            this.FQ();
            NJ.EB(this.noButton, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.2f), null, null);
            NJ.EB(this.closeButton, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.2f), null, null);
            // The 0.8s wait outlasts the 0.2s button fades, so both buttons have faded before CP
            // begins.
            BJ.AB(0.8f).BB(() => this.CP(i));
        }

        protected override void MS(System.Action i)
        {
            this.dimmer = BPD.BB(0f, 0.4f, 0.8f, base.QO, null, null);
            // The countdown starts from the tween's completion handler, so no time runs while the
            // panel is still moving in.
            ZH.QB(this.panel, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(GG.BB(GG.BB(90f))), null, iTween.LoopType.none, () =>
            {
                this.countdown.YU(0f);
                this.GQ();
                i();
            }, null);
            TR.MB.GD().WB(0f);
        }

        protected override void FR()
        {
            IJ.AB(this.root);
            IJ.AB(this.dimmer);
            EM.AB<HM>(this.avatar);
        }

        protected override void NS()
        {
            this.avatar = new IM(KVE<SSF>.VE.BB, KVE<SSF>.WE.get_GB().get_EB(), null).LB();
            this.root = new AI("ForfeitConfirm", null, null, null, null, base.QO + 1f);
            // The panel is created at y = -VHG.PB, and MS then tweens it to 90 scaled units.
            this.panel = JVF.AB(this.root, 22, 15, new IG(FG.BB(FG.BB(86f)), (float) -VHG.PB), 0f, "Black Panel");
            JWF heading = this.texts.DB;
            YHC.XR(heading.IB, this.texts.DB.IB, null, LQ.JN.DB, new float?(NG.BB(NG.BB(41f))), this.panel, MG.CB(new MG(528f, 125f)), null, new float?(2f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(470f))), null, (GHC) 7, (XHC) 1, (ZHC) 5, null, null, null, new float?(NG.BB(NG.BB(4f))), null, null, null, null, null, null, false);
            JWF message = this.texts.AB;
            JWF messageText = this.texts.AB;
            OD parent = this.panel;
            YHC.XR(message.IB, messageText.IB, null, LQ.JN.BB, new float?(NG.BB(NG.BB(32f))), parent, new IG(NG.BB(NG.BB(528f)), OG.BB(OG.BB(190f))), null, new float?(2f + YHC.JU(0.1f)), null, null, null, new float?(NG.BB(NG.BB(400f))), null, (GHC) 1, (XHC) 1, (ZHC) 0, null, null, null, null, null, null, null, null, null, null, false);
            JVF.FB(this.panel, this.avatar.OB, QUE.BB, MG.CB(new MG(8f, 11f)), null, new Vector3(), 2f, 1f, "Picture", 0);
            JVF.HB(this.panel, QUE.AB, this.avatar.OB, (MM) 1, 2f, MG.CB(new MG(520f, -48f)), "Icon");
            JVF.MB(this.panel, this.texts.CB.IB, new Action(this.OnYes), this.texts.CB.NB(588, 380), 2f, "YesButton", (GHC) 1, (XHC) 1, (ZHC) 5, new float?(NG.BB(NG.BB(160f))));
            this.noButton = JVF.IB(this.panel, this.texts.BB.IB, new Action(this.OnNo), this.texts.BB.NB(448, 380), 2f, "NoButton", (GHC) 1, (XHC) 1, (ZHC) 5, new float?(NG.BB(NG.BB(160f))));
            this.closeButton = JVF.CB(this.panel, this.panel.YR, new Action(this.OnNo), 0, null, null, 2f, MG.CB(new MG(740f, -29f)), "CloseButton");
            // The countdown's action is YE.HJ, so letting it run out confirms through the delayed
            // AV hide.
            this.countdown = JVF.KB(this.panel, new Action(YE.HJ), 0.5f, 5, 1f, new Vector3(NG.BB(NG.BB(710f)), OG.BB(OG.BB(406f)), 2f), null, 2f, default(Quaternion), Vector3.zero, true, false, "Timer/Countdown");
        }

        private void OnNo()
        {
            // Stopped before DF so the timer cannot also fire HJ after the player has chosen.
            this.countdown.DP();
            YE.DF();
        }

        private void OnYes()
        {
            this.countdown.DP();
            YE.CG();
        }
    }
}
