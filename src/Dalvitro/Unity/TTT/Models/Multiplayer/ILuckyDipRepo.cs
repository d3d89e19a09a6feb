/*
 * Returns the lucky dip range for a given uint prestige value.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public interface ILuckyDipRepo
    {
        LuckyDipRange GetRangeFor(uint prestige);
    }
}
