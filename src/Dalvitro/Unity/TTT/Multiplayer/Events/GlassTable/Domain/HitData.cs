using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class HitData
    {
        public readonly Vector3 TargetPos;              // Target position on the far side of the glass table
        /// <summary>
        /// Approximate only, because it is based on clock-converted network timing.
        /// </summary>
        public readonly DateTime ImpactTime;            // The approximate point in time when the ball hits the target

        public HitData(Vector3 targetPos, DateTime impactTime)
        {
            TargetPos = targetPos;
            ImpactTime = impactTime;
        }
    }
}
