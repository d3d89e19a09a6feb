/*
 * Forwards Adjust start-up and event tracking calls unchanged to the Android Adjust bindings
 * through the shared adapter interface.
 */
using com.adjust.sdk;
using com.adjust.sdk.purchase;
using Dalvitro.Unity.TTT.Adjust;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Adjust
{
	public class AdjustAdapterAndroid : IAdjustAdapter
	{
		public void Start(AdjustConfig adjustConfig)
		{
			AdjustAndroid.Start(adjustConfig);
		}

		public void TrackEvent(AdjustEvent adjustEvent)
		{
			AdjustAndroid.TrackEvent(adjustEvent);
		}
	}
}
