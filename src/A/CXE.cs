/*
 * Moves a TEF called OF between two positions and shows a prompt above it. FK builds the FC root
 * and OF, which receives the onTimeout callback. DK places OF at hiddenY and tweens it to NF,
 * while CS tweens it back to hiddenY and disposes the view when that tween completes. XR
 * subscribes to SAE events; the first one received unsubscribes, calls CB on the prompt timer if
 * one exists and runs CS. YR shows a picture and a "You need to serve!" label, and after 1.5f
 * PromptClosure tweens them away, calls OF.VT(0f) and then the caller's callback.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public class CXE : APE<OBF> {
        private readonly float hiddenY;
        private readonly Action onTimeout;
        protected readonly float NF;
        protected QD FC;
        private RND label;
        protected TEF OF;
        private YB timer;
        private readonly SM sprite;
        private YL picture;
        public CXE(Action onTimeout) : base(new OBF()) {
            this.onTimeout = onTimeout;
            // hiddenY adds an offset to WNF.OB and NF subtracts one. DK starts OF at hiddenY and
            // moves it to NF, and CS moves it back to hiddenY.
            hiddenY = WNF.OB + (float)VG.BB(VG.BB(50f));
            NF = WNF.OB - (float)VG.BB(VG.BB(58f));
            sprite = new TM(BF.ZE.BB, XQ.WQ.RQ.FB, null).RB();
            IP();
        }
        public virtual void UL() {
            // timer is only assigned in YR, so it is null before any prompt has been shown.
            if (timer != null) {
                timer.CB();
            }
            ZJ.XB(FC, true);
            // Closing goes through CS, so the view is disposed only after OF has slid back to
            // hiddenY.
            CS();
        }
        public void XR() {
            // OnServe removes itself on its first call, so only one SAE is acted on per call to
            // XR.
            BD.AD.WC<SAE>(OnServe, null);
        }
        public void YR(Action onDone) {
            PromptClosure closure = new PromptClosure();
            closure.OnDone = onDone;
            closure.Owner = this;
            // picture and label are kept in fields so PromptClosure.Hide can tween them away once
            // the timer fires.
            picture = FDF.JB(FC, sprite.VB, UG.CB(new UG(401f, 234f)), null, new Vector3(0, 0, -10f), 1, "Picture");
            label = FDF.IB(FC, "You need to serve!", 2f, UG.CB(new UG(480f, 295f)), XQ.AO.WN.ID, 1, "Text");
            ES.MB.TD().WB(0f);
            ZJ.TB(label, null, Vector3.zero, 0.3f, iTween.EaseType.linear, null);
            ZJ.DB(label, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            ZJ.DB(picture, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            // PromptClosure keeps onDone and this view alive until the 1.5f timer calls Hide.
            timer = MC.CB(1.5f).GB(closure.Hide).FB(null);
        }
        public void BS() {
            OF.VT(0f);
        }
        private void OnServe(SAE serveEvent) {
            BD.AD.XC<SAE>(OnServe);
            if (timer != null) {
                timer.CB();
            }
            CS();
        }
        protected void CS() {
            OF.UO();
            // base.Dispose is the tween's completion callback, so disposal waits until OF reaches
            // hiddenY.
            ZJ.JB(OF, null, iTween.EaseType.linear, null, null, null, 0.4f, hiddenY, null, null, null, iTween.LoopType.none, base.Dispose, null);
        }
        protected override void DK(Action onDone) {            
            OF.LM(0f);
            // EM is set to hiddenY before the tween starts, so each entry begins from hiddenY.
            OF.EM = hiddenY;
            ZJ.JB(OF, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, NF, null, null, null, iTween.LoopType.none, onDone, null);
        }
        protected override void EK() {
            // Unsubscribing here as well covers the case where the view is disposed before any SAE
            // has arrived.
            BD.AD.XC<SAE>(OnServe);
            UJ.AB(FC);
            sprite.SB();
        }
        protected override void FK() {
            FC = new KI("ServeView", null, MG.CB(new MG(0, 0)), null, null, 1);
            // OF is given onTimeout together with the value 10. The 0.38f values pass through
            // VG.BB and WG.BB to form the x and y components of its Vector3.
            OF = new TEF("ServeTimer", 10, FC, onTimeout, 1, null, null, new Vector3((float)VG.BB(VG.BB(0.38f)), (float)WG.BB(WG.BB(0.38f)), 1), UG.CB(new UG(480f, 253f)), null, true, false);
            OF.BBB(1f, 0f);
            OF.KM(0f);
        }
        private sealed class PromptClosure {
            public CXE Owner;
            public Action OnDone;

            public void Hide() {
                Owner.OF.GO();
                ZJ.EB(Owner.label, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
                ZJ.EB(Owner.picture, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
                JI.QB(Owner.picture, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)WG.BB(WG.BB(300f)), null, iTween.LoopType.none, null, null);
                // Only the label's tween gets OnHidden as its completion, so OnHidden runs once
                // even though two elements move.
                JI.QB(Owner.label, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)WG.BB(WG.BB(100f)), null, iTween.LoopType.none, OnHidden, null);
            }

            public void OnHidden() {
                Owner.OF.VT(0f);
                // The caller's onDone runs only after OF.VT(0f) has been applied.
                OnDone();
            }
        }
    }
}
