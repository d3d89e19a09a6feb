/*
 * Body-less request message with type id 45; its payload holds only the request id read by
 * RequestMessage.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GetHostReadyStatus : RequestMessage
    {
        public GetHostReadyStatus()
        {
        }

        public GetHostReadyStatus(byte[] a) : base(a)
        {
        }

        public override byte TypeId
        {
            get { return 45; }
        }
    }
}
