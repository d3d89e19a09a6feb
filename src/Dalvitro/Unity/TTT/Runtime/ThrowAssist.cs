/*
 * Steers a thrown object toward a target by rewriting its velocity through caller-supplied getters
 * and setters. Begin stores the callbacks, scales the assist by how far the target's z lies beyond
 * 2, optionally corrects the velocity at once, and subscribes OnUpdate to the game loop. OnUpdate
 * then applies three vertical corrections and stops. Boost replaces the assist with a one-off
 * velocity change, while Pause, Resume, Stop and Dispose control the per-frame work.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ThrowAssist : IThrowAssist, IDisposable
    {
        private readonly bool correctOnBegin;
        private readonly float strength;
        /// <summary>
        /// Stored negated, so the -1 passed by TweenFactory makes OnUpdate wait for positive z.
        /// </summary>
        private readonly int direction;
        private int correctionCount;
        private float heightDivisor;
        private Func<Vector3> getPosition;
        private Func<Vector3> getVelocity;
        private Action onBoosted;
        private bool isPaused;
        private float factor;
        private float threshold;
        private bool isActive;
        private Vector3 target;
        private Action<Vector3> setVelocity;

        public ThrowAssist(float strength, int direction, bool correctOnBegin)
        {
            this.strength = strength;
            this.correctOnBegin = correctOnBegin;
            factor = MathEx.Lerp(MathEx.Max(strength, 0f), 1f, 2f);
            this.direction = direction * -1;
        }

        private static Vector3 RaiseUntilReachable(Vector3 target, Vector3 position, Vector3 velocity)
        {
            float range = Ballistics.Distance(position, target);
            // Adds 0.05 to the vertical speed at most 100 times, so the largest lift is 5.
            for (int attempt = 0; attempt < 100 && !Ballistics.Reaches(position, velocity, range); attempt++)
            {
                velocity = velocity.WithY(y => y + 0.05f);
            }

            return velocity;
        }

        public float Strength
        {
            get { return this.strength; }
        }

        public void Dispose()
        {
            isActive = false;
            Unsubscribe();
        }

        public void Boost()
        {
            Stop();
            if (getVelocity == null)
            {
                return;
            }

            Vector3 velocity = getVelocity();
            // Horizontal speed gains 40% and vertical speed drops 28%: (1, 5, 10) becomes (1.4,
            // 3.6, 14).
            Vector3 boosted = new Vector3(velocity.x * 1.4f, velocity.y * 0.72f, velocity.z * 1.4f);
            setVelocity(boosted);
            onBoosted();
        }

        public void Pause()
        {
            if (!isActive || isPaused)
            {
                return;
            }

            isPaused = true;
        }

        public void Resume()
        {
            if (!isActive || !isPaused)
            {
                return;
            }

            isPaused = false;
        }

        public void Begin(Func<Vector3> velocity, Func<Vector3> position, Vector3 target,
            Action<Vector3> setVelocity, Action onBoosted)
        {
            if (MathEx.Approximately(MathEx.Lerp(MathEx.Max(strength, 0f), 1f, 2f), 1f, 5))
            {
                return;
            }

            if (isActive)
            {
                return;
            }

            isActive = true;
            getVelocity = velocity;
            getPosition = position;
            this.target = target;
            this.setVelocity = setVelocity;
            this.onBoosted = onBoosted;
            // This is 0 when |target.z| is 2 or less and 1 at about 4.496, with no cap above that:
            // a target z of 7 gives about 2.
            float distanceFactor = MathEx.Max(MathEx.Abs(target.z) - 2f, 0f) / 2.4959998f;
            // This rewrites factor from the strength, so each Begin starts from the full value.
            factor = 1f + (MathEx.Lerp(MathEx.Max(strength, 0f), 1f, 2f) - 1f) * distanceFactor;
            // With no extra factor, the method returns before subscribing, so no per-frame
            // correction runs.
            if (MathEx.Approximately(factor, 1f, 5))
            {
                return;
            }

            if (correctOnBegin)
            {
                CorrectVelocity(velocity, setVelocity);
            }

            correctionCount = 0;
            threshold = 0.02f;
            heightDivisor = 1.5f;
            Subscribe();
        }

        public void Stop()
        {
            if (!isActive)
            {
                return;
            }

            isActive = false;
            Unsubscribe();
        }

        private void CorrectVelocity(Func<Vector3> velocity, Action<Vector3> apply)
        {
            Vector3 scaled = velocity().WithX(x => x * factor).WithZ(z => z * factor);
            Vector3 corrected = RaiseUntilReachable(target, getPosition(), scaled);
            apply(corrected);
        }

        private void OnUpdate()
        {
            if (!isActive || isPaused)
            {
                return;
            }

            Vector3 position = getPosition();
            // Corrections wait until z times direction passes threshold, which starts at 0.02 and
            // then takes each correction's drop value.
            if (position.z * direction <= threshold)
            {
                return;
            }

            Vector3 velocity = getVelocity();
            float distance = (target.WithY(0f) - position.WithY(0f)).magnitude;
            float speed = MathEx.Max(velocity.WithY(0f).magnitude, 0.0001f);
            float time = MathEx.Max(distance / speed, 0.0001f);
            float drop = (position.y - target.y) / heightDivisor;
            float gravity = Physics.gravity.magnitude;
            // Vertical speed that moves the object down by drop over time t under gravity. Take y
            // 1 above the target with 2 units to go at speed 4: t is 0.5, and with divisor 1 the
            // new upward speed is about 0.45 at g 9.81. With divisor 1.5, only two thirds of the
            // height is aimed for.
            float verticalSpeed = (drop - 0.5f * gravity * MathEx.Square(time)) / time;
            threshold = drop;
            setVelocity(velocity.WithY(-verticalSpeed));
            // The first two corrections use divisor 1.5 and the third uses 1; after that, Stop
            // ends the assist.
            if (++correctionCount == 2)
            {
                heightDivisor = 1f;
                return;
            }

            if (correctionCount == 3)
            {
                Stop();
            }
        }

        private void Subscribe()
        {
            GameLoop.Instance.Updated += OnUpdate;
        }

        private void Unsubscribe()
        {
            GameLoop.Instance.Updated -= OnUpdate;
        }
    }
}
