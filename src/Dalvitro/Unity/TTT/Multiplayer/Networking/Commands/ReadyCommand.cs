/*
 * An acknowledgable command with no payload of its own. Apart from its code, it adds nothing to
 * what the base class writes and reads.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class ReadyCommand : AcknowledgableCommand {
        public ReadyCommand() {}
        public ReadyCommand(byte[] bytes) : base(bytes) {}

        public const byte IntroducingCode = Codes.ReadyCommand;
        public override byte Code {
            get { return Codes.ReadyCommand; }
        }
    }
}
