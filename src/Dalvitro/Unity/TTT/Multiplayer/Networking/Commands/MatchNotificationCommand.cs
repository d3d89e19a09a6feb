/*
 * Sends a ushort notification id. OnSerialise writes it and the byte constructor reads it back
 * with GetUInt16. The code comes from Message.Codes, and the Ttl override returns 200.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Id is a ushort, so it allows 0 to 65535 notification ids.
    /// </summary>
    public class MatchNotificationCommand : Command {
        /// <summary>
        /// The id is stored as given, and nothing here checks it against a list of valid ids.
        /// </summary>
        public MatchNotificationCommand(ushort id) {
            Id = id;
        }

        public MatchNotificationCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            Id = d.GetUInt16();
        }

        public const byte IntroducingCode = Message.Codes.MatchNotificationCommand;
        public override byte Code {
            get { return Message.Codes.MatchNotificationCommand; }
        }

        public ushort Id { get; private set; }

        protected override int? Ttl {
            get { return 200; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(Id);
        }
    }
}
