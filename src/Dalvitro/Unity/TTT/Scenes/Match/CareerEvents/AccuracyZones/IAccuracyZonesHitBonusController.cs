/*
 * Accuracy zone hit bonus tracker. Configure takes an int Action to add time and an Action taking
 * an int and a Vector3, and it returns the interface so calls can chain. Misses and zone hits at a
 * position are then recorded.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public interface IAccuracyZonesHitBonusController
    {
        IAccuracyZonesHitBonusController Configure(System.Action<int> addTime,
                                                   System.Action<int, Vector3> writeBonus);

        void RecordMiss();

        void RecordZoneHit(Vector3 position);
    }
}
