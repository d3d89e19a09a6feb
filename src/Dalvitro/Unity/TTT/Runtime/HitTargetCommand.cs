/*
 * Network message with type id 47 reporting a hit: a ushort claim id, a byte target id and the hit
 * time, in that order on the wire. It has a timeout of 200 and a three-line ToString.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HitTargetCommand : NetworkMessage
    {
        public HitTargetCommand(ushort claimId, byte targetId, DateTime hitTime)
        {
            ClaimId = claimId;
            TargetId = targetId;
            HitTime = hitTime;
        }

        public HitTargetCommand(byte[] payload)
        {
            PacketReader reader = new PacketReader(payload, 0);
            ClaimId = reader.ReadUInt16();
            TargetId = reader.ReadByte();
            // ToBinary packs the ticks and DateTimeKind into one Int64, and FromBinary rebuilds
            // the DateTime from it.
            HitTime = DateTime.FromBinary(reader.ReadInt64());
        }

        public override byte TypeId
        {
            get { return 47; }
        }

        public ushort ClaimId { get; private set; }

        public DateTime HitTime { get; private set; }

        protected override int? TimeoutMs
        {
            get { return 200; }
        }

        public byte TargetId { get; private set; }

        protected override byte[] Serialize()
        {
            return Packet.Writer.ToBytes(Packet.Write(ClaimId).Write(TargetId).Write(HitTime.ToBinary()));
        }

        public override string ToString()
        {
            // The time shows only minutes, seconds and milliseconds, so hours and the date are
            // dropped.
            return Strings.Format(
                "GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}\r\n    TargetId: {1}\r\n    HitTime:  {2}",
                ClaimId, TargetId, HitTime.ToString("mm:ss.fff"));
        }
    }
}
