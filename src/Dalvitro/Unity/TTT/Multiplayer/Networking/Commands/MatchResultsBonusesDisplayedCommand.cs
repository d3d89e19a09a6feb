/*
 * Adds no fields, so it differs from other acknowledgable commands only by its code. The
 * byte-array constructor leaves all reading of received bytes to the base class.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class MatchResultsBonusesDisplayedCommand : AcknowledgableCommand {
        public MatchResultsBonusesDisplayedCommand() {}
        public MatchResultsBonusesDisplayedCommand(byte[] bytes) : base(bytes) {}

        public const byte IntroducingCode = Codes.MatchResultsBonusesDisplayedCommand;
        public override byte Code {
            get { return Codes.MatchResultsBonusesDisplayedCommand; }
        }
    }
}
