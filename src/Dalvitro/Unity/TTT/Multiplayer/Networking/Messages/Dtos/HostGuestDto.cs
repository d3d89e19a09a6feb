using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos {
    /// <summary>
    ///     Data object encapsulating data relevant to comparing uniqueness of host-guest combinations.
    /// </summary>
    public class HostGuestDto : IByteSerialisable {
        /// <summary>
        /// Builds a value meant to differ between instances by joining three parts with '|': a new
        /// GUID, a random whole number and the seconds since app start. For example:
        /// "&lt;guid&gt;|123456|12.5".
        /// </summary>
        public HostGuestDto() {
            var guid = System.Guid.NewGuid().ToString();
            var ticks = (uint) UnityEngine.Random.Range(0, 4.2949673E+09f);
            var startTime = UnityEngine.Time.realtimeSinceStartup;
            Value = "{0}|{1}|{2}".Fill(guid, ticks, startTime);
        }

        /// <summary>
        /// Keeps the received string as it is; no parts are split out or checked.
        /// </summary>
        public HostGuestDto(Deserialiser d) {
            Value = d.GetString();
        }

        public string Value { get; private set; }

        public byte[] Serialise() {
            return Serialiser.Add(Value);
        }
    }
}
