/*
 * Awards a trophy once every bat index has been tracked. Each index passed to TrackBat is added,
 * without duplicates, to a list held in local storage. When the list holds as many indices as
 * BatData.Count, the stored list is deleted and the callback fires with the trophy id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class PlayAndWinWithEveryBatInTheRange
    {
        private const string key = "Trophies.PlayAndWinWithEveryBatInTheRange.TokenisedList";
        private readonly ILocalStore localStore;
        private readonly int id;
        private readonly Action<int> onTrophyWon;
        private readonly TrophyState trophy;

        public PlayAndWinWithEveryBatInTheRange(int id, Action<int> onTrophyWon)
        {
            this.id = id;
            this.onTrophyWon = onTrophyWon;
            this.trophy = Settings.Career.Trophies[id];
            this.localStore = SL.Get<ILocalStore>();
        }

        public void TrackBat(int index)
        {
            if (this.trophy.IsWon) return;

            int count = this.RecordBat(index);
            if (count < BatData.Count) return;

            this.localStore.DeleteKey(key);
            this.onTrophyWon(this.id);
        }

        private int RecordBat(int index)
        {
            try
            {
                List<int> list = this.localStore.LoadIntEnumerable(key).ToList();

                // A repeated index is not saved again: tracking 2, 0, 2 leaves the list as 2, 0
                // with a count of 2.
                bool containsValue = list.Any(i => i == index);
                if (containsValue) return list.Count;

                list.Add(index);
                this.localStore.SaveIntEnumerable(key, list);

                return list.Count;
            }
            catch (Exception)
            {
                // Any storage error counts as zero, so that call cannot award the trophy.
                return 0;
            }
        }
    }
}
