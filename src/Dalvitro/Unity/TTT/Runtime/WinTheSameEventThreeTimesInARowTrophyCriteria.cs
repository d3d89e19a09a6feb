/*
 * Awards the trophy after three wins in a row in the same zone, keeping the zone and the win count
 * in the game data service. SetZoneId stores a new zone and resets the count to 0; it does nothing
 * for a repeated zone or when BuildConfig.IsCadence is set. MetCriteria fails for any other zone.
 * For the stored zone, stored counts 0 and 1 become 1 and 2, and a stored 2 becomes 3, which
 * removes both keys and returns true.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WinTheSameEventThreeTimesInARowTrophyCriteria : TrophyCriteria
    {
        private readonly IGameDataService m_GameService;

        private static string CountKey = "Trophies.WinTheSameEventThreeTimesInARow.Count";
        private static string EventKey = "Trophies.WinTheSameEventThreeTimesInARow.Event";

        public WinTheSameEventThreeTimesInARowTrophyCriteria(int trophyId, System.Action<int> trophyAwardedCallback)
            : base(trophyId, trophyAwardedCallback)
        {
            m_GameService = Config.Data<IGameDataService>();
        }

        public void SetZoneId(int zoneId)
        {
            if (BuildConfig.IsCadence)
            {
                return;
            }

            int previousZoneId = m_GameService.GetInt(EventKey, int.MinValue);

            if (previousZoneId == zoneId)
            {
                return;
            }

            m_GameService.SetInt(EventKey, zoneId);
            m_GameService.SetInt(CountKey, 0);
        }

        protected override bool MetCriteria(int zoneId)
        {
            int previousZoneId = m_GameService.GetInt(EventKey, int.MinValue);

            if (previousZoneId != zoneId)
            {
                return false;
            }

            int winCount = m_GameService.GetInt(CountKey, 0) + 1;

            if (winCount < 3)
            {
                m_GameService.SetInt(CountKey, winCount);
                return false;
            }

            // With both keys removed, MetCriteria returns false until SetZoneId stores a zone
            // again, unless the zone passed is int.MinValue.
            m_GameService.Remove(CountKey);
            m_GameService.Remove(EventKey);
            return true;
        }
    }
}
