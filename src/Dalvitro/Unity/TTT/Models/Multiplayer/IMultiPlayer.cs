/*
 * Base player state for the match player interfaces. Prestige and skin can be set; bat, flag,
 * name, card, reputation and warning are read-only. Results holds the post-match figures.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public interface IMultiPlayer
    {
        byte BatId { get; }
        ushort FlagCode { get; }
        string Name { get; }
        Domain.PlayerCards PlayerCard { get; }
        uint Prestige { get; set; }
        uint Reputation { get; }
        IMatchResultsPlayer Results { get; }
        ushort SkinId { get; set; }
        Warnings Warning { get; }
    }
}
