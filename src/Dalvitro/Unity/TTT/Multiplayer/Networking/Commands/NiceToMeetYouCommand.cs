/*
 * A command with no fields and no serialisation override, recognised only by its code.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class NiceToMeetYouCommand : Command {
        public const byte IntroducingCode = Codes.NiceToMeetYouCommand;
        public override byte Code {
            get { return Codes.NiceToMeetYouCommand; }
        }
    }
}
