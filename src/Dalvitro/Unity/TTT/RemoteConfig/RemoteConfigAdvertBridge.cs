/*
 * Decides per ad placement, through a remote config flag that defaults to true, whether an ad is
 * shown. It then picks rewarded or unrewarded display depending on whether a reward callback was
 * supplied.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Services.Adverts;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
	public class RemoteConfigAdvertBridge : IRemoteConfigAdvertBridge
	{
		readonly IAdvertService advertService;
		readonly IRemoteConfigAdapter remoteConfigAdapter;

		public RemoteConfigAdvertBridge(IAdvertService advertService, IRemoteConfigAdapter remoteConfigAdapter)
		{
			this.advertService = advertService;
			this.remoteConfigAdapter = remoteConfigAdapter;
		}

		public void ShowAdForPlacement(AdPlacement placement, Action onComplete, Action applyReward = null)
		{
			if (ShouldShowAd(placement))
			{
				ShowAd(placement, onComplete, applyReward);
			}
			else if (onComplete != null)
			{
				onComplete();
			}
		}

		private bool ShouldShowAd(AdPlacement placement)
		{
			// The delegate is created and invoked at once, so every call reads the current flag
			// for this placement's key.
			return remoteConfigAdapter.GetBool(RemoteConfigKeys.AdPlacementId(placement), true).Invoke();
		}
		
		/// <summary>
		/// A null applyReward selects an unrewarded ad. Otherwise applyReward is handed to the
		/// rewarded ad along with onComplete.
		/// </summary>
		private void ShowAd(AdPlacement placement, Action onComplete, Action applyReward)
		{
			if (applyReward == null)
			{
				advertService.ShowUnrewardedAd(placement, onComplete);
				return;
			}
			advertService.ShowRewardedAd(placement, applyReward, onComplete);
		}
	}
}
