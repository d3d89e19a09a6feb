/*
 * First player's match interface, adding a notification that serving failed.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public interface IMatchPlayer1 : IMatchPlayer
    {
        void FailedToServe();
    }
}
