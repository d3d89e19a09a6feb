    /*
     * Builds a popup of two text labels, a picture, an icon, No, Yes and close buttons and a
     * countdown, all on one black panel under a root object. NS creates these, MS fades a
     * background in and tweens the panel on, and CP fades and tweens it off. FR hands root and the
     * background fade to IJ.AB and the picture to EM.AB.
     */
    using System;
    
    using Dalvitro.Unity.TTT.Multiplayer;
    
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;
    
    using UnityEngine;
    
    using BPV = Dalvitro.Unity.TTT.Runtime.BPD;
    
    namespace Dalvitro.Unity.TTT.Runtime
    {
        public sealed class NVF : KVE<KVF>, LVF
        {
            private readonly HWF texts;
    
            /// <summary>
            /// Null until MS runs; CP calls CB on it, so CP expects MS to have run first.
            /// </summary>
            private BPD.APD backgroundFade;
    
            private Lanrimex.Unity.Core.OD root;
    
            private HM picture;
    
            /// <summary>
            /// Assigned last in NS; each button handler calls DP on it before anything else.
            /// </summary>
            private XWF countdown;
    
            private CHC panel;
    
            public NVF(KVF controller, HWF texts)
                : base(controller)
            {
                this.texts = texts;
                controller.RD = this;
    
                this.NDB(controller.VJ);
            }
            
            public void CP(Action onClosed)
            {
                // After a first call has cleared ZE, a later call skips all animation and invokes
                // onClosed at once, so the caller still gets its callback.
                if (!this.ZE)
                {
                    onClosed();
                    return;
                }
    
                this.ZE = false;
                this.LDB();
                this.countdown.DP();
    
                this.backgroundFade.CB(0, 0.4f);
                TR.MB.FD().WB(0);
                // On this path onClosed runs when the panel tween completes, not when CP returns.
                this.panel.QB(duration: 0.4f, delay: VHG.PB + (float)(OG)60f, easetype: iTween.EaseType.easeInQuad,
                    oncomplete: onClosed);
            }
    
            protected override void MS(Action onShown)
            {
                this.backgroundFade = BPV.BB(0, 0.4f, 0.9f, this.QO);
    
                // YU, GQ and onShown all wait for the panel tween to finish, with onShown called
                // last.
                this.panel.QB(duration: 0.4f, delay: (float)(GG)90f, easetype: iTween.EaseType.easeOutQuad,
                    oncomplete: () =>
                    {
                        this.countdown.YU(0);
                        this.GQ();
                        onShown();
                    });
    
                TR.MB.GD().WB(0);
            }
    
            protected override void FR()
            {
                IJ.AB(this.root);
                IJ.AB(this.backgroundFade);
                EM.AB(this.picture);
            }
    
            protected override void NS()
            {
                this.picture = new IM(VE.BB, WE.GB.DB, null).LB();
                // Root gets QO + 1 while the background fade made in MS gets QO itself.
                this.root = new AI("DisconnnectConfirm", null, null, null, null, this.QO + 1f);
    
                this.panel = JVF.AB(this.root, 22, 15, new IG((float)(FG)86f, -VHG.PB), 0, "Black Panel");
                
                YHC.XR(this.texts.DB.IB, this.texts.DB.IB, null, LQ.JN.DB,
                    (float)(NG)41f, this.panel, new MG(528, 125), null, 2 + YHC.JU(0.1f), null,
                    null, null, (float)(NG)470f, null, GHC.H, XHC.B, ZHC.F,
                    null, null, null, (float)(NG)4f, null, null, null, null, null, null, false);
    
                YHC.XR(this.texts.AB.IB, this.texts.AB.IB, null, LQ.JN.BB,
                    (float)(NG)32f, this.panel, new IG((float)(NG)528f, (float)(OG)210f), null, 2 + YHC.JU(0.1f), null,
                    null, null, (float)(NG)370f, null, GHC.C, XHC.B, ZHC.A,
                    null, null, null, null, null, null, null, null, null, null, false);
    
                JVF.FB(this.panel, this.picture.OB, OUE.BB, new MG(8, 11), null, default(Vector3), 2f, 1f, "Picture", MM.A);
                JVF.HB(this.panel, OUE.AB, this.picture.OB, MM.B, 2f, new MG(520, -48), "Icon");
                
                // The handlers read countdown when clicked, not when created, which is why it can
                // be assigned after them at the end of NS.
                JVF.IB(this.panel, this.texts.CB.IB, () =>
                {
                    this.countdown.DP();
                    YE.VJ();
                }, this.texts.CB.NB(398, 410), 2f, "NoButton", GHC.A, XHC.A, ZHC.F, (float)(NG)160f);

                // Unlike No and close, Yes also calls TR.MB.JE().WB(0) and ends in YE.WJ rather
                // than YE.VJ.
                JVF.MB(this.panel, this.texts.BB.IB, () =>
                {
                    this.countdown.DP();
                    TR.MB.JE().WB(0);
                    YE.WJ();
                }, this.texts.BB.NB(572, 410), 2f, "YesButton", GHC.A, XHC.A, ZHC.F, (float)(NG)185f);
    
                JVF.CB(this.panel, this.panel.YR, () =>
                {
                    this.countdown.DP();
                    YE.VJ();
                }, MM.A, null, null, 2f, new MG(740, -29), "CloseButton");
    
                // Given YE.VJ, the same call that the No and close handlers end in.
                this.countdown = JVF.KB(this.panel, YE.VJ, 0.5f, 5, 1f, new MG(356, 371), null, 2f,
                    default(Quaternion), default(Vector3), true, false, "Timer/Countdown");
            }
        }
    }
