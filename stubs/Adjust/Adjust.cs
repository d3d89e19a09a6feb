// Stand-in for the Adjust SDK: takes the configuration and the events and sends nothing.
using System;

namespace com.adjust.sdk
{
	public class AdjustConfig
	{
		public AdjustConfig(string appToken, AdjustEnvironment environment) { }

		public void setLogDelegate(Action<string> logDelegate) { }
	}

	public class AdjustEvent
	{
		public AdjustEvent(string eventToken) { }

		public void setRevenue(double amount, string currency) { }

		public void setTransactionId(string transactionId) { }
	}

	public static class AdjustAndroid
	{
		public static void Start(AdjustConfig adjustConfig) { }

		public static void TrackEvent(AdjustEvent adjustEvent) { }
	}
}
