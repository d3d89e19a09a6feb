/*
 * Counts Test calls in the local store. The seventy-fifth call saves 75, returns true and deletes
 * the key, so the next call starts again at 1.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Play75Rallies : TrophyTracker
    {
        const string key = "Trophies.Play75Rallies.Count";

        readonly ILocalStore localStore;

        public Play75Rallies(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        protected override bool Test()
        {
            if (IncrementCountAndReturn() < 75)
                return false;

            localStore.DeleteKey(key);
            return true;
        }

        /// <summary>
        /// Increments before saving, so the returned value already includes this call; a missing
        /// key reads as 0.
        /// </summary>
        int IncrementCountAndReturn()
        {
            int count = localStore.LoadInt(key, 0);
            localStore.SaveInt(key, ++count);
            return count;
        }
    }
}
