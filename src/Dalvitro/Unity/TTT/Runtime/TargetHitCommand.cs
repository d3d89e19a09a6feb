/*
 * Network message with type id 52 carrying a uint score, with TimeoutMs set to 200 and a two-line
 * ToString. The byte-array constructor reads the score from offset 0 as Serialize writes it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TargetHitCommand : NetworkMessage
    {
        public TargetHitCommand(uint score)
        {
            Score = score;
        }

        public TargetHitCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            Score = reader.ReadUInt32();
        }

        public override byte TypeId
        {
            get { return 52; }
        }

        public uint Score { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 200; }
        }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(Score));
        }

        public override string ToString()
        {
            return Strings.Format("GlassTableTargetHitCommand:\r\n    Score:  {0}", Score);
        }
    }
}
