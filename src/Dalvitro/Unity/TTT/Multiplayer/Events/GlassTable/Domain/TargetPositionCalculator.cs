/*
 * Picks random positions for a target by rejection sampling. It draws a point inside the target's
 * min/max box and keeps it only if the target's bounds there stay at least 0.23 from every
 * target's current bounds. Pending positions count here, because Bounds reflects them.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class TargetPositionCalculator : YObject
    {
        const int maxPositionAttempts = 30000;
        readonly IList<ITarget> targets;

        public TargetPositionCalculator(IDisposer disposer, IList<ITarget> targets) : base(disposer)
        {
            this.targets = targets;
        }

        public Point GetRandomPositionFor(ITarget t)
        {
            float x;
            float y;
            bool success;

            var tries = 0;

            // The post-increment check lets the body run up to 30001 times. If no point passes,
            // the last one drawn is returned without having passed validation.
            do
            {
                x = Random.Range(t.MinPos.x, t.MaxPos.x);
                y = Random.Range(t.MinPos.y, t.MaxPos.y);

                success = ValidatePosition(t, x, y);
                if (success)
                {
                    break;
                }
            } while (tries++ < maxPositionAttempts);

            return new Point(x, y);
        }

        bool ValidatePosition(ITarget target, float x, float y)
        {
            ITargetBounds aBounds = target.GetBoundsFor(x, y);

            // When t is in the list it is checked against itself too, so the new spot must also
            // clear t's current or pending bounds.
            foreach (var b in targets)
            {
                if (b.Bounds.DistanceFromEdgeOf(aBounds) < 0.23f)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
