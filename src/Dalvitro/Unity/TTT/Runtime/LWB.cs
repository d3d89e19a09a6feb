/*
 * Holds three per-frame limiters that share one scheme. Each call adds Time.deltaTime to a running
 * timer, samples 0.5 * resetStick along SmoothCurve of that timer, and takes the change since the
 * previous call as the allowed step, capped at angularResist * factor per second. While the input
 * is still larger than the step, the result is the scaled step; otherwise it is the input itself,
 * so the value eases in and then settles. Each instance keeps its own timer, so it serves one
 * movement and is meant to be called once per frame.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AssistZMover
    {
        // Movement
        private readonly float _resetStick;

        private readonly float _angularResist;

        private float _stick;
        private float _vel;

        private float _toStickTime;

        private bool _passedTop;

        public AssistZMover(float resetStick,  float angularResist)
        {
            _resetStick = resetStick;
            _angularResist = angularResist;
        }

        public float CalculateAssistZMove(
            float currentZPos,
            float factorAtPos,
            float factor
            )
        {
            var dt = Time.deltaTime;
            _toStickTime += dt;

            var prevStick = _stick;
            _stick = (0.5f * _resetStick) * _toStickTime.SmoothCurve();

            var deltaStick = _stick - prevStick;

            // Unlike the two tapers, the speed compared against the cap here is already multiplied
            // by factor.
            var vel = (deltaStick / dt) * factor;
            var velClamp = _angularResist * factor;

            if (!_passedTop && factor > 0.99f && vel > velClamp)
            {
                _passedTop = true;
            }

            // Example: angularResist 2, factor 1, dt 0.02 and deltaStick 0.05 give vel 2.5, which
            // is not below velClamp 2, so the step is 2 * 0.02 = 0.04.
            _vel = vel < velClamp ? (deltaStick * factor) : (velClamp * dt);
            
            // With a step of 0.04 and factorAtPos -1, a z of 0.5 returns -0.04, while a z of 0.03
            // is returned as it is.
            return Mathf.Abs(currentZPos) > _vel ? factorAtPos * _vel : currentZPos;
        }

    }

    public sealed class ForceTaper
    {
         // Movement
        private readonly float _resetStick;

        private readonly float _angularResist;

        private float _stick;
        private float _dir;
        private float _toStickTime;

        private bool _passedTop;

        public ForceTaper(float resetStick,  float angularResist)
        {
            _resetStick = resetStick;
            _angularResist = angularResist;
        }

        
        public float AttractTaper(
            float force,
            float origin,
            float factor
            )
        {
            var dt = Time.deltaTime;
            _toStickTime += dt;

            var prevStick = _stick;
            _stick = (0.5f * _resetStick) * _toStickTime.SmoothCurve();

            var deltaStick = _stick - prevStick;

            var velClamp = _angularResist * factor;
            // Raw speed, compared against a cap that does include factor, so a factor of 0.5
            // halves only the cap.
            var vel = (deltaStick / dt);

            if (!_passedTop && factor > 0.99f && vel > velClamp)
            {
                _passedTop = true;
            }

            _dir = vel < velClamp ? (deltaStick * factor) : (velClamp * dt);
            return Mathf.Abs(force) > _dir ? _dir * origin : force;
        }

       
    }

    public sealed class SecondaryForceTaper
    {
         // Movement
        private readonly float _resetStick;

        private readonly float _angularResist;

        private float _stick;
        private float _dir;
        private float _toStickTime;

        private bool _passedTop;

        public SecondaryForceTaper(float resetStick,  float angularResist)
        {
            _resetStick = resetStick;
            _angularResist = angularResist;
        }

        
        public float AttractTaper(
            float force,
            float origin,
            float factor
            )
        {
            var dt = Time.deltaTime;
            _toStickTime += dt;

            var prevStick = _stick;
            _stick = (0.5f * _resetStick) * _toStickTime.SmoothCurve();

            var deltaStick = _stick - prevStick;

            var velClamp = _angularResist * factor;
            var vel = (deltaStick / dt);

            if (!_passedTop && factor > 0.99f && vel > velClamp)
            {
                _passedTop = true;
            }

            // Same step rule as ForceTaper.AttractTaper: the result is step * origin while |force|
            // exceeds the step, else force unchanged.
            _dir = vel < velClamp ? (deltaStick * factor) : (velClamp * dt);

            return Mathf.Abs(force) > _dir ? _dir * origin : force;
        }

       
    }
}
