/*
 * NME sends five IG targets as a message with type byte 46, matching UME.CB's case for NME. TD
 * writes SG[0] through SG[4] in index order, and the byte-array constructor reads five values back
 * in that same order.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NME : AFE, HLE
    {
        private IG[] targets;

        public NME (IG t1, IG t2, IG t3, IG t4, IG t5)
        {
            SG = new [] { t1, t2, t3, t4, t5 };
        }

        public NME (byte[] raw)
        {
            var data = new DME (raw, 0);
            SG = new IG[] {
                data.IB (),
                data.IB (),
                data.IB (),
                data.IB (),
                data.IB ()
            };
        }

        public override byte RD
        {
            get {
                return 46;
            }
        }

        /// <summary>
        /// The array itself is returned, so callers can replace its elements even though the setter
        /// is private.
        /// </summary>
        public IG[] SG { 
            get {
                return targets;
            }
            private set {
                targets = value;
            }
        }

        protected override System.Nullable<int> GE
        {
            get {
                return 4000;
            }
        }

        public override string ToString ()
        {
            // ToString indexes SG[0] to SG[4] directly, so it relies on SG holding five entries;
            // both constructors build exactly five.
            return XJ.BB ("GlassTableTargetsMessage:\r\n" +
            "    Pos[0]: {0}\r\n" +
            "    Pos[1]: {1}\r\n" +
            "    Pos[2]: {2}\r\n" +
            "    Pos[3]: {3}\r\n" +
            "    Pos[4]: {4}", SG [0], SG [1], SG [2], SG [3], SG [4]);
        }

        protected override byte[] TD ()
        {
            return DNE.CNE.EB (DNE.AB (SG [0]).CB (SG [1]).CB (SG [2]).CB (SG [3]).CB (SG [4]));
        }
    }
}
