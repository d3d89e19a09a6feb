/*
 * Network message with type id 48 carrying a ushort claim id followed by a bool. The byte-array
 * constructor reads them in the order Serialize writes them, and TimeoutMs overrides the base with
 * 150.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FoulTargetCommand : NetworkMessage
    {
        public FoulTargetCommand(ushort claimId, bool isFoul)
        {
            ClaimId = claimId;
            IsFoul = isFoul;
        }

        public FoulTargetCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            ClaimId = reader.ReadUInt16();
            IsFoul = reader.ReadBoolean();
        }

        public override byte TypeId
        {
            get { return 48; }
        }

        public ushort ClaimId { get; private set; }

        public bool IsFoul { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 150; }
        }

        protected override byte[] Serialize()
        {
            // Field order here must match the reads in the payload constructor.
            return Packet.Writer.ToBytes(Packet.Write(ClaimId).Write(IsFoul));
        }
    }
}
