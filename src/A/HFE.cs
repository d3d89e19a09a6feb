/*
 * State whose entry only calls HD.PQ and whose empty UL ignores interrupts.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class HFE : GFE {
        public HFE(QCE owner) : base(owner) {
        }

        public override void UL() {
        }

        protected override void JM() {
            HD.PQ();
        }
    }
}
