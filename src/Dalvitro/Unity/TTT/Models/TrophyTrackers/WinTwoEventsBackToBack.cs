/*
 * Counts consecutive wins in local storage. A loss deletes the count and a win adds one; the
 * second win in a row deletes the count and fires the callback with the trophy id. Both methods do
 * nothing once the trophy is won.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinTwoEventsBackToBack
    {
        private const string key = "Trophies.WinTwoEventsBackToBack.Count";
        private readonly ILocalStore localStore;
        private readonly int id;
        private readonly Action<int> onTrophyWon;
        private readonly TrophyState trophy;

        public WinTwoEventsBackToBack(int id, Action<int> onTrophyWon)
        {
            this.localStore = SL.Get<ILocalStore>();
            this.id = id;
            this.onTrophyWon = onTrophyWon;
            this.trophy = Settings.Career.Trophies[id];
        }

        public void TrackLoss()
        {
            if (this.trophy.IsWon) return;

            this.localStore.DeleteKey(key);
        }


        public void TrackWin()
        {
            if (this.trophy.IsWon) return;

            int count = this.IncrementCountAndReturn();
            // Example: a first win gives 1 and returns, and a second win gives 2 and awards the
            // trophy. Win, loss, win leaves the count at 1.
            if (count == 1) return;

            this.localStore.DeleteKey(key);
            this.onTrophyWon(this.id);
        }

        private int IncrementCountAndReturn()
        {
            int count = this.localStore.LoadInt(key, 0);
            this.localStore.SaveInt(key, ++count);

            return count;
        }
    }
}
