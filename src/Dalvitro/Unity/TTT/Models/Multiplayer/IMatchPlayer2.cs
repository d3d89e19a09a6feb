/*
 * Second player's match interface, adding an update of its warning card.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public interface IMatchPlayer2 : IMatchPlayer
    {
        void UpdateWarningCard(Warnings card);
    }
}
