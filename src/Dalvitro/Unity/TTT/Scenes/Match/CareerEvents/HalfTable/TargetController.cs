/*
 * Owns the four targets of a half-table event (one large, two medium, one small) and gives each a
 * placer that moves it within its own rectangle. Each placer's check keeps its target clear of the
 * other three, and each target's hits go to the callback given for its size. RunIntroAnimation
 * shuffles the targets, OnPreCountdown stops that and fades them in one second apart, and Start
 * begins each placer's hit-and-reposition cycle. Ball contact counts only while hits are allowed.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class TargetController : IDisposable
    {
        private readonly TargetFactory factory;
        private readonly Target lrg;
        private readonly TargetPlacer lrgPlacer;
        private readonly Target md1;
        private readonly TargetPlacer md1Placer;
        private readonly Target md2;
        private readonly TargetPlacer md2Placer;
        private readonly Target sml;
        private readonly TargetPlacer smlPlacer;
        /// <summary>
        /// False by default, so TestForBallContact ignores the ball until AllowHits is called.
        /// </summary>
        private bool allowHits;

        /// <summary>
        /// Rejects the proposed circle if DistanceFromEdgeOf any of the other three circles is
        /// below 0.23; for example 0.2 fails and 0.23 passes.
        /// </summary>
        private static bool ValidatePosition(Circle prop, Circle a, Circle b, Circle c)
        {
            if (a.DistanceFromEdgeOf(prop) < 0.23f)
            {
                return false;
            }

            if (b.DistanceFromEdgeOf(prop) < 0.23f)
            {
                return false;
            }

            if (c.DistanceFromEdgeOf(prop) < 0.23f)
            {
                return false;
            }

            return true;
        }

        public TargetController(HalfTableEventConfig config,
            Action onSmallHit, Action onMediumHit,
            Action onLargeHit)
        {
            factory = new TargetFactory();

            lrg = factory.CreateLarge();
            md1 = factory.CreateMedium1();
            md2 = factory.CreateMedium2();
            sml = factory.CreateSmall();

            // Both medium targets report through the same callback, so the caller cannot tell them
            // apart.
            lrg.HitByBall += onLargeHit;
            md1.HitByBall += onMediumHit;
            md2.HitByBall += onMediumHit;
            sml.HitByBall += onSmallHit;

            // A null time-to-live in the config gives a StaticTargetPlacer, and a value gives a
            // DecayingTargetPlacer. The lambdas read the other targets' Circle at each call, so
            // validation uses their current positions.
            lrgPlacer = TargetPlacer.Create(lrg, config.LargeTargetTimeToLive,
                new Point(-1.9f, -0.7f), new Point(1.9f, 0.9f),
                prop => ValidatePosition(prop, md1.Circle, md2.Circle, sml.Circle));

            // The medium areas lie on opposite sides, x from -2 to -0.8 and from 0.8 to 2, so the
            // two never share a region. The small target's area spans almost the whole range.
            md1Placer = TargetPlacer.Create(md1, config.MediumTargetTimeToLive,
                new Point(-2f, -0.8f), new Point(-0.8f, 1.05f),
                prop => ValidatePosition(prop, lrg.Circle, md2.Circle, sml.Circle));

            md2Placer = TargetPlacer.Create(md2, config.MediumTargetTimeToLive,
                new Point(0.8f, -0.8f), new Point(2f, 1.05f),
                prop => ValidatePosition(prop, lrg.Circle, md1.Circle, sml.Circle));

            smlPlacer = TargetPlacer.Create(sml, config.SmallTargetTimeToLive,
                new Point(-2.1f, -0.9f), new Point(2.1f, 1.15f),
                prop => ValidatePosition(prop, lrg.Circle, md1.Circle, md2.Circle));

            // Listed smallest first. The lambda builds a new array on every call, so the bounds
            // stay current.
            TargetsProvider = new TargetsProvider(() => new ITargetBounds[] { sml.Circle, md1.Circle, md2.Circle, lrg.Circle });
        }

        public TargetsProvider TargetsProvider { get; private set; }

        public void AllowHits()
        {
            allowHits = true;
        }

        public void Dispose()
        {
            factory.DisposeIfNotNull();
            lrg.DisposeIfNotNull();
            md1.DisposeIfNotNull();
            md2.DisposeIfNotNull();
            sml.DisposeIfNotNull();
            lrgPlacer.DisposeIfNotNull();
            md1Placer.DisposeIfNotNull();
            md2Placer.DisposeIfNotNull();
            smlPlacer.DisposeIfNotNull();
        }

        public void IgnoreHits()
        {
            allowHits = false;
        }

        /// <summary>
        /// Stops every intro shuffle first, then fades in the large, medium 1, medium 2 and small
        /// targets one second apart, about three seconds in total.
        /// </summary>
        public IEnumerator OnPreCountdown()
        {
            lrgPlacer.StopIntroAnimation();
            md1Placer.StopIntroAnimation();
            md2Placer.StopIntroAnimation();
            smlPlacer.StopIntroAnimation();

            lrgPlacer.FadeIn();
            yield return new WaitForSeconds(1.0f);

            md1Placer.FadeIn();
            yield return new WaitForSeconds(1.0f);

            md2Placer.FadeIn();
            yield return new WaitForSeconds(1.0f);

            smlPlacer.FadeIn();
        }

        public void Pause()
        {
            lrgPlacer.Pause();
            md1Placer.Pause();
            md2Placer.Pause();
            smlPlacer.Pause();
        }

        public void Resume()
        {
            lrgPlacer.Resume();
            md1Placer.Resume();
            md2Placer.Resume();
            smlPlacer.Resume();
        }

        /// <summary>
        /// Starts four independent coroutines. Each runs until its shuffle ends or OnPreCountdown
        /// stops it.
        /// </summary>
        public void RunIntroAnimation()
        {
            lrgPlacer.RunIntroAnimation().Asynchronously();
            md1Placer.RunIntroAnimation().Asynchronously();
            md2Placer.RunIntroAnimation().Asynchronously();
            smlPlacer.RunIntroAnimation().Asynchronously();
        }

        public void SetMultiplier(int m)
        {
            lrg.SetMultiplier(m);
            md1.SetMultiplier(m);
            md2.SetMultiplier(m);
            sml.SetMultiplier(m);
        }

        public void Start()
        {
            lrgPlacer.Begin();
            md1Placer.Begin();
            md2Placer.Begin();
            smlPlacer.Begin();
        }

        /// <summary>
        /// Tests the smallest target first and stops at the first hit, so one ball position scores
        /// at most one target, and the smaller wins if several are touched.
        /// </summary>
        public void TestForBallContact(Vector3 ballPos)
        {
            if (!allowHits)
            {
                return;
            }

            if (sml.TestForHit(ballPos))
            {
                return;
            }

            if (md1.TestForHit(ballPos))
            {
                return;
            }

            if (md2.TestForHit(ballPos))
            {
                return;
            }

            lrg.TestForHit(ballPos);
        }
    }
}
