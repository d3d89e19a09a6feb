/*
 * Shows rewarded ads with reward and completion callbacks and an optional limiter, or unrewarded
 * ads, and reports whether each kind can show, plus the targeting switch.
 */
using System;
using Dalvitro.Unity.TTT.Services.Adverts.Limiters;

namespace Dalvitro.Unity.TTT.Services.Adverts
{
	/**
	 * Manages ad placement viewing.
	 */
	public interface IAdvertService : IAdSettingsToggler
	{
		void ShowRewardedAd( AdPlacement placement, Action applyReward, Action onComplete, IAdLimiter limiter = null );
		void ShowUnrewardedAd( AdPlacement placement, Action onComplete );
		
		bool CanShowRewardedAd { get; }
		bool CanShowUnrewardedAd { get; }
	}
}
