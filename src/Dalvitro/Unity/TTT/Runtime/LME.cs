/*
 * LME holds two booleans, WB and XB, and TB writes them in that order. The DME constructor reads
 * them back in the same order, so swapping either side would exchange the two flags.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LME : XZ
    {
        private bool isLocal;
        private bool useTongs;

        public LME (bool isLocal, bool useTongs)
        {
            WB = isLocal;
            XB = useTongs;
        }

        public LME (DME command)
        {
            WB = command.DB ();
            XB = command.DB ();
        }

        public bool WB {
            get {
                return isLocal;
            }
            private set {
                isLocal = value;
            }
        }

        public bool XB {
            get {
                return useTongs;
            }
            private set {
                useTongs = value;
            }
        }

        public byte[] TB ()
        {
            return DNE.CNE.EB (DNE.AB (WB).CB (XB));
        }
    }
}
