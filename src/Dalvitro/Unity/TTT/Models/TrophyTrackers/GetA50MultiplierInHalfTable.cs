/*
 * Invokes the won callback with its id whenever Track sees a multiplier of 50 or more. It keeps no
 * state, so every such call invokes the callback again.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class GetA50MultiplierInHalfTable
    {
        readonly int id;
        readonly Action<int> onTrophyWon;

        public GetA50MultiplierInHalfTable(int id, Action<int> onTrophyWon)
        {
            this.id = id;
            this.onTrophyWon = onTrophyWon;
        }

        public void Track(int multiplier)
        {
            if (multiplier < 50)
                return;

            onTrophyWon.Invoke(id);
        }
    }
}
