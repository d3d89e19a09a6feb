/*
 * Versus-match settings set once in the constructor: an arena id that may be null, a bat id and a
 * best-of count.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class VsConfigData
    {
        public VsConfigData(byte? arenaId, byte batId, byte bestOf)
        {
            ArenaId = arenaId;
            BatId = batId;
            BestOf = bestOf;
        }

        public byte? ArenaId { get; private set; }
        public byte BatId { get; private set; }
        public byte BestOf { get; private set; }
    }
}
