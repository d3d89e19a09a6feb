/*
 * Request with type id 50 and no body beyond the request id handled by RequestMessage.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GetHostStatus : RequestMessage
    {
        public GetHostStatus()
        {
        }

        public GetHostStatus(byte[] a) : base(a)
        {
        }

        public override byte TypeId
        {
            get { return 50; }
        }
    }
}
