/*
 * Sends the bat to one fixed position chosen at construction and ignores all ball and bat state in
 * the parameters.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public class GoTo : BatMovementStrategy
    {
        private readonly Vector3 location;

        public GoTo(Vector3 location)
        {
            this.location = location;
        }

        public override Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p)
        {
            return location;
        }
    }
}
