/*
 * Builds a stun shot. The factory keeps its settings and creates a new StunHandler for each turn,
 * so each shot draws its own random _shared value between the two radii, once, in the handler's
 * constructor. That single value then drives the default pir factor, the speed and the depth of
 * the target, which ties all three together within one shot.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    [ShortGameFactory]
    public sealed class StunFactory : IShortGameFactory
    {
        private readonly float _maxRadius;
        private readonly float _minRadius;
        private readonly float _forwardSpeed;
        private readonly PositionBall _position;
        private readonly float? _levelFactor;
       

        public StunFactory(float forwardSpeed, float minRadius, float maxRadius, PositionBall position = PositionBall.Any , float? levelFactor = null)
        {
            _forwardSpeed = forwardSpeed;
            _minRadius = minRadius;
            _maxRadius = maxRadius;
            _position = position;
            _levelFactor = levelFactor;
        }

        public ITurnHandler GenerateTurnHandler()
        {
            return new StunHandler(_forwardSpeed,_minRadius,_maxRadius,_position, _levelFactor);
        }
    }

    public sealed class StunHandler : DirectedShotHandler
    {
        private readonly float _shared;

        public StunHandler(float forwardSpeed, float minRadius, float maxRadius,
            PositionBall position = PositionBall.Any,  float? levelFactor = null) :
                base("Stun", forwardSpeed, position)
        {
             _shared = UnityEngine.Random.Range(minRadius, maxRadius);
            // A supplied levelFactor replaces the value derived from _shared and forwardSpeed.
            var prefSpeed = levelFactor ?? _shared.ClampedLerp(forwardSpeed.ClampedLerp(1f, 0.55f), forwardSpeed.ClampedLerp(0.7f, 0.45f));
            prefedPirFactor = prefSpeed;
        }

        protected override float GetSpeed(PlayerInfo opponent)
        {
            var speed = _shared.ClampedLerp(forward.ClampedLerp(5.5f, 12f), forward.ClampedLerp(9f, 12f));
            // A spawn z beyond 4.496 raises the speed: z 6.496 gives (6.496 - 4.496) / 20 = 0.1,
            // so the multiplier is FClamp(1f) of 1.1, while z 4.496 gives 1 exactly.
            var addVelocity = opponent.SpawnPos.z - 4.496f;
            addVelocity /= 20f;
            speed *= (1 + addVelocity).FClamp(1f);
            return speed;
        }

        protected override IBallAnimation GetSpinRange(PlayerInfo opponent, Vector3 cBallDir)
        {
            return new SpinAnimation(0.02f, 15, new Vector3(0f, 0.07f, 0.14f * opponent.Direction));
        }
        protected override Vector3 PreferedDirection(PlayerInfo opponent)
        {
           // Uses the same _shared as GetSpeed, so depth and speed come from one random draw.
           var backRand = _shared.ClampedLerp(1.5f, depth - 0.3f);
            
            return new Vector3(GetRandomSideness(), 2.498f, backRand * -opponent.Direction);
        }
    }
}
