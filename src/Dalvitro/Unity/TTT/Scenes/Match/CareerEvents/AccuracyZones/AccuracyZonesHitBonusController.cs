/*
 * Turns a streak of zone hits into a bonus of 1, then 2, then at most 3 per hit, and hands each
 * bonus to an add-time callback and to a callback that shows it at the hit position; a miss ends
 * the streak.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesHitBonusController : IAccuracyZonesHitBonusController
    {
        private Action<int> addTime;
        private Action<int, Vector3> writeBonus;
        private int bonus, contiguousHits;


        /// <summary>
        /// Must run before RecordZoneHit, which invokes both callbacks; it returns itself so it can
        /// be chained.
        /// </summary>
        public IAccuracyZonesHitBonusController Configure(Action<int> addTime, Action<int, Vector3> writeBonus)
        {
            this.addTime = addTime;
            this.writeBonus = writeBonus;

            return this;
        }

        public void RecordMiss()
        {
            contiguousHits = 0;
        }

        public void RecordZoneHit(Vector3 position)
        {
            // Example: consecutive hits give 1, 2, 3, 3, and so on; after a miss the next hit
            // gives 1 again.
            if (++contiguousHits == 1) bonus = 1;
            else bonus = (bonus + 1).Cap(3);

            addTime(bonus);
            writeBonus(bonus, position);
        }
    }
}
