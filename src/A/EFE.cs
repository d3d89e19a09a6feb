/*
 * Entry calls WP.GC and then HD.VT, and UL is empty, so interrupts are ignored in this state.
 */
using System;
using UnityEngine;

namespace A {
    public sealed class EFE : BCE {
        public EFE(WEE owner) : base(owner) {
        }

        public override void UL() {
        }

        protected override void JM() {
            WP.GC();
            HD.VT();
        }
    }
}
