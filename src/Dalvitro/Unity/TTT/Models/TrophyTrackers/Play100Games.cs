/*
 * Counts Test calls in the local store and returns true on the hundredth call. It then deletes the
 * key, so counting starts again from 0.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Play100Games : TrophyTracker
    {
        const string key = "Trophies.Play100Games.Count";

        readonly ILocalStore localStore;

        public Play100Games(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        protected override bool Test()
        {
            if (IncrementCountAndReturn() < 100)
                return false;

            localStore.DeleteKey(key);
            return true;
        }

        /// <summary>
        /// Reads with a default of 0, so the first call after a reset saves and returns 1, and the
        /// hundredth returns 100.
        /// </summary>
        int IncrementCountAndReturn()
        {
            int count = localStore.LoadInt(key, 0);
            localStore.SaveInt(key, ++count);
            return count;
        }
    }
}
