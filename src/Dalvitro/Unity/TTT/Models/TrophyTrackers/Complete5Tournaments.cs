/*
 * Keeps a persisted count of Test calls and returns true on the fifth. It then deletes the key, so
 * the count restarts from the store's default of 0.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Complete5Tournaments : TrophyTracker
    {
        const string key = "Trophies.Complete5Tournaments.Count";

        readonly ILocalStore localStore;

        public Complete5Tournaments(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        protected override bool Test()
        {
            if (IncrementCountAndReturn() < 5)
                return false;

            localStore.DeleteKey(key);
            return true;
        }

        /// <summary>
        /// Increments before saving, so the returned value already includes this call; for example,
        /// the fifth call saves and returns 5.
        /// </summary>
        int IncrementCountAndReturn()
        {
            int count = localStore.LoadInt(key, 0);
            localStore.SaveInt(key, ++count);
            return count;
        }
    }
}
