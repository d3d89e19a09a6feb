/*
 * Request message with type id 44 and no body, serialized as just the request id by
 * RequestMessage.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GetHostStartsCountdown : RequestMessage
    {
        public GetHostStartsCountdown()
        {
        }

        public GetHostStartsCountdown(byte[] a) : base(a)
        {
        }

        public override byte TypeId
        {
            get { return 44; }
        }
    }
}
