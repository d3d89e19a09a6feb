/*
 * Verifies an Android purchase with the Adjust purchase SDK and hands the result to the caller
 * from OnUpdate instead of from inside the SDK callback. VerifyPurchase stores the caller's
 * callback, clears the shared result and flag, subscribes to updates, then starts verification.
 * The SDK callback only logs, stores the info and raises the flag. OnUpdate polls that flag,
 * unsubscribes, clears the stored state and invokes the callback once. Only one verification is
 * tracked at a time, so a second call replaces any pending callback.
 */
using System;
using com.adjust.sdk;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.AdjustPurchase;
using Dalvitro.Unity.TTT;
using Lanrimex.Core;
using Lanrimex.Core.Diagnostics;
using com.adjust.sdk.purchase;

namespace Dalvitro.Unity.TTT.Android.AdjustPurchase
{
	[Logger(default(LogLevels), "/logs/AdjustPurchaseAdapter.log", false, "")]
	public class AdjustPurchaseAdapterAndroid :
		Dalvitro.Unity.TTT.AdjustPurchase.AdjustPurchaseAdapter,
		IAdjustPurchaseAdapterAndroid
	{
		private readonly AdjustPurchaseAndroid _Instance;

        private readonly Logger _logger;

        /// <summary>
        /// The SDK callback writes these fields and OnUpdate reads them, so both are volatile.
        /// </summary>
        private volatile ADJPVerificationInfo _result;
        private volatile bool _signalled;

        private Action<ADJPVerificationInfo> _onComplete;

		public AdjustPurchaseAdapterAndroid()
		{
		    var config = GetConfig();
		    _Instance = new AdjustPurchaseAndroid();
		    _Instance.Init(config);
            
            _logger = Y.Log4(this);
            _logger.Info("Configuring with:");
            _logger.Info("    app token : {0}", config.appToken);
		    _logger.Info("  environment : {0}", config.environment);
		}

		public void VerifyPurchase(
            string itemSku, 
            string itemToken, 
            string developerPayload,
            Action<ADJPVerificationInfo> onComplete)
		{
		    _logger.Info("Verifying purchase:");
		    _logger.Info("     item SKU : {0}", itemSku);
		    // Logs only whether a token was given, never the token itself.
		    _logger.Info("   item token : {0}", string.IsNullOrEmpty(itemToken) ? "<none>" : "<redacted>");
		    _logger.Info("  dev payload : {0}", developerPayload);

		    _onComplete = onComplete;
		    _result = null;
		    _signalled = false;

            SubscribeToUpdate();

		    _Instance.VerifyPurchaseAndroid(
		        itemSku,
		        itemToken,
		        developerPayload,
		        info =>
		        {
		            _logger.Info("Purchase verified:");
		            _logger.Info("   status : {0}", info.StatusCode);
		            _logger.Info("    state : {0}", info.VerificationState);
		            _logger.Info("  message : {0}", info.Message);

                    _result = info;
		            _signalled = true;
		        });
		}


        protected override void OnUpdate()
        {
            if (!_signalled)
            {
                return;
            }

            _signalled = false;

            UnsubscribeFromUpdate();

            // Copies and clears the fields before invoking, so a callback that starts a new
            // verification keeps its freshly stored state.
            var callback = _onComplete;
            var info = _result;

            _onComplete = null;
            _result = null;

            callback?.Invoke(info);
        }
    }
}
