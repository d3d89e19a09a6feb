/*
 * An acknowledgable command with no fields of its own. The byte-array constructor hands received
 * bytes straight to the base class.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class EventLoadedCommand : AcknowledgableCommand {
        public EventLoadedCommand() {}
        public EventLoadedCommand(byte[] bytes) : base(bytes) {}

        public const byte IntroducingCode = Codes.EventLoaded;
        public override byte Code {
            get { return Codes.EventLoaded; }
        }
    }
}
