/*
 * An acknowledgable command with no fields. The default constructor is used for sending, and the
 * byte-array constructor passes received bytes to the base class.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class ScreenLoadedCommand : AcknowledgableCommand {
        public ScreenLoadedCommand() {}
        public ScreenLoadedCommand(byte[] bytes) : base(bytes) {}

        public const byte IntroducingCode = Codes.ScreenLoadedCommand;
        public override byte Code {
            get { return Codes.ScreenLoadedCommand; }
        }
    }
}
