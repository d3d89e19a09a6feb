/*
 * Network message with type id 51 carrying one ushort claim id. The byte-array constructor reads
 * that ushort from offset 0, mirroring Serialize, and TimeoutMs overrides the base with 100.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ClaimTargetCommand : NetworkMessage
    {
        public ClaimTargetCommand(ushort claimId)
        {
            ClaimId = claimId;
        }

        public ClaimTargetCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            ClaimId = reader.ReadUInt16();
        }

        public override byte TypeId
        {
            get { return 51; }
        }

        public ushort ClaimId { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 100; }
        }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(ClaimId));
        }

        public override string ToString()
        {
            // Produces two lines joined by CRLF, with the claim id indented on the second.
            return Strings.Format("GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}", ClaimId);
        }
    }
}
