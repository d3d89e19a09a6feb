/*
 * Adapts Firebase Remote Config to the base adapter. Defaults are registered and fetches are
 * started only after the Firebase initialiser signals readiness. Each typed getter reads the
 * currently active value and maps its Firebase source to the base class's Status.
 */
using System;
using Firebase.RemoteConfig;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
	public class FirebaseRemoteConfigAdapter : RemoteConfigAdapterBase
	{
		/// <summary>
		/// Fetched values can be served from cache for up to one hour (3600 seconds) before a fetch
		/// goes back to the server.
		/// </summary>
		const int cacheExpiryTimeSeconds = 3600;

		public FirebaseRemoteConfigAdapter(RemoteConfigDefaults defaults)
		{
			// The base constructor has already called Fetch before this body runs, so the fetch's
			// wait on initialisation is registered before this one.
			SL.Get<IFirebaseInitialiser>().WaitForInitialisation(() =>
				FirebaseRemoteConfig.SetDefaults(defaults.Values));
		}

		protected override void DoFetch()
		{
			// ContinueWith activates the fetched values once FetchAsync finishes, whatever its
			// outcome. Until then, getters see the values that were already active, or the
			// defaults.
			SL.Get<IFirebaseInitialiser>().WaitForInitialisation(() =>
				FirebaseRemoteConfig.FetchAsync(TimeSpan.FromSeconds(cacheExpiryTimeSeconds)).ContinueWith(t => FirebaseRemoteConfig.ActivateFetched()));
		}

		protected override Status DoGetBool(string key, out bool value)
		{
			var configValue = FirebaseRemoteConfig.GetValue(key);
			
			value = configValue.BooleanValue;
			return GetStatus(configValue.Source);
		}

		protected override Status DoGetFloat(string key, out float value)
		{
			var configValue = FirebaseRemoteConfig.GetValue(key);

			value = (float) configValue.DoubleValue;
			return GetStatus(configValue.Source);
		}

		protected override Status DoGetInt(string key, out int value)
		{
			var configValue = FirebaseRemoteConfig.GetValue(key);

			value = (int) configValue.LongValue;
			return GetStatus(configValue.Source);
		}

		protected override Status DoGetString(string key, out string value)
		{
			var configValue = FirebaseRemoteConfig.GetValue(key);

			value = configValue.StringValue;
			return GetStatus(configValue.Source);
		}
		
		static Status GetStatus(ValueSource source)
		{
			switch (source)
			{
				case ValueSource.RemoteValue:
					return Status.FromRemote;

				case ValueSource.DefaultValue:
					return Status.FromDefault;

				case ValueSource.StaticValue:
					return Status.FromStatic;

				default:
					return Status.Unknown;
			}
		}
	}
}
