/*
 * Shows an ad by placement id with finish, skip, fail and unavailable callbacks, plus write-only
 * targeting.
 */
using System;

namespace Dalvitro.Unity.TTT.Services.Adverts
{
	public interface IUnityAdService
	{
		void ShowAd( string placementId, Action onFinish, Action onSkip, Action onFail, Action onUnavailable );

		bool ShowTargetedAds { set; }
	}
}
