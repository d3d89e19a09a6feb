/*
 * Never blocks an advert and ignores watch notifications.
 */
namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
  public sealed class AlwaysOnLimiter : IAdLimiter
  {
    public bool CanWatchAd { get { return true; } }
    public void AdvertWatched() { }
  }
}
