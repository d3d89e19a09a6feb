/*
 * A plain command with no payload and no Ttl override, recognised only by its Terminate code.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class TerminateCommand : Command {
        public const byte IntroducingCode = Codes.Terminate;
        public override byte Code {
            get { return Codes.Terminate; }
        }
    }
}
