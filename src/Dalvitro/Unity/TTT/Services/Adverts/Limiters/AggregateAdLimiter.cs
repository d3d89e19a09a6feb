/*
 * Combines limiters: an ad is allowed only if every inner limiter allows it, and a watch
 * notification is forwarded to each one. With no limiters, CanWatchAd is true.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Services.Adverts.Limiters
{
  public class AggregateAdLimiter : IAdLimiter
  {
    private readonly IEnumerable<IAdLimiter> limiters;

    public AggregateAdLimiter(params IAdLimiter[] limiters)
    {
      this.limiters = limiters;
    }

    public bool CanWatchAd { get { return limiters.All(l => l.CanWatchAd); } }

    public void AdvertWatched()
    {
      foreach (var limiter in limiters)
      {
        limiter.AdvertWatched();
      }
    }
  }
}
