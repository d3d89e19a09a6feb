/*
 * Carries a single crowd event between peers as a one-byte payload. The enum value is cast to a
 * byte when serialised and cast back when read, so every ProxyCrowdEvents value must fit in 0–255
 * to survive the trip.
 */
using Dalvitro.Unity.TTT.Multiplayer.Match;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class CrowdEventCommand : Command {
        public CrowdEventCommand(ProxyCrowdEvents e) {
            Event = e;
        }

        public CrowdEventCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            Event = (ProxyCrowdEvents) d.GetByte();
        }

        public const byte IntroducingCode = Codes.CrowdEventCommand;
        public override byte Code {
            get { return Codes.CrowdEventCommand; }
        }

        public ProxyCrowdEvents Event { get; private set; }

        protected override int? Ttl {
            get { return 200; }
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add((byte) Event);
        }
    }
}
