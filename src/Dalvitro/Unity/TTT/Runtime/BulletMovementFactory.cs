/*
 * Builds a BulletMovement whose speed is forwardSpeed scaled by pirFactor passed through
 * ClampedLerp(0.1f, 0.65f), with -1 as its second argument every time.
 */
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BulletMovementFactory : IBallMovementFactory
    {
        public BulletMovementFactory()
        {
        }

        public ISingleBallMovement Create(float forwardSpeed, float pirFactor)
        {
            var calcSpeed = forwardSpeed * pirFactor.ClampedLerp(0.1f, 0.65f);
            var bis = new BulletMovement(calcSpeed, -1);
            return bis;
        }

    }
}
