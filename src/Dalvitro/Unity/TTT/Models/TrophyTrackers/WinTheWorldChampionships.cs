/*
 * Invokes the won callback with its id whenever Track receives the world championships event id.
 * Other ids are ignored, and nothing is stored, so repeat calls invoke the callback again.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinTheWorldChampionships
    {
        readonly int id;
        readonly Action<int> onTrophyWon;

        public WinTheWorldChampionships(int id, Action<int> onTrophyWon)
        {
            this.id = id;
            this.onTrophyWon = onTrophyWon;
        }

        public void Track(int eventId)
        {
            if (eventId != CareerEventProvider.WorldChampionshipsId)
                return;

            onTrophyWon.Invoke(id);
        }
    }
}
