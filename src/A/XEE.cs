/*
 * WEE for a BAB match whose subclass transitions are TDE for LN, ICE built with the match for JN,
 * and CFE for KN.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class XEE : WEE {
        readonly BAB match;

        public XEE(TC owner, BAB match, FY table, IFE players, NEE view) : base(owner, match, table, players, view) {
            this.match = match;
        }

        public override void LN() {
            RO(new TDE(this));
        }

        public override void JN() {
            RO(new ICE(this, match));
        }

        public override void KN() {
            RO(new CFE(this));
        }
    }
}
