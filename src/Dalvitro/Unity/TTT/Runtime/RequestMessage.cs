/*
 * Base for request messages that carry a uint request id ahead of an optional body. The payload
 * constructor reads the id and then calls ReadBody, and Serialize writes RequestId and then
 * WriteBody.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class RequestMessage : NetworkMessage, IRequest, IRequestIdentified, IReplyMessage
    {
        private System.Nullable<uint> requestId;

        protected RequestMessage()
        {
        }

        protected RequestMessage(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            requestId = reader.ReadUInt32();
            // ReadBody runs inside this constructor, before any derived constructor body, so
            // overrides cannot depend on state that constructor sets.
            ReadBody(reader);
        }

        public uint RequestId
        {
            get
            {
                if (!requestId.HasValue)
                {
                    return 0u;
                }

                return requestId.GetValueOrDefault();
            }
        }

        public void AssignRequestId(uint id)
        {
            // The id can be assigned only once and later calls are ignored; an unassigned id reads
            // and serializes as 0.
            if (requestId.HasValue)
            {
                return;
            }

            requestId = id;
        }

        protected virtual void ReadBody(PacketReader reader)
        {
        }

        protected virtual void WriteBody(IPacketWriter writer)
        {
        }

        protected override byte[] Serialize()
        {
            Packet.Writer writer = Packet.Write(RequestId);
            WriteBody(writer);
            return Packet.Writer.ToBytes(writer);
        }
    }
}
