/*
 * Carries a score for a target hit. The value constructor stores it, OnSerialise writes it, and
 * the byte constructor reads it back with GetUInt32. The Ttl override returns 200, and ToString
 * labels the score.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Sends the score as a uint over four bytes.
    /// </summary>
    public class GlassTableTargetHitCommand : Command {
        public GlassTableTargetHitCommand(uint score) {
            Score = score;
        }

        public GlassTableTargetHitCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            // The payload holds nothing else, so this one read consumes everything OnSerialise
            // wrote.
            Score = d.GetUInt32();
        }

        public const byte IntroducingCode = Codes.GlassTableTargetHitCommand;
        public override byte Code {
            get { return Codes.GlassTableTargetHitCommand; }
        }

        public uint Score { get; private set; }

        protected override int? Ttl {
            get { return 200; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(Score);
        }

        public override string ToString() {
            return "GlassTableTargetHitCommand:\r\n    Score:  {0}".Fill(Score);
        }
    }
}
