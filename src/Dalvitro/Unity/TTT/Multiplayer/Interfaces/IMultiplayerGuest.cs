/*
 * Declares an empty interface that only extends IPlayer.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IMultiplayerGuest : IPlayer
    {
    }
}
