/*
 * Host profile that also keeps the last arena, bat and best-of values. LastArenaId is nullable,
 * unlike the other two.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IMultiplayerHost : IPlayer
    {
        byte? LastArenaId { get; set; }
        byte LastBatId { get; set; }
        byte LastBestOf { get; set; }
    }
}
