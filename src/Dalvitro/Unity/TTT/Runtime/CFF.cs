/*
 * Holds one shared TVF and BWF pair behind read-only properties; DB lazily creates the shared
 * instance with fresh objects, and the second constructor accepts supplied ones.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class CFF {
        private static CFF instance = null;

        private TVF cipher;
        private BWF processor;

        private CFF() {
            this.FB = new BWF();
            this.EB = new TVF();
        }

        private CFF(TVF cipher, BWF processor) {
            this.FB = processor;
            this.EB = cipher;
        }

        public static CFF DB {
            get {
                // Creates and caches the instance on first access; every later call returns the
                // same object.
                return instance ?? (instance = new CFF());
            }
        }

        public TVF EB {
            get {
                return this.cipher;
            }
            private set {
                this.cipher = value;
            }
        }

        public BWF FB {
            get {
                return this.processor;
            }
            private set {
                this.processor = value;
            }
        }
    }
}
