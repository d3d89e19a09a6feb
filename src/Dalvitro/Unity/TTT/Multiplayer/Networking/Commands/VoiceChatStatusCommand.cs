/*
 * Carries one Connecting flag. OnSerialise writes it as a bool, and the byte constructor reads it
 * back with GetBool, so the payload is that single value. Its code comes from Message.Codes rather
 * than the unqualified Codes.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Has the longest Ttl among these commands, 3000.
    /// </summary>
    public class VoiceChatStatusCommand : Command {
        public VoiceChatStatusCommand(bool connecting) {
            Connecting = connecting;
        }

        public VoiceChatStatusCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            Connecting = d.GetBool();
        }

        public const byte IntroducingCode = Message.Codes.VoiceChatStatusCommand;
        public override byte Code {
            get { return Message.Codes.VoiceChatStatusCommand; }
        }

        public bool Connecting { get; private set; }

        protected override int? Ttl {
            get { return 3000; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(Connecting);
        }
    }
}
