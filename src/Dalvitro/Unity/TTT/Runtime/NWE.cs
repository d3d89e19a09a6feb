/*
 * Screen with a black panel, a logo and a play button that slides in over a dim fader and slides
 * out again. NS loads the atlas and builds the widgets. MS creates the fader and tweens the panel
 * into place before the logo fades in. CP reverses the motion, and FR releases the view, the fader
 * and the atlas. Play and close clicks are forwarded to the model YE.
 */
using System;
using U = UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class NWE : KVE<KWE>, ZCB, LWE, ZDB, QCB, IDisposable {
        private LL m_PlayButton;
        private BPD.YOD m_Fader;
        private AI m_View;
        private LL m_Logo;
        private HM m_Atlas;
        private CHC m_Panel;

        /// <summary>
        /// Registers this view on the model as RD before NDB runs with the model's DF value.
        /// </summary>
        public NWE(KWE i_Model) : base(i_Model) {
            i_Model.RD = this;
            this.NDB(i_Model.DF);
        }

        public void CP(Action i_OnComplete) {
            // When ZE is already false the callback runs at once. Clearing ZE before the tween
            // sends a repeated call down that same path.
            if (!ZE) {
                i_OnComplete();
                return;
            }
            ZE = false;

            this.LDB();
            this.m_Fader.CB(0f, 0.4f);
            TR.MB.FD().WB(0f);
            // The panel moves to VHG.PB plus 60 scaled units over 0.4 s, the same time as the
            // fader, and i_OnComplete runs when the tween ends.
            ZH.QB(this.m_Panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, VHG.PB + (float)OG.BB(OG.BB(60f)), null, iTween.LoopType.none, i_OnComplete, null);
        }

        protected override void MS(Action i_OnShown) {
            this.m_Fader = BPD.AB(0f, 0.4f, 0.85f, null, 20f, null, null);

            // i_OnShown waits for the panel tween to finish, and runs after the logo fade has
            // started and GQ has run.
            ZH.QB(this.m_Panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(90f)), null, iTween.LoopType.none, () => {
                NJ.EB(this.m_Logo, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);
                this.GQ();
                i_OnShown();
            }, null);

            MK t_Size = ((AI)this.m_Panel).CN;
            // Places the close button 50 scaled units in from the panel's right edge (t_Size.DB)
            // and 21 down.
            IG t_ClosePosition = new IG(t_Size.DB - (float)NG.BB(NG.BB(50f)), -(float)OG.BB(OG.BB(21f)));
            JVF.CB(this.m_Panel, this.m_Panel.YR, this.OnCloseClicked, default(MM), null, null, 2f, t_ClosePosition, "Close Button");
            TR.MB.GD().WB(0f);
        }

        protected override void FR() {
            IJ.AB(this.m_View);
            IJ.AB(this.m_Fader);
            EM.AB<HM>(this.m_Atlas);
        }

        protected override void NS() {
            this.m_Atlas = new IM(KVE<KWE>.VE.CB, KVE<KWE>.WE.GB.CB, null).LB();

            this.m_View = new AI("DartsOfFury", null, null, null, null, 21f);
            // The panel starts offset by -VHG.PB, and MS tweens it to 90.
            this.m_Panel = JVF.AB(this.m_View, 22, 13, new IG((float)FG.BB(FG.BB(86f)), (float)(-VHG.PB)), 0f, "Black Panel");
            JVF.FB(this.m_Panel, this.m_Atlas.OB, QQ.AB, MG.CB(new MG(8f, 12f)), null, default(U.Vector3), 2f, 1f, "Image", default(MM));
            this.m_PlayButton = JVF.FB(this.m_Panel, this.m_Atlas.OB, QQ.BB, MG.CB(new MG(102f, 324f)), null, default(U.Vector3), 3f, 1f, "Button", default(MM));
            ZH.JB(this.m_PlayButton, this.OnPlayClicked);
            // The last numeric argument is 0 here, and MS tweens the logo to 1 once the panel is
            // in place.
            this.m_Logo = JVF.FB(this.m_Panel, this.m_Atlas.OB, QQ.EB, MG.CB(new MG(298f, 424f)), null, default(U.Vector3), 2f, 0f, "LanrimexLogo", default(MM));
        }

        private void OnCloseClicked() {
            ZC.WC.HB();
            this.YE.DF();
        }

        private void OnPlayClicked() {
            // Swaps the button to sprite QQ.CB for 0.2 s and then back to QQ.BB. EF is called
            // right away, not after the swap.
            this.m_PlayButton.HS = QQ.CB;
            BJ.AB(0.2f).BB(() => {
                this.m_PlayButton.HS = QQ.BB;
            });
            this.YE.EF();
        }
    }
}
