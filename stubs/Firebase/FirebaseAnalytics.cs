// Stand-in for Firebase Analytics: takes every call and records nothing.
namespace Firebase.Analytics
{
	public sealed class Parameter
	{
		public Parameter(string name, string value) { }
		public Parameter(string name, long value) { }
		public Parameter(string name, double value) { }
	}

	/// <summary>
	/// Empty bodies; Firebase itself records these events and properties.
	/// </summary>
	public static class FirebaseAnalytics
	{
		public static void SetAnalyticsCollectionEnabled(bool enabled) { }
		public static void SetCurrentScreen(string screenName, string screenClass) { }
		public static void SetUserId(string userId) { }
		public static void SetUserProperty(string name, string property) { }
		public static void LogEvent(string name) { }
		public static void LogEvent(string name, params Parameter[] parameters) { }
	}
}
