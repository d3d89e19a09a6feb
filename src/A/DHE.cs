/*
 * A pause state. It does nothing for the first 200 on its timer. If the mediator's DC becomes
 * positive, it posts QAE and returns to XGE. If it is not blocked and the pause reaches the
 * context timeout KB, it moves to CHE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class DHE : WGE {

        // Fields (Private)

        RME pauseTimer;

        // Constructors

        public DHE (AHE context) : base (context) {
        }

        // Methods (Public)

        public override void EB () {
            // The grace period also keeps a brief DC blip from switching straight back to XGE.
            if (pauseTimer.get_CB () < 200) {
                return;
            }
           
            if ( AB.get_HB().DC > 0.0f ) {
                BD.AD.OC<QAE> ( new QAE ());
                AB.MB (new XGE (AB));
                return;
            }

            // A block set through QB holds the state here for as long as it lasts, even past the
            // timeout.
            if ( AB.get_IB () || pauseTimer.get_CB () < AB.get_KB () ) {
                return;
            }

            AB.MB (new CHE (AB));
        }

        // Methods (Protected)

        protected override void KB () {
            // A new timer on each entry, so every pause is measured from the moment DHE became
            // current.
            pauseTimer = new RME ();

            BD.AD.OC<RAE> (new RAE ());
        }
    }
}
