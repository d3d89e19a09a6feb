/*
 * WEE for a CAB match whose subclass transitions are UDE for LN, JCE built with the match for JN,
 * and DFE for KN.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class ZEE : WEE {
        readonly CAB match;

        public ZEE(TC owner, CAB match, FY table, IFE players, XCE view) : base(owner, match, table, players, view) {
            this.match = match;
        }

        public override void LN() {
            RO(new UDE(this));
        }

        public override void JN() {
            RO(new JCE(this, match));
        }

        public override void KN() {
            RO(new DFE(this));
        }
    }
}
