/*
 * Base for CPU bat strategies. Each strategy returns a target bat position from a parameter
 * snapshot, and Allow, which returns true unless overridden, decides whether a strategy may be
 * used.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
    public abstract class BatMovementStrategy : IBatMovementStrategy
    {
        protected float g;

        protected BatMovementStrategy()
        {
            // Gravity is read once here, so a later change to Physics.gravity won't reach g.
            g = Physics.gravity.magnitude;
        }

        public abstract Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p);

        public virtual bool Allow(Widgets.IBall ball, Widgets.IBat bat)
        {
            return true;
        }
    }
}
