/*
 * Base for states bound to an owner HD of type QCE: VL enters by running JM, and YL leaves by
 * running the KM hook before base.Dispose, so subclass cleanup runs before the object is disposed.
 * VP, WP and XP read straight through to HD.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public abstract class GFE : PN {
        protected readonly QCE HD;

        protected FFE VP => HD.VP;

        protected JBB WP => HD.WP;

        protected EY XP => HD.XP;

        protected GFE(QCE owner) {
            HD = owner;
        }

        public void VL() {
            JM();
        }

        public void YL() {
            KM();
            base.Dispose();
        }

        protected virtual void KM() {
        }

        public abstract void UL();

        protected abstract void JM();
    }
}
