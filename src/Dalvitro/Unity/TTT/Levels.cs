/*
 * Scene identifiers; Unsupported is 0, then MainMenu, Match and Multiplayer count up implicitly.
 */
namespace Dalvitro.Unity.TTT
{
    public enum Levels
    {
        Unsupported,

        MainMenu,

        Match,

        Multiplayer
    }
}
