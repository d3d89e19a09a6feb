/*
 * Reports whether an ad may be watched and records that one was.
 */
namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
	public interface IAdLimiter
	{
		bool CanWatchAd { get; }
		
		void AdvertWatched();
	}
}
