/*
 * Player profile contract: name, flag code, skin and prestige can be set, while best bat, career
 * level, card and reputation are read-only.
 */
namespace Dalvitro.Unity.TTT.Models.Domain
{
    public interface IPlayer
    {
        byte BestBatId { get; }
        CareerLevel CareerLevel { get; }
        ushort FlagCode { get; set; }
        string Name { get; set; }
        PlayerCards PlayerCard { get; }
        uint Prestige { get; set; }
        uint Reputation { get; }
        ushort SkinId { get; set; }
    }
}
