/*
 * YME carries a single ushort, PF, as a message with type byte 41, and overrides GE to 500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YME : AFE
    {
        private ushort venueId;

        public YME (ushort id)
        {
            PF = id;
        }

        public YME (byte[] rawData)
        {
            var data = new DME (rawData, 0);
            // The value read is stored only after HAE.IB, and TD applies HAE.IB again before
            // writing. The ushort constructor stores its argument unchanged.
            PF = data.KB ();
            PF = HAE.IB (PF);
        }

        public ushort PF {
            get {
                return venueId;
            }
            private set {
                venueId = value;
            }
        }

        public override byte RD
        {
            get { return 41; }
        }

        protected override byte[] TD()
        {
            var version = HAE.IB (PF);
            return DNE.CNE.EB(DNE.AB(version));
        }

        protected override System.Nullable<int> GE 
        {
            get {
                return 500;
            }
        }
    }
}
