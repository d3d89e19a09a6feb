/*
 * Multiplayer game kinds: Versus is set to 0, so MiniGame is 1.
 */
namespace Dalvitro.Unity.TTT.Multiplayer
{
    public enum GameType
    {
        Versus = 0,
        MiniGame
    }
}
