/*
 * Plays one reused target-hit sound whose pitch rises with each consecutive hit. On a miss it
 * plays a depleted sound, but only if a streak was running, and then resets the streak.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesSoundEffects : IDisposable
    {
        private readonly ISoundEffect soundEffect;
        private int hitCount;


        public AccuracyZonesSoundEffects()
        {
            soundEffect = Effects.TargetHit(false);
        }

        public void Dispose()
        {
            soundEffect.DisposeIfNotNull();
        }

        public void PlayHit()
        {
            ++hitCount;
            // Example: the 1st hit plays at pitch 1.05 and the 14th at 1.7; from then on the pitch
            // stays at 1.7.
            soundEffect.Pitch = 1 + (hitCount / 20f).Cap(0.7f);
            soundEffect.Play();
        }

        public void PlayMiss()
        {
            if (hitCount > 0) Effects.Depleted().Play();
            hitCount = 0;
        }
    }
}
