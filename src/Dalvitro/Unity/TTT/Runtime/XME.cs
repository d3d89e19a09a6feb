/*
 * XME is a message with no payload and type byte 13. It implements HLE like NME and overrides GE
 * to 3000, against NME's 4000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XME : AFE, HLE
    {
        public XME ()
        {
        }

        public override byte RD
        {
            get {
                return 13;
            }
        }

        protected override System.Nullable<int> GE
        {
            get {
                return 3000;
            }
        }
    }
}
