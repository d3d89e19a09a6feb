/*
 * Sends one raw state byte for the guest player. The payload is exactly that byte, and the
 * byte-array constructor reads bytes[0], so an empty array throws IndexOutOfRangeException.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    public class GuestPlayerStateMessage : Message {
        public GuestPlayerStateMessage(byte state) {
            State = state;
        }

        public GuestPlayerStateMessage(byte[] bytes) {
            State = bytes[0];
        }

        public byte State { get; private set; }

        public const byte IntroducingCode = Codes.GuestPlayerStateMessage;
        public override byte Code {
            get { return Codes.GuestPlayerStateMessage; }
        }

        protected override byte[] OnSerialise() {
            return new[] {State};
        }

        public override string ToString() {
            return "GuestPlayerStateMessage:\r\n    State: {0}".Fill(State);
        }
    }
}
