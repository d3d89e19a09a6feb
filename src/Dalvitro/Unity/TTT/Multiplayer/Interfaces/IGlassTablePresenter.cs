/*
 * Forfeit presenter for the glass table event that also exposes its session.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IGlassTablePresenter : IEventPresenter
    {
        ISession Session { get; }
    }
}
