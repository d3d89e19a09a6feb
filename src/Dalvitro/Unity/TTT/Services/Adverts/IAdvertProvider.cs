/*
 * Shows an ad for a placement with a limiter and watched and completion callbacks, plus a
 * write-only targeting switch.
 */
using System;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;

namespace Dalvitro.Unity.TTT.Services.Adverts
{
	public interface IAdvertProvider
	{
		void ShowAd( AdPlacement placement, Action onWatched, IAdLimiter limiter, Action onComplete );

		bool ShowTargetedAds { set; }
	}
}
