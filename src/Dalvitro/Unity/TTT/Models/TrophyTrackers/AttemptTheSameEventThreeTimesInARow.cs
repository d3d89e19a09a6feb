/*
 * Tracks a streak on one event by persisting the current event id and a count in the local store.
 * EventStarted resets the count whenever a different event begins. Each Test call for the stored
 * event adds one, and the third call returns true and clears both keys.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class AttemptTheSameEventThreeTimesInARow : TrophyTracker
    {
        const string countKey = "Trophies.WinTheSameEventThreeTimesInARow.Count";
        const string eventKey = "Trophies.WinTheSameEventThreeTimesInARow.Event";

        readonly ILocalStore localStore;

        public AttemptTheSameEventThreeTimesInARow(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
            localStore = SL.Get<ILocalStore>();
        }

        public void EventStarted(int id)
        {
            if (trophy.IsWon)
                return;

            // Starting the same event again keeps the count, so only a different id breaks the
            // streak. Int32.MinValue stands for no stored event.
            if (localStore.LoadInt(eventKey, Int32.MinValue) == id)
                return;

            localStore.SaveInt(eventKey, id);
            localStore.SaveInt(countKey, 0);
        }

        protected override bool Test(int id)
        {
            if (localStore.LoadInt(eventKey, Int32.MinValue) != id)
                return false;

            // For example, after EventStarted(7), Test(7) saves counts 1 and 2, and the third call
            // returns true. After that, Test(7) returns false until EventStarted(7) stores the id
            // again.
            int count = localStore.LoadInt(countKey, 0) + 1;
            
            if (count < 3)
            {
                localStore.SaveInt(countKey, count);
                return false;
            }
            else
            {
                localStore.DeleteKey(countKey);
                localStore.DeleteKey(eventKey);
                return true;
            }
        }
    }
}
