namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// App settings: URLs, ids, the default name and numeric timing values. The numbers carry no
    /// units in this interface.
    /// </summary>
    public interface IConfiguration
    {
        #region Properties

        int CopyrightYear { get; }
        string DefaultName {get;}

        string EmailAddress { get; }

        string FacebookUrl { get; }

        string ForumAvailableUrl { get; }

        int GameProgressUpdateWindow { get; }

        int InitialRateUsWaitPeriod { get; }

        string LatestNewsUrl { get; }

        string NewsUrlStem { get; }

        string PrivacyPolicyUrl { get; }

        string PrivacyPolicyKDDIUrl { get; }

        /// <summary>
        /// Boost giveaway and award amounts, read together with ReturnsForBoostAward.
        /// </summary>
        int RandomBoostGiveaway { get; }

        int RateUsLaterInterval { get; }

        int ReturnsForBoostAward { get; }

        string TwitterUrl { get; }

        string UnityAdsGameId { get; }

        string LanrimexUrl { get; }
        #endregion

    }
}
