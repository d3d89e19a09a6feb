/*
 * Counterpart of CFE: on entry it waits for TGE through WP.IC, calling GU when it arrives and
 * attaching HU with 5.0f, and a turn end calls HD.LN at once.
 */
using UnityEngine;

namespace A {
    public sealed class DFE : BFE {
        public DFE(WEE owner) : base(owner) {
        }

        public override void CL() {
            HD.LN();
        }

        protected override void JM() {
            WP.IC<TGE>(this.OnReady).DB(5.0f, this.HU).HB();

            base.JM();
        }

        void OnReady(TGE message) {
            GU();
        }
    }
}
