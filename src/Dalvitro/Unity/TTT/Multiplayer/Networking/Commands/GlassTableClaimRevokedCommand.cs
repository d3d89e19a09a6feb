/*
 * Tells the peer that a claim is revoked, identifying it only by a 16-bit ClaimId. OnSerialise
 * writes that one ushort, and the byte-array constructor reads it back with a Deserialiser, so the
 * ushort must stay the whole payload on both sides.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class GlassTableClaimRevokedCommand : Command {
        public GlassTableClaimRevokedCommand(ushort claimId) {
            ClaimId = claimId;
        }

        public GlassTableClaimRevokedCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            ClaimId = d.GetUInt16();
        }

        public const byte IntroducingCode = Codes.GlassTableClaimRevokedCommand;
        public override byte Code {
            get { return Codes.GlassTableClaimRevokedCommand; }
        }

        public ushort ClaimId { get; private set; }

        protected override int? Ttl {
            get { return 100; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(ClaimId);
        }

        public override string ToString() {
            return "GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}".Fill(ClaimId);
        }
    }
}
