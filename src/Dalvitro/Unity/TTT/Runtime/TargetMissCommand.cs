/*
 * Network message with type id 53 carrying a single uint score; it keeps the base TimeoutMs and
 * ToString.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TargetMissCommand : NetworkMessage
    {
        public TargetMissCommand(uint score)
        {
            Score = score;
        }

        public TargetMissCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            Score = reader.ReadUInt32();
        }

        public override byte TypeId
        {
            get { return 53; }
        }

        public uint Score { get; private set; }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(Score));
        }
    }
}
