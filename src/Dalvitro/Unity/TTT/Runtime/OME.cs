/*
 * OME is a message with no payload whose type byte, 2, matches UME.CB's case 2. TD contributes no
 * payload bytes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OME : ZEE
    {
        public OME()
        {
        }

        protected override byte[] TD ()
        {
            return new byte[0];
        }

        public override byte RD
        {
            get { return 2; }
        }

        public override string ToString()
        {
            return "HeartbeatMessage";
        }
    }
}
