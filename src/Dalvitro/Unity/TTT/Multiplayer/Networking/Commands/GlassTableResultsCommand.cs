/*
 * Carries a single uint score. OnSerialise writes it and the byte constructor reads it back with
 * GetUInt32, so both directions use the same field.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Uses the default Ttl, unlike the other glass table commands.
    /// </summary>
    public class GlassTableResultsCommand : Command {
        /// <summary>
        /// No range check is made, so any uint from 0 to 4294967295 is stored as given.
        /// </summary>
        public GlassTableResultsCommand(uint score) {
            Score = score;
        }

        public GlassTableResultsCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            Score = d.GetUInt32();
        }

        public const byte IntroducingCode = Codes.GlassTableResultsCommand;
        public override byte Code {
            get { return Codes.GlassTableResultsCommand; }
        }

        public uint Score { get; private set; }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(Score);
        }
    }
}
