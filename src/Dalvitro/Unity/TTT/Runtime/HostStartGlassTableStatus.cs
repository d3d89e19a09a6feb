/*
 * Network message with type id 56 carrying one bool start flag, written by Serialize and read back
 * from offset 0, with TimeoutMs set to 3000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HostStartGlassTableStatus : NetworkMessage
    {
        public HostStartGlassTableStatus(bool isStarted)
        {
            IsStarted = isStarted;
        }

        public HostStartGlassTableStatus(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            IsStarted = reader.ReadBoolean();
        }

        public override byte TypeId
        {
            get { return 56; }
        }

        public bool IsStarted { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 3000; }
        }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(IsStarted));
        }
    }
}
