/*
 * The normal running state. On each tick it moves to DHE once the context's JB reaches 800. A
 * process suspend moves it to EHE, and a mediator pause moves it to DHE.
 */
namespace A {
    public sealed class XGE : WGE {

        // Constructors

        public XGE (AHE context) : base( context) {
        }

        // Methods (Public)

        public override void EB () {
            // For example, a JB of 799 keeps XGE current, and a JB of 800 moves to DHE.
            var recentlyConnected = AB.get_JB () < 800;

            if (recentlyConnected) {
                return;
            }

            AB.MB (new DHE (AB));
        }

        public override void GB () {
            AB.MB (new EHE (AB));
        }

        public override void IB () {
            AB.MB (new DHE (AB));
        }
    }
}
