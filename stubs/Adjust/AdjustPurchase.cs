// Stand-in for the Adjust purchase SDK: there is no verification server, so every purchase comes back not verified.
using System;

namespace com.adjust.sdk.purchase
{
	public class ADJPConfig
	{
		public ADJPConfig(string appToken, ADJPEnvironment environment)
		{
			this.appToken = appToken;
			this.environment = environment;
		}

		public string appToken;
		public ADJPEnvironment environment;
		public ADJPLogLevel? logLevel;
	}

	public class ADJPVerificationInfo
	{
		public int StatusCode { get; set; }
		public string Message { get; set; }
		public ADJPVerificationState VerificationState { get; set; }
	}

	public class AdjustPurchaseAndroid
	{
		public void Init(ADJPConfig config) { }

		public void VerifyPurchaseAndroid(string itemSku, string itemToken, string developerPayload, Action<ADJPVerificationInfo> callback)
		{
			// The callback runs inside this call; the real SDK answers later, after its server
			// replies.
			callback(new ADJPVerificationInfo { Message = "No verification server.", VerificationState = ADJPVerificationState.ADJPVerificationStateNotVerified });
		}
	}
}
