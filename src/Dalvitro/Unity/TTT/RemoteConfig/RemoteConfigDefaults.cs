/*
 * Builds the dictionary of fallback remote config values, keyed by RemoteConfigKeys, and logs each
 * entry at debug level as it is added. Create is the only way to get an instance, so Values always
 * holds the full default set.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Services.Adverts;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
	public class RemoteConfigDefaults
	{
		/// <summary>
		/// Pads the type to 6 characters and the key to 40 so that log lines align.
		/// </summary>
		private const string SetLogMessage = "Set: {0,-6} {1,-40} {2}";

		private readonly Logger logger;

		private RemoteConfigDefaults()
		{
			logger = M.Log4Type<RemoteConfigAdapterBase>();
			Values = new Dictionary<string, object>();
		}

		/// <summary>
		/// Filled with Dictionary.Add, so setting the same key twice throws ArgumentException.
		/// </summary>
		public Dictionary<string, object> Values { get; }

		public static RemoteConfigDefaults Create()
		{
			var info = new RemoteConfigDefaults();

			info.SetDefaultFloat(RemoteConfigKeys.PlayTimeBetweenInterstitialAdsInMinutes, 3f);
			info.SetDefaultInt(RemoteConfigKeys.AdDelayPostInstallInMinutes, 20);
			info.SetDefaultInt(RemoteConfigKeys.DartsOfFuryDelayPostInstall, 1440);
			info.SetDefaultFloat(RemoteConfigKeys.MaxBoostLevel, 12f);
			info.SetDefaultFloat(RemoteConfigKeys.RewardedAdCooldownInMinutes, 2f);
			info.SetDefaultInt(RemoteConfigKeys.InitialBoost, 3);
			info.SetDefaultInt(RemoteConfigKeys.MaxRewardedAdsPerDay, 10);

			SetDefaultAdPlacements(info);
			SetDefaultAdRewards(info);

			return info;
		}

		private void SetDefaultBool(string key, bool value)
		{
			logger.Debug(SetLogMessage, "BOOL", key, value);
			Values.Add(key, value);
		}

		private void SetDefaultFloat(string key, float? value)
		{
			// A null value is skipped rather than stored; a non-null float? boxes to a plain float
			// in Values.
			if (value.HasValue)
			{
				logger.Debug(SetLogMessage, "FLOAT", key, value);
				Values.Add(key, value);
			}
		}

		private void SetDefaultInt(string key, int? value)
		{
			if (value.HasValue)
			{
				logger.Debug(SetLogMessage, "INT", key, value);
				Values.Add(key, value);
			}
		}

		private void SetDefaultString(string key, string value)
		{
			if (value != null)
			{
				logger.Debug(SetLogMessage, "STRING", key, value);
				Values.Add(key, value);
			}
		}

		private static void SetDefaultAdPlacements(RemoteConfigDefaults defaults)
		{
			// Adds one enabled flag per AdPlacement enum value, so adding a placement to the enum
			// adds its default automatically.
			foreach (AdPlacement placement in System.Enum.GetValues(typeof(AdPlacement)))
				defaults.SetDefaultBool(RemoteConfigKeys.AdPlacementId(placement), true);
		}

		private static void SetDefaultAdRewards(RemoteConfigDefaults defaults)
		{
			// These numbers match the fallbacks passed in AdWatchProvider.Initialise; keep both in
			// step.
			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_Club1, 300);
			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_Club2, 300);

			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_National1, 600);
			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_National2, 600);

			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_International1, 1000);
			defaults.SetDefaultInt(RemoteConfigKeys.AdReputationReward_International2, 1000);
		}
	}
}
