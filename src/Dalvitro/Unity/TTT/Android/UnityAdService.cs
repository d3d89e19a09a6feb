using System;
using Dalvitro.Unity.TTT.Services.Adverts;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Dalvitro.Unity.TTT.Android
{
    public class UnityAdService : IUnityAdService
    {
        public UnityAdService(string gameId)
        {
#if UNITY_ANDROID
            Advertisement.Initialize(gameId);
#endif
        }

        public void ShowAd(
            string placementId,
            Action onFinish,
            Action onSkip,
            Action onFail,
            Action onUnavailable)
        {
#if UNITY_ANDROID
			if (!Advertisement.IsReady(placementId))
			{
				onUnavailable?.Invoke();
				return;
			}

			var options = new ShowOptions
			{
				resultCallback = result =>
				{
					switch (result)
					{
					    case ShowResult.Finished:
					        onFinish();
					        break;
					    case ShowResult.Skipped:
					        onSkip();
					        break;
					    default:
					        onFail();
					        break;
					}
				}
			};

			Advertisement.Show(placementId, options);
#endif
        }

        public bool ShowTargetedAds
        {
            set
            {
#if UNITY_ANDROID
				var gdpr = new MetaData("gdpr");
				gdpr.Set("consent", value.ToString().ToLower());
				Advertisement.SetMetaData(gdpr);
#endif
            }
        }
    }
}
