/*
 * Base for moving one target around a rectangle between min and max. It picks random spots that
 * pass a validation callback and shows the target there, and derived classes decide what happens
 * after a hit or a timeout. The disposed, paused and stopIntro flags are shared with running
 * coroutines, which check them between steps to end or wait. Create chooses the static or decaying
 * subclass by whether a time-to-live is given.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public abstract class TargetPlacer : IDisposable
    {
        private readonly Point max;
        private readonly Point min;
        protected readonly Target target;
        private readonly Func<Circle, bool> validatePos;
        private bool disposed;
        /// <summary>
        /// Protected so DecayingTargetPlacer can defer its wait while paused.
        /// </summary>
        protected bool paused;
        private bool stopIntro;

        public static TargetPlacer Create(Target target, float? ttl, Point min, Point max,
            Func<Circle, bool> validatePos)
        {
            if (ttl == null)
            {
                return new StaticTargetPlacer(target, min, max, validatePos);
            }

            return new DecayingTargetPlacer(target, ttl.Value, min, max, validatePos);
        }

        protected TargetPlacer(Target target, Point min, Point max, Func<Circle, bool> validatePos)
        {
            this.target = target;
            this.min = min;
            this.max = max;
            this.validatePos = validatePos;
            // OnHit stays subscribed for the placer's lifetime; Dispose unsubscribes it.
            target.HitByBall += OnHit;
        }

        public virtual void Begin()
        {
            target.Enable();
            target.EnsureReady();
        }

        public void Dispose()
        {
            // Set before OnDispose so any RandomlyPosition loop ends at its next check.
            disposed = true;
            OnDispose();

            target.HitByBall -= OnHit;
        }

        public void FadeIn()
        {
            // Hidden first so the target is not seen at its old spot while a new one is being
            // searched for.
            target.Hide();

            RandomlyPosition((x, y) => { target.FadeInAt(x, y); }).Asynchronously();
        }

        protected abstract void OnHit();

        public void Pause()
        {
            paused = true;
            OnPause();
        }

        public void Resume()
        {
            paused = false;
            OnResume();
        }

        public IEnumerator RunIntroAnimation()
        {
            target.Enable();

            // Up to 11 jumps, 0.35 seconds apart (about 3.85 seconds), then the target animates
            // out. stopIntro is checked around each wait and inside the placement callback,
            // because placement runs asynchronously and may finish after a stop.
            for (int i = 0; i < 11; ++i)
            {
                if (stopIntro)
                {
                    yield break;
                }

                RandomlyPosition((x, y) =>
                {
                    if (stopIntro)
                    {
                        return;
                    }

                    target.ShowAt(x, y);
                })
                    .Asynchronously();

                if (stopIntro)
                {
                    yield break;
                }
                yield return new WaitForSeconds(0.35f);
                if (stopIntro)
                {
                    yield break;
                }
            }

            target.AnimateOut(() => { });
        }

        public void StopIntroAnimation()
        {
            stopIntro = true;
            target.Hide();
        }

        protected virtual void OnDispose()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnResume()
        {
        }

        /// <summary>
        /// Searches in rounds of up to 3001 random tries. If a round fails, it waits 0.1 seconds,
        /// and keeps waiting while paused, then tries again, so it can go on until a spot frees up
        /// or the placer is disposed. The action runs only with a validated spot.
        /// </summary>
        protected IEnumerator RandomlyPosition(Action<float, float> action)
        {
            float x, y;
            x = y = 0;
            bool solved = false;
            while (!solved)
            {
                var tryCount = 0;
                do
                {
                    x = UnityEngine.Random.Range(min.x, max.x);
                    y = UnityEngine.Random.Range(min.y, max.y);
                    solved = ValidatePosition(x, y);
                    if (solved)
                    {
                        break;
                    }
                    ++tryCount;
                } while (tryCount <= 3000 && !disposed);

                if (disposed)
                {
                    yield break;
                }

                if (!solved)
                {
                    do
                    {
                        yield return new WaitForSeconds(0.1f);
                    } while (paused && !disposed);
                }
            }

            if (disposed)
            {
                yield break;
            }

            action.Invoke(x, y);
        }

        /// <summary>
        /// Converts the candidate to world space and rejects it if the new centre lies inside the
        /// target's current circle, so each move goes somewhere new. Only then is the caller's
        /// check about the other targets run.
        /// </summary>
        private bool ValidatePosition(float x, float y)
        {
            var localPosition = new Vector2(x, y);
            var worldPosition = target.TransformLocalPositionToWorld(localPosition);
            var prop = new Circle(worldPosition, target.Circle.Radius);

            if (target.Circle.Contains(worldPosition))
            {
                return false;
            }

            return validatePos(prop);
        }
    }
}
