/*
 * Base state for the AHE context. MB and NB are fixed entry and exit points wrapping the
 * overridable KB and LB hooks. By default CB, DB and JB switch the context to CHE, and every other
 * event does nothing.
 */
namespace A {
    public abstract class WGE {

        // Fields (Protected)

        protected readonly AHE AB;

        // Constructors

        protected WGE (AHE context) {
            // States reach the shared context through this field and switch states by calling its
            // MB.
            AB = context;
        }

        // Methods (Public)

        public virtual void CB () {
            AB.MB (new CHE (AB));
        }

        public void MB () {
            // Called by the context after this state becomes current.
            KB ();
        }

        public virtual void DB () {
            AB.MB (new CHE (AB));
        }

        public void NB () {
            // Called by the context before replacing this state or on dispose.
            LB ();
        }

        public virtual void EB () {
        }

        public virtual void FB () {
        }

        public virtual void GB () {
        }

        public virtual void HB () {
        }

        public virtual void IB () {
        }

        public virtual void JB () {
            AB.MB (new CHE (AB));
        }

        // Methods (Protected)

        protected virtual void KB () {
        }

        protected virtual void LB () {
        }
    }
}
