/*
 * A command with no payload, so its code is its only data. Its Ttl of 1000 is the largest of the
 * Ttl overrides shown here.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class DisconnectCommand : Command {
        public const byte IntroducingCode = Codes.DisconnectCommand;
        public override byte Code {
            get { return Codes.DisconnectCommand; }
        }

        protected override int? Ttl {
            get { return 1000; }
        }
    }
}
