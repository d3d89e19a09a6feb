/*
 * Gives consumers the current target bounds by calling a supplied function each time, so results
 * follow the targets as they move.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class TargetsProvider
    {
        private readonly Func<ITargetBounds[]> targetsProvider;

        public TargetsProvider(Func<ITargetBounds[]> targetsProvider)
        {
            this.targetsProvider = targetsProvider;
        }

        /// <summary>
        /// Returns the target whose DistanceFromEdge to v is smallest, keeping the earlier one on
        /// ties, or a NullTargetBounds when there are no targets.
        /// </summary>
        public ITargetBounds GetTargetClosestTo(Vector3 v)
        {
            var targets = GetTargets();
            if (targets.Length == 0)
            {
                return new NullTargetBounds();
            }

            var closest = targets[0];
            var closestDistance = float.MaxValue;

            foreach (var circle in targets)
            {
                var dist = circle.DistanceFromEdge(v);
                if (dist < closestDistance)
                {
                    closestDistance = dist;
                    closest = circle;
                }
            }

            return closest;
        }

        public ITargetBounds[] GetTargets()
        {
            // ToArray copies the result, so callers cannot alter the supplier's array.
            return targetsProvider.Invoke().ToArray();
        }
    }
}
