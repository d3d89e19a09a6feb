/*
 * Shows a "waiting for {0} to serve" label filled with playerName. FK creates the FC root, and DK
 * reports completion at once because nothing slides in. After 1.5f, WaitClosure fades the label
 * and tweens it away before the caller's callback runs. UL calls CB on that timer if YR created
 * one, then XB on FC.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public class ZWE : APE<OBF> {
        protected QD FC;
        private RND label;
        private YB timer;
        public ZWE() : base(new OBF()) {
            IP();
        }
        public virtual void UL() {
            // timer is only assigned in YR, so it is null until a prompt has been shown.
            if (timer != null) {
                timer.CB();
            }
            ZJ.XB(FC, true);
        }
        public void XR() {
            // Unlike CXE.XR, this passes RB as the second argument. OnServe only unsubscribes
            // itself, so the first SAE ends the subscription.
            BD.AD.WC<SAE>(OnServe, RB);
        }
        public void YR(string playerName, Action onDone) {
            WaitClosure closure = new WaitClosure();
            closure.OnDone = onDone;
            closure.Owner = this;
            label = FDF.IB(FC, JK.BB("waiting for {0} to serve", new object[] {
                    playerName
                }), 2f, UG.CB(new UG(480f, 295f)), XQ.AO.WN.GD, 1, "Text");
            ZJ.TB(label, null, Vector3.zero, 0.3f, iTween.EaseType.linear, null);
            ZJ.DB(label, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);
            ES.MB.TD().WB(0f);
            timer = MC.CB(1.5f).GB(closure.Hide).FB(null);
        }
        private void OnServe(SAE serveEvent) {
            BD.AD.XC<SAE>(OnServe);
        }
        protected override void DK(Action onDone) {
            onDone();
        }
        protected override void EK() {
            UJ.AB(FC);
        }
        protected override void FK() {
            FC = new KI("ReceiveView", null, MG.CB(new MG(0, 0)), null, null, 1);
        }

        private sealed class WaitClosure {
            public ZWE Owner;
            public Action OnDone;

            public void Hide() {
                ZJ.EB(Owner.label, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
                // OnDone is the completion callback of the slide, so the caller continues only
                // after the label has moved away.
                JI.QB(Owner.label, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)WG.BB(WG.BB(100f)), null, iTween.LoopType.none, OnDone, null);
            }
        }
    }
}
