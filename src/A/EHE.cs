/*
 * The suspended state. On entry it sends WJE to the mediator and calls LC. When the process
 * resumes it sends VJE, calls LC again and returns to XGE.
 */
namespace A {
    public sealed class EHE : WGE {

        // Constructors

        public EHE (AHE context) : base (context) {
        }

        // Methods (Public)

        public override void FB () {
            AB.get_HB ().OC<VJE> (new VJE ());
            AB.get_HB ().LC ();

            AB.MB (new XGE (AB));
        }

        // Methods (Protected)

        protected override void KB () {
            AB.get_HB ().OC<WJE> (new WJE ());
            AB.get_HB ().LC ();
        }
    }
}
