/*
 * A two-flag payload. Both bools are written and read in the same order, IsRematch first, so
 * changing the order on only one side would swap the flags on the peer.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos {
    public class GlassTableDto : IByteSerialisable {
        public GlassTableDto(bool isRematch, bool isRotated) {
            IsRematch = isRematch;
            IsRotated = isRotated;
        }

        public GlassTableDto(Deserialiser d) {
            IsRematch = d.GetBool();
            IsRotated = d.GetBool();
        }

        public bool IsRematch { get; private set; }
        public bool IsRotated { get; private set; }

        public byte[] Serialise() {
            return Serialiser.Add(IsRematch).Add(IsRotated);
        }
    }
}
