/*
 * Persists a boost-used flag for the current tournament. TournamentStarted sets it to false,
 * BoostUsed sets it to true, and Test is true only while it is still false. Both setters do
 * nothing once the trophy is won.
 */
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinATournamentBoostFree : TrophyTracker
    {
        const string key = "Trophies.WinATournamentBoostFree.BoostUsed";

        readonly ILocalStore localStore;

        public WinATournamentBoostFree(int id, Action<int> onTrophyWon)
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

        public void TournamentStarted()
        {
            if (trophy.IsWon)
                return;
            localStore.SaveBool(key, false);
        }

        protected override bool Test()
        {
            // A missing key reads as true, so Test fails unless TournamentStarted ran first.
            // Because the key is deleted on success, another pass needs a new TournamentStarted.
            bool won = !localStore.LoadBool(key, true);
            if (won)
                localStore.DeleteKey(key);
            return won;
        }
    }
}
