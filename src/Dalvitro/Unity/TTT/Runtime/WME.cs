/*
 * WME is a message with no payload and type byte 0. UME.CB also returns one for any type byte it
 * has no case for.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WME : ZEE
    {
        public WME()
        {
        }
		
        protected override byte[] TD()
        {
            return new byte[0];
        }
        
        public override byte RD
        {
            get {
                return 0;
            }
        }
    }
}
