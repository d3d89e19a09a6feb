/*
 * Counts Test calls in the local store and returns true on the five-hundredth call. It then
 * deletes the key, so counting starts again from 0.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Play500Rallies : TrophyTracker
    {
        const string key = "Trophies.Play500Rallies.Count";

        readonly ILocalStore localStore;

        public Play500Rallies(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        protected override bool Test()
        {
            if (IncrementCountAndReturn() < 500)
                return false;

            localStore.DeleteKey(key);
            return true;
        }

        /// <summary>
        /// Increments before saving, so the returned value already includes this call; the first
        /// call after a reset saves and returns 1.
        /// </summary>
        int IncrementCountAndReturn()
        {
            int count = localStore.LoadInt(key, 0);
            localStore.SaveInt(key, ++count);
            return count;
        }
    }
}
