/*
 * A claim step. JM calls XP.GK with VP.MN, VP.ON and a callback. The callback picks the next
 * state: KFE when WP.CC is false, MFE when VP.NN is true, and JFE otherwise. UL always goes to
 * KFE.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class GGE : GFE {

        // Constructor

        public GGE (QCE context) : base (context) {
        }

        // Methods (System)

        public override void UL () {
            HD.RO (new KFE (HD));
        }

        // Methods (Private)

        private void HandleClaimResult () {
            // Checked first, so KFE wins even when VP.NN is true.
            if (!WP.CC) {
                HD.RO (new KFE (HD));
                return;
            }

            if (VP.NN) {
                HD.RO (new MFE (HD));
                return;
            }

            HD.RO (new JFE (HD));
        }

        // Methods (Protected)

        protected override void JM () {
            // HD.RO is not called here. The state stays current until GK invokes the callback.
            XP.GK (VP.MN, VP.ON, new Action (HandleClaimResult));
        }

        protected override void KM () {
        }

    }
}
