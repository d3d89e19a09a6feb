/*
 * Holds the string keys used to read values from remote config. What must match the remote values
 * are the strings, not the constant names, so MaxBoostLevel reads "boost_shot_count".
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Services.Adverts;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
    internal static class RemoteConfigKeys
    {
	    public const string PlayTimeBetweenInterstitialAdsInMinutes = "play_time_between_interstitial_ads";
	    public const string AdDelayPostInstallInMinutes = "ad_delay_post_install";
	    public const string DartsOfFuryDelayPostInstall = "dof_delay_post_install";
	    public const string MaxBoostLevel = "boost_shot_count";
		public const string RewardedAdCooldownInMinutes = "rewarded_ad_cooldown";
        public const string InitialBoost = "initial_boost";
        public const string MaxRewardedAdsPerDay = "max_rewarded_ads_per_day";

		// ad rewards
		public const string AdReputationReward_Club1 = "ad_reputation_reward_club_1";
		public const string AdReputationReward_Club2 = "ad_reputation_reward_club_2";

		public const string AdReputationReward_National1 = "ad_reputation_reward_national_1";
		public const string AdReputationReward_National2 = "ad_reputation_reward_national_2";

		public const string AdReputationReward_International1 = "ad_reputation_reward_international_1";
		public const string AdReputationReward_International2 = "ad_reputation_reward_international_2";

	    /// <summary>
	    /// The {0,2:D2} format pads the placement's integer value to two digits, so a value of 3
	    /// gives ad_placement_03_enabled.
	    /// </summary>
	    public static string AdPlacementId(AdPlacement placement) => "ad_placement_{0,2:D2}_enabled".Fill((int) placement);
    }
}
