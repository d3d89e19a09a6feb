/*
 * Carries match settings between peers as seven fields: arena index, bat id, best-of, first-to,
 * time-outs allowed, then the rematch and rotation flags. The Deserialiser constructor reads them
 * in that same order and turns the arena index back into ArenaData through ArenaData.ForArena.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos {
    public class MatchDto : IByteSerialisable {
        public MatchDto(ArenaData arena, byte batId, byte bestOf, byte firstTo, bool isRematch,
            bool rotated, byte timeOutsAllowed) {
            Arena = arena;
            BatId = batId;
            BestOf = bestOf;
            FirstTo = firstTo;
            IsRematch = isRematch;
            Rotated = rotated;
            TimeOutsAllowed = timeOutsAllowed;
        }

        /// <summary>
        /// The wire order differs from the constructor's parameter order: TimeOutsAllowed comes
        /// before the two bools, both here and in Serialise. Any change must be made in both places
        /// together.
        /// </summary>
        public MatchDto(Deserialiser d) {
            Arena = ArenaData.ForArena(d.GetByte());
            BatId = d.GetByte();
            BestOf = d.GetByte();
            FirstTo = d.GetByte();
            TimeOutsAllowed = d.GetByte();
            IsRematch = d.GetBool();
            Rotated = d.GetBool();
        }

        public ArenaData Arena { get; private set; }

        public byte BatId { get; private set; }

        public byte BestOf { get; private set; }

        public byte FirstTo { get; private set; }

        public bool IsRematch { get; private set; }

        public bool Rotated { get; private set; }

        public byte TimeOutsAllowed { get; private set; }

        public byte[] Serialise() {
            // Arena.Index is sent as a single byte, so arena indexes need to fit in 0–255 to be
            // read back by ForArena as the same arena.
            return Serialiser.Add((byte) Arena.Index)
                .Add(BatId)
                .Add(BestOf)
                .Add(FirstTo)
                .Add(TimeOutsAllowed)
                .Add(IsRematch)
                .Add(Rotated);
        }

        public override string ToString() {
            return "[MatchData-> Arena:{0}]".Fill(Arena);
        }
    }
}
