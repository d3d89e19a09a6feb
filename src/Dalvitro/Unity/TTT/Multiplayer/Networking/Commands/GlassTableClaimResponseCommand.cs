/*
 * Carries a ushort claim id and a bool saying whether a strike is allowed. OnSerialise writes the
 * id and then the flag, and the byte constructor reads them in that order, so the two must change
 * together. Ttl is 150.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Reply to a claim, matched to it by ClaimId.
    /// </summary>
    public class GlassTableClaimResponseCommand : Command {
        public GlassTableClaimResponseCommand(ushort claimId, bool isStrikeAllowed) {
            ClaimId = claimId;
            IsStrikeAllowed = isStrikeAllowed;
        }

        public GlassTableClaimResponseCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            ClaimId = d.GetUInt16();
            IsStrikeAllowed = d.GetBool();
        }

        /// <summary>
        /// Code repeats this constant's value, so keep the two in step.
        /// </summary>
        public const byte IntroducingCode = Codes.GlassTableClaimResponseCommand;
        public override byte Code {
            get { return Codes.GlassTableClaimResponseCommand; }
        }

        public ushort ClaimId { get; private set; }

        public bool IsStrikeAllowed { get; private set; }

        protected override int? Ttl {
            get { return 150; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(ClaimId).Add(IsStrikeAllowed);
        }
    }
}
