/*
 * Packs a ushort claim id, a one-byte target id and the hit time, which is stored as the 64-bit
 * value from ToBinary. The byte constructor reads the three fields in the order OnSerialise writes
 * them. FromBinary restores the time together with its Kind. ToString prints all three fields.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Asks for a target to be awarded. ClaimId links this request to the response and any revoke.
    /// </summary>
    public class GlassTableClaimTargetCommand : Command {
        public GlassTableClaimTargetCommand(ushort claimId, byte targetId, DateTime hitTime) {
            ClaimId = claimId;
            TargetId = targetId;
            HitTime = hitTime;
        }

        public GlassTableClaimTargetCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            ClaimId = d.GetUInt16();
            TargetId = d.GetByte();
            HitTime = DateTime.FromBinary(d.GetInt64());
        }

        public const byte IntroducingCode = Codes.GlassTableClaimTargetCommand;
        public override byte Code {
            get { return Codes.GlassTableClaimTargetCommand; }
        }

        public ushort ClaimId { get; private set; }

        public DateTime HitTime { get; private set; }

        protected override int? Ttl {
            get { return 200; }
        }

        public byte TargetId { get; private set; }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(ClaimId).Add(TargetId).Add(HitTime.ToBinary());
        }

        /// <summary>
        /// The mm:ss.fff format drops the hours and the date, so two hit times exactly an hour
        /// apart print the same.
        /// </summary>
        public override string ToString() {
            return
                "GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}\r\n    TargetId: {1}\r\n    HitTime:  {2}"
                    .Fill(ClaimId, TargetId, HitTime.ToString("mm:ss.fff"));
        }
    }
}
