/*
 * A message with an empty payload, so only its Heartbeat code travels. ToString returns a fixed
 * name.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    public class HeartbeatMessage : Message {
        protected override byte[] OnSerialise() {
            return new byte[0];
        }

        public const byte IntroducingCode = Codes.Heartbeat;
        public override byte Code {
            get { return Codes.Heartbeat; }
        }

        public override string ToString() {
            return "HeartbeatMessage";
        }
    }
}
