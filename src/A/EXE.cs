/*
 * Adds an entry sequence to CXE. DK sets OF.EM to a negative offset and starts a 2f timer that
 * runs Launch, which calls VB(306) on the controller and tweens OF. The timer then runs
 * EntryClosure.Show, which calls IB on the opponent and tweens OF to NF. onClose decides the last
 * step of UL: before Show it holds ResetTimer, and afterwards it holds CS.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class EXE : CXE {
        private readonly RBD controller;
        private readonly JFF opponent;
        private Action onClose;
        private YB timer;
        public EXE(RBD controller, JFF opponent, Action onTimeout) : base(onTimeout) {
            this.controller = controller;
            this.opponent = opponent;
        }
        public override void UL() {
            timer.CB();
            controller.LB();
            ZJ.XB(FC, true);
            // onClose is null only before DK has run; in that case the view is disposed directly.
            if (onClose == null) {
                Dispose();
            } else {
                onClose();
            }
        }
        protected override void DK(Action onDone) {
            EntryClosure closure = new EntryClosure();
            closure.OnDone = onDone;
            closure.Owner = this;
            OF.LM(0f);
            // Show replaces this with CS, so closing after the entry has finished slides OF out
            // and disposes the view instead of calling KM(0f).
            onClose = ResetTimer;
            OF.EM = -(float)VG.BB(VG.BB(50f));
            timer = MC.EB(Launch).HB(2f).GB(closure.Show).FB(null);
        }
        private void ResetTimer() {
            OF.KM(0f);
        }
        private void Launch() {
            controller.VB(306);
            ZJ.JB(OF, 0.4f, iTween.EaseType.easeOutQuad, true, null, null, 0.6f, VG.BB(VG.BB(480f)), null, null, null, iTween.LoopType.none, null, null);
        }

        private sealed class EntryClosure {
            public EXE Owner;
            public Action OnDone;

            public void Show() {
                Owner.opponent.IB();
                Owner.onClose = Owner.CS;
                ZJ.JB(Owner.OF, null, iTween.EaseType.easeInQuad, null, null, null, 0.6f, Owner.NF, null, null, null, iTween.LoopType.none, OnDone, null);
            }
        }
    }
}
