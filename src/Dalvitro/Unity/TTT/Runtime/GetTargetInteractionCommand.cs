/*
 * Network message with type id 54 carrying a single ushort interaction id. Serialize writes it,
 * the byte-array constructor reads it back from offset 0, and TimeoutMs overrides the base with
 * 200.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GetTargetInteractionCommand : NetworkMessage
    {
        public GetTargetInteractionCommand(ushort interactionId)
        {
            InteractionId = interactionId;
        }

        public GetTargetInteractionCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            InteractionId = reader.ReadUInt16();
        }

        public override byte TypeId
        {
            get { return 54; }
        }

        public ushort InteractionId { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 200; }
        }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(InteractionId));
        }
    }
}
