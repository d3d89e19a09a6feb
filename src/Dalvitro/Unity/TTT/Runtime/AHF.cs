/*
 * Groups four placed text slots for one screen. AHF builds each BHF from a message holder on the
 * shared QZ, a JWF text from the LUF, an alignment from VQ and a fixed size, and exposes them as
 * HB, IB, JB and FB. BHF keeps those values, takes its HB once from the holder's DB, and works out
 * LB from the holder's CB on every read.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class AHF {
        private readonly QZ _coreMessages;
        private BHF _fourthSlot;
        private BHF _firstSlot;
        private BHF _secondSlot;
        private BHF _thirdSlot;

        public AHF(QZ coreMessages, LUF info) {
            _coreMessages = coreMessages;
            // Sizes by slot: HB 420 by 35, IB 420 by 205, JB 640 by 35 and FB 640 by 215.
            HB = new BHF(coreMessages.MB, info.BB, VQ.FB, new MG(420f, 35f));
            IB = new BHF(coreMessages.NB, info.DB, VQ.GB, new MG(420f, 205f));
            JB = new BHF(coreMessages.OB, info.CB, VQ.HB, new MG(640f, 35f));
            FB = new BHF(coreMessages.JB, info.EB, VQ.EB, new MG(640f, 215f));
        }

        public BHF FB {
            get { return _fourthSlot; }
            private set { _fourthSlot = value; }
        }

        public NEB? GB {
            get {
                var entry = _coreMessages.LB;
                // Yields null when the QZ has no LB entry, so callers must handle a missing value.
                if (entry == null) { return null; }
                return entry.DB;
            }
        }

        public BHF HB {
            get { return _firstSlot; }
            private set { _firstSlot = value; }
        }

        public BHF IB {
            get { return _secondSlot; }
            private set { _secondSlot = value; }
        }

        public BHF JB {
            get { return _thirdSlot; }
            private set { _thirdSlot = value; }
        }
    }

    public sealed class BHF {
        private readonly QZ.PZ _parent;
        private IG _offset;
        private NEB _kind;
        private JWF _message;
        private MG _size;
        private OH _alignment;

        public BHF(QZ.PZ parent, JWF message, OH align, MG size) {
            _parent = parent;
            IB = message;
            KB = align;
            JB = size;
            // Read once here, so reassigning parent.DB later does not change HB, unlike LB below.
            HB = parent.DB;
            GB = MG.CB(new MG(0f, 120f));
        }

        public IG GB {
            get { return _offset; }
            private set { _offset = value; }
        }
        public NEB HB {
            get { return _kind; }
            private set { _kind = value; }
        }
        public JWF IB {
            get { return _message; }
            private set { _message = value; }
        }
        public MG JB {
            get { return _size; }
            private set { _size = value; }
        }
        public OH KB {
            get { return _alignment; }
            private set { _alignment = value; }
        }

        public WGC LB {
            get {
                // Re-read on each access, so it follows the holder's current CB: QB while it is
                // set, PB otherwise.
                return _parent.CB ? XGC.QB : XGC.PB;
            }
        }
    }
}
