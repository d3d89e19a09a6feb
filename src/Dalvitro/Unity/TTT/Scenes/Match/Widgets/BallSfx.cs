/*
 * Turns ball contacts into positioned sound effects whose volume and pitch scale with the impact.
 * The bat sound has its own emitter and plays on every call. Floor, net and surface sounds are
 * built on a second shared emitter, and each goes through its own SoundStabFrequencyLimiter to
 * thin out rapid repeats. Near-side and far-side hits share one limiter. Dispose releases the four
 * effects, then the two emitters.
 */
using System;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class BallSfx :IDisposable
    {
        private readonly IInstance batEmitter;
        private readonly ISoundEffect batEffect;
        private readonly ISoundEffect floorEffect;
        /// <summary>
        /// Floor, net and surface each have their own limiter, so a net hit does not block a floor
        /// sound that follows within the limiter window.
        /// </summary>
        private readonly SoundStabFrequencyLimiter floorLimiter;
        private readonly ISoundEffect netEffect;
        private readonly SoundStabFrequencyLimiter netLimiter;
        private readonly ISoundEffect surfaceEffect;
        private readonly IInstance surfaceEmitter;
        private readonly SoundStabFrequencyLimiter surfaceLimiter;

        public BallSfx()
        {
            batEmitter = new EmptyInstance("Ball_BatAudioEmitter");
            surfaceEmitter = new EmptyInstance("Ball_SurfaceAudioEmitter");

            batEffect = Sfx.Ball.BatContact(batEmitter);
            floorEffect = Sfx.Ball.FloorContact(surfaceEmitter);
            netEffect = Sfx.Ball.NetContact(surfaceEmitter);
            surfaceEffect = Sfx.Ball.SurfaceContact(surfaceEmitter);

            floorLimiter = new SoundStabFrequencyLimiter(floorEffect);
            netLimiter = new SoundStabFrequencyLimiter(netEffect);
            surfaceLimiter = new SoundStabFrequencyLimiter(surfaceEffect);
        }

        public void Dispose()
        {
            batEffect.DisposeIfNotNull();
            floorEffect.DisposeIfNotNull();
            netEffect.DisposeIfNotNull();
            surfaceEffect.DisposeIfNotNull();
            batEmitter.DisposeIfNotNull();
            surfaceEmitter.DisposeIfNotNull();
        }

        public void HitByBat(Vector3 position, Vector3 velocity)
        {
            // Only horizontal speed counts: Y is zeroed before the magnitude is taken, and that
            // magnitude goes through Floor(5) and then has 5 subtracted.
            var forceMag = velocity.SetY(0).magnitude.Floor(5) - 5;
            // Volume input is forceMag/11 and pitch input is forceMag/20, so forceMag 5.5 gives
            // 0.5 and 0.275 before UnitScaleToRange(0.1f, 1) and UnitScaleToRange(1, 1.4f) are
            // applied.
            var volumeMultiplier = (forceMag / 11).UnitScaleToRange(0.1f, 1).Cap(1.3f);
            var pitchMultiplier = (forceMag / 20).UnitScaleToRange(1, 1.4f);

            batEmitter.Position = position;
            batEffect.Pitch = pitchMultiplier;
            batEffect.VolumeMultiplier = volumeMultiplier;
            batEffect.Play();
        }

        public void HitFarSide(Vector3 position, Vector3 impactForceSum)
        {
            HitSurface(position, impactForceSum);
        }

        public void HitFloor(Vector3 position, Vector3 impactForceSum)
        {
            // The impact magnitude is divided by 25 before Collar(0.5f, 1f), so a sum of magnitude
            // 20 gives 0.8 here; the net divides by 20 instead, so the same impact gives 1 there.
            var volumeMultiplier = (impactForceSum.magnitude/25).Collar(0.5f, 1f);

            floorLimiter.Play(position, volumeMultiplier, 1);
        }

        public void HitNearSide(Vector3 position, Vector3 impactForceSum)
        {
            HitSurface(position, impactForceSum);
        }

        public void HitNet(Vector3 position, Vector3 impactForceSum)
        {
            var volumeMultiplier = (impactForceSum.magnitude/20).Collar(0.5f, 1f);

            netLimiter.Play(position, volumeMultiplier, 1);
        }

        private void HitSurface(Vector3 position, Vector3 impactForceSum)
        {
            var force = impactForceSum.magnitude;
            // Surface volume may reach 1.4 rather than 1. Pitch uses force capped at 40, so a
            // force of 20 gives 0.5, and any force of 40 or more gives 1, before
            // UnitScaleToRange(1, 1.2f).
            var volumeMultiplier = (force/25).Collar(0.5f, 1.4f);
            var pitchMultiplier = (force.Cap(40)/40).UnitScaleToRange(1, 1.2f);

            surfaceLimiter.Play(position, volumeMultiplier, pitchMultiplier);
        }
    }
}
