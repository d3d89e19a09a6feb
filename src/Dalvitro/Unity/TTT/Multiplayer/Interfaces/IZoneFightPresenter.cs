/*
 * Forfeit presenter for the zone fight event that also exposes its session.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IZoneFightPresenter : IEventPresenter
    {
        ISession Session { get; }
    }
}
