/*
 * Network message with type id 4 carrying a GlassTableSetup, which writes itself through
 * IPacketSerializable and is rebuilt from a PacketReader on receipt. It has no TimeoutMs override,
 * so the base value applies.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HostStartsGlassTable : NetworkMessage
    {
        public HostStartsGlassTable(GlassTableSetup table)
        {
            Table = table;
        }

        public HostStartsGlassTable(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            Table = new GlassTableSetup(reader);
        }

        public override byte TypeId
        {
            get { return 4; }
        }

        public GlassTableSetup Table { get; private set; }

        public override string ToString()
        {
            return Strings.Format("[HostStartsGlassTable-> {0}]", Table);
        }

        protected override byte[] Serialize()
        {
            // The cast picks the Write overload for IPacketSerializable.
            return Packet.Writer.ToBytes(Packet.Write((IPacketSerializable)Table));
        }
    }
}
