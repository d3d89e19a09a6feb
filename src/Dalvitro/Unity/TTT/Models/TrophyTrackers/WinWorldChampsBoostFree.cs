/*
 * Persists a boost-used flag scoped to the world championships. TournamentStarted clears the flag
 * only for that event's id, and Test returns false for any other id. BoostUsed marks the flag
 * whichever event is running, unless the trophy is already won.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinWorldChampsBoostFree : TrophyTracker
    {
        const string key = "Trophies.WinWorldChampsBoostFree.BoostUsed";

        readonly ILocalStore localStore;

        public WinWorldChampsBoostFree(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        public void BoostUsed()
        {
            if (trophy.IsWon)
                return;
            localStore.SaveBool(key, true);
        }

        public void TournamentStarted(int id)
        {
            if (trophy.IsWon)
                return;

            if (CareerEventProvider.WorldChampionshipsId != id)
                return;
            
            localStore.SaveBool(key, false);
        }

        /// <summary>
        /// A boost in an earlier event does not count, because TournamentStarted for the
        /// championships resets the flag to false. A missing key still reads as used, and success
        /// deletes the key.
        /// </summary>
        protected override bool Test(int id)
        {
            if (CareerEventProvider.WorldChampionshipsId != id)
                return false;

            bool won = !localStore.LoadBool(key, true);
            if (won)
                localStore.DeleteKey(key);
            return won;
        }
    }
}
