/*
 * Warning card levels, from None at 0 through Yellow to Red.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public enum Warnings
    {
        None,
        Yellow,
        Red
    }
}
