/*
 * Holds a pending claim that a target will be hit at a given time, under a ushort id. The
 * two-argument constructor draws ids from one counter shared by all instances; the other keeps an
 * id supplied by the caller, as for claims received over the network.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;

    public class Claim
    {
        private static ushort idCounter;

        public Claim(byte targetId, DateTime hitTime)
        {
            // The counter wraps from 65535 back to 0, so ids repeat after that many local claims.
            Id = idCounter++;
            TargetId = targetId;
            HitTime = hitTime;
        }

        public Claim(ushort id, byte targetId, DateTime hitTime)
        {
            Id = id;
            TargetId = targetId;
            HitTime = hitTime;
        }

        public DateTime HitTime { get; private set; }

        public ushort Id { get; private set; }
        public byte TargetId { get; private set; }
    }
}
