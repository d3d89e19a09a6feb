    /*
     * Builds a popup of two text labels, a picture, an icon and one continue button on a black
     * panel under a root object; the first label combines texts.CB.IB with the opponent name
     * through XJ.BB. MS fades a background in and tweens the panel on, calling onShown only when
     * the tween ends, and RQ fades and tweens it off. The constructor stores this view in RVF's
     * RD, which is how RVF.CG reaches RQ.
     */
    using System;
    
    using Dalvitro.Unity.TTT.Multiplayer;
    
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;
    
    using UnityEngine;
    
    using BPV = Dalvitro.Unity.TTT.Runtime.BPD;
    
    namespace Dalvitro.Unity.TTT.Runtime
    {
        public sealed class QVF : KVE<RVF>, NHB, OVF
        {
            private readonly string opponentName;
    
            private readonly KWF texts;
    
            private BPD.APD backgroundFade;
    
            private Lanrimex.Unity.Core.OD root;
    
            private HM picture;
    
            private CHC panel;
    
            public QVF(RVF controller, string opponentName, KWF texts)
                : base(controller)
            {
                this.opponentName = opponentName;
                this.texts = texts;
                controller.RD = this;
    
                this.NDB(controller.CG);
            }
            
            public void RQ(Action onClosed)
            {
                // There is no guard as in NVF.CP, so each call runs FQ, LDB and the fade again,
                // and backgroundFade is still null if MS never ran.
                this.FQ();
                this.LDB();
                this.backgroundFade.CB(0, 0.4f);
    
                TR.MB.FD().WB(0);
                // onClosed is the tween's completion callback, so RVF's onContinue runs only after
                // the panel has finished moving.
                this.panel.QB(duration: 0.4f, delay: VHG.PB + (float)(OG)60f, easetype: iTween.EaseType.easeInQuad,
                    oncomplete: onClosed);
            }
    
            protected override void MS(Action onShown)
            {
                this.backgroundFade = BPV.BB(0, 0.4f, 0.9f, this.QO);
    
                this.panel.QB(duration: 0.4f, delay: (float)(GG)90f, easetype: iTween.EaseType.easeOutQuad,
                    oncomplete: () =>
                    {
                        this.GQ();
                        onShown();
                    });
    
                TR.MB.YB().WB(0);
            }
    
            protected override void FR()
            {
                // The picture is then cast to DM<HM> for MB, which throws InvalidCastException if
                // it is not one.
                IJ.AB(this.root);
                IJ.AB(this.backgroundFade);
                ((DM<HM>)this.picture).MB();
            }
    
            protected override void NS()
            {
                this.picture = new IM(VE.BB, WE.GB.KB, null).LB();
                this.root = new AI("OpponentQuit", null, null, null, null, this.QO + 1f);
    
                this.panel = JVF.AB(this.root, 22, 15, new IG((float)(FG)86f, -VHG.PB), 0, "Black Panel");
    
                // The formatted label text is computed twice, once for each argument.
                YHC.XR(XJ.BB(this.texts.CB.IB, this.opponentName), XJ.BB(this.texts.CB.IB, this.opponentName), null, LQ.JN.DB,
                    (float)(NG)41f, this.panel, new MG(528, 125), null, 2 + YHC.JU(0.1f), null,
                    null, null, (float)(NG)470f, null, GHC.H, XHC.B, ZHC.F,
                    null, null, null, (float)(NG)4f, null, null, null, null, null, null, false);
    
                YHC.XR(this.texts.AB.IB, this.texts.AB.IB, null, LQ.JN.BB,
                    (float)(NG)32f, this.panel, this.texts.AB.NB(528, 190), null, 2 + YHC.JU(0.1f), null,
                    null, null, (float)(NG)340f, null, GHC.C, XHC.B, ZHC.A,
                    null, null, null, null, null, null, null, null, null, null, false);
    
                JVF.FB(this.panel, this.picture.OB, YUE.BB, new MG(8, 11), null, default(Vector3), 2f, 1f, "Picture", MM.A);
                JVF.HB(this.panel, YUE.AB, this.picture.OB, MM.B, 2f, new MG(520, -48), "Icon");

                // Wired to YE.CG, not RVF.CG, so pressing it does not go through RVF's closePopup
                // choice.
                JVF.DB(this.panel, this.texts.BB.IB, YE.CG, MM.E, new MG(528, 349), 2f, "ContinueButton");
    
                // Reads CN.CB from the panel cast to AI, so this must stay after the panel is
                // created.
                this.root.MM = -((AI)this.panel).CN.CB;
            }
        }
    }
