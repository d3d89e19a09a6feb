/*
 * Contract for verifying an Android purchase from its SKU, token and developer payload, with the
 * outcome passed to a callback.
 */
using System;
using Dalvitro.Unity.TTT.AdjustPurchase;
using UnityEngine;
using com.adjust.sdk.purchase;

namespace Dalvitro.Unity.TTT.Android.AdjustPurchase
{
	public interface IAdjustPurchaseAdapterAndroid
	{
		void VerifyPurchase(
			string itemSku, 
			string itemToken, 
			string developerPayload,
			Action<ADJPVerificationInfo> onComplete);
	}
}
