using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT
{
    public abstract class Configuration : IConfiguration
    {

        public int CopyrightYear
        {
            // Taken from the device's local date at read time, not fixed when the app is built.
            get { return DateTime.Today.Year; }
        }

        public string DefaultName
        {
            // Looked up through the translations provider on every read rather than cached.
            get { return TempTranslationsProvider.Get("CommonTranslations.Default_Name"); }
        }

        public string EmailAddress
        {
            get { return "support@studio.example"; }
        }

        public string FacebookUrl
        {
            get { return "https://www.facebook.com/example.studio"; }
        }

        public string ForumAvailableUrl
        {
            get { return "https://www.studio.example/_ops/ttt/forumAvailable.htm"; }
        }

        public int GameProgressUpdateWindow
        {
            get { return 1; }
        }

        public int InitialRateUsWaitPeriod
        {
            // 3 * 60 * 60 is 10800, the number of seconds in three hours.
            get { return 3 * 60 * 60; }
        }

        public string LatestNewsUrl
        {
            get { return "https://www.studio.example/_ops/ttt/latestNews.php"; }
        }

        public string NewsUrlStem
        {
            get { return "https://www.studio.example/ttt"; }
        }

        public string PrivacyPolicyUrl
        {
            get { return "http://www.studio.example/privacy-games"; }
        }

        public string PrivacyPolicyKDDIUrl
        {
            get { return "https://img.au-market.com/mapi/policy/4614500000008"; }
        }

        public int RandomBoostGiveaway
        {
            get { return 5; }
        }

        public int RateUsLaterInterval
        {
            // 2 * 60 * 60 is 7200, the number of seconds in two hours.
            get { return 2 * 60 * 60; }
        }

        public int ReturnsForBoostAward
        {
            get { return 700; }
        }

        public string TwitterUrl
        {
            get { return "https://www.twitter.com/example_studio"; }
        }

        public virtual string UnityAdsGameId
        {
            get { return string.Empty; }
        }

        public string LanrimexUrl
        {
            get { return "https://www.studio.example/_ops/ttt/forum.htm"; }
        }
    }
}
