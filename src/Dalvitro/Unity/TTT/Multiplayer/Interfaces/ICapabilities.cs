/*
 * Session limits: the highest arena id, the highest skin id and a player name pattern string.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface ICapabilities
    {
        int MaxArenaId { get; }
        ushort MaxSkinId { get; }
        string PlayerNamePattern { get; }
    }
}
