/*
 * A terminal state. Entering it runs the context's blow-up action and posts a VAE event. It
 * overrides CB and JB as no-ops because the base versions would switch into CHE again.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class CHE : WGE {

        // Constructors

        public CHE (AHE context) : base (context) {
        }

        // Methods (Public)

        public override void CB () {
            //don't care
        }

        public override void JB () {
            //don't care
        }

        // Methods (Protected)

        protected override void KB () {
            AB.LB ();
            BD.AD.OC<VAE> (new VAE ());
        }
    }
}
