/*
 * Takes the place of the hit bonus controller where no time bonus applies: it ignores the
 * callbacks it is given and does nothing on hits or misses, so callers need no special case.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class NullAccuracyZonesHitBonusController : IAccuracyZonesHitBonusController
    {
        public IAccuracyZonesHitBonusController Configure(Action<int> addTime, Action<int, Vector3> writeBonus)
        {
            // Returns itself, so Configure chains the same way as on the real controller.
            return this;
        }

        public void RecordMiss()
        {
            // Do nothing.
        }

        public void RecordZoneHit(Vector3 position)
        {
            // Do nothing.
        }
    }
}
