// Stand-in for Firebase Remote Config: there is no server, so each key answers the default the code set, else a static empty value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Firebase.RemoteConfig
{
	public enum ValueSource { StaticValue, RemoteValue, DefaultValue }

	public struct ConfigValue
	{
		internal ConfigValue(string value, ValueSource source)
		{
			StringValue = value ?? "";
			Source = source;
		}

		public string StringValue { get; }
		public ValueSource Source { get; }

		public bool BooleanValue { get { return bool.TryParse(StringValue, out bool b) ? b : StringValue == "1"; } }
		public double DoubleValue { get { return double.TryParse(StringValue, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0d; } }
		public long LongValue { get { return long.TryParse(StringValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l) ? l : 0L; } }
	}

	public static class FirebaseRemoteConfig
	{
		private static readonly Dictionary<string, string> defaults = new Dictionary<string, string>();

		public static void SetDefaults(IDictionary<string, object> values)
		{
			lock (defaults)
			{
				defaults.Clear();
				foreach (KeyValuePair<string, object> pair in values)
					defaults[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Completes at once without fetching, unlike Firebase, which fetches values from the
		/// server.
		/// </summary>
		public static Task FetchAsync(TimeSpan cacheExpiration) { return Task.CompletedTask; }

		/// <summary>
		/// Always false, unlike Firebase, which returns true when fetched values were activated.
		/// </summary>
		public static bool ActivateFetched() { return false; }

		public static ConfigValue GetValue(string key)
		{
			lock (defaults)
				return defaults.TryGetValue(key, out string value) ? new ConfigValue(value, ValueSource.DefaultValue) : new ConfigValue(null, ValueSource.StaticValue);
		}
	}
}
