/*
 * Presenter hooks for player one's forfeit request and for a completed forfeit.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
  public interface IEventPresenter
  {
    void P1Forfeited();

    void P1RequestedForfeit();
  }
}
