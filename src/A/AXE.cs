/*
 * Extends ZWE with an RBD controller. DK hands OnStart, 2.6f and onDone to an MC timer chain, and
 * OnStart calls UB. UL calls CB on that timer, then LB, then XB on FC.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class AXE : ZWE {
        private readonly RBD controller;
        private YB timer;
        public AXE(RBD controller) {
            this.controller = controller;
        }
        public override void UL() {
            timer.CB();
            controller.LB();
            ZJ.XB(FC, true);
        }
        protected override void DK(Action onDone) {
            timer = MC.EB(OnStart).HB(2.6f).GB(onDone).FB(null);
        }
        private void OnStart() {
            controller.UB();
        }
    }
}
