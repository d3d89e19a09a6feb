/*
 * Provides the shared front end for remote configuration. Construction triggers a first fetch.
 * Each typed getter returns a delegate that, on every call, asks the subclass's DoGet method for a
 * value and its source, and falls back to the caller's default. Fetch and read failures are logged
 * rather than thrown, so a getter delegate returns a value even when the subclass throws.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
	[Logger(LogLevels.Debug, "/logs/remoteConfig.log")]
	public abstract class RemoteConfigAdapterBase : IRemoteConfigAdapter
	{
		protected readonly Logger logger;

		protected RemoteConfigAdapterBase()
		{
			logger = M.Log4Type<RemoteConfigAdapterBase>();
			// Fetch runs here, before any subclass constructor body has executed. A subclass's
			// DoFetch therefore must not depend on fields that its own constructor assigns.
			Fetch();
		}

		public void Fetch()
		{
			logger.Debug("Fetching remote config values.");
			try
			{
				DoFetch();
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Unable to fetch RemoteConfig.");
			}
		}

		/// <summary>
		/// Nothing is read now. Each invocation of the returned delegate reads again, so it
		/// reflects whatever values are active at that moment.
		/// </summary>
		public Func<bool> GetBool(string key, bool defaultValue)
		{
			return () =>
				GetOrDefault<bool>(key, DoGetBool, defaultValue);
		}

		public Func<float> GetFloat(string key, float defaultValue)
		{
			return () =>
				GetOrDefault<float>(key, DoGetFloat, defaultValue);
		}

		public Func<int> GetInt(string key, int defaultValue)
		{
			return () =>
				GetOrDefault<int>(key, DoGetInt, defaultValue);
		}

		public Func<string> GetString(string key, string defaultValue)
		{
			return () =>
				GetOrDefault<string>(key, DoGetString, defaultValue);
		}

		T GetOrDefault<T>(string key, GetDelegate<T> doGetValue, T defaultValue)
		{
			var retVal = defaultValue;
			try
			{
				if (doGetValue == null)
				{
					throw new ArgumentException("doGetValue delegate must not be null!");
				}
				
				T value;
				var status = doGetValue(key, out value);

				// Only remote or configured-default values are accepted. A static source (key
				// present in neither) or Unknown keeps the caller's defaultValue. For example, a
				// missing bool key with defaultValue true yields true.
				if (status == Status.FromRemote || status == Status.FromDefault)
				{
					retVal = value;
				}

				// The raw value is logged even when it was discarded in favour of defaultValue.
				logger.Debug("Get: {0,-6} {1,-40} {2,-10} {3}", typeof(T).ToString(), key, value, status);
			}
			catch (Exception ex)
			{
				logger.Error(ex, "Error getting {0} with key: {1}. Using default value: {2}", typeof(T).ToString(), key, defaultValue);
			}

			return retVal;
		}

		protected abstract void DoFetch();
		protected abstract Status DoGetBool(string key, out bool value);
		protected abstract Status DoGetFloat(string key, out float value);
		protected abstract Status DoGetInt(string key, out int value);
		protected abstract Status DoGetString(string key, out string value);
		
		private delegate Status GetDelegate<T>(string key, out T val);
		
		protected enum Status
		{
			Unknown,
			FromRemote,
			FromDefault,
			FromStatic
		}
	}
}
