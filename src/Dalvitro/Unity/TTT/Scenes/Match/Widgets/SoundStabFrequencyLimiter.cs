/*
 * Lets a sound effect play at most once per limiter window. Calls that arrive while allow is false
 * are dropped, not queued.
 */
using Dalvitro.Unity.TTT.Audio;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class SoundStabFrequencyLimiter
    {
        private readonly ISoundEffect effect;
        private readonly ReusableTimer timer;
        private bool allow;

        public SoundStabFrequencyLimiter(ISoundEffect effect)
        {
            this.effect = effect;
            timer = new ReusableTimer();

            allow = true;
        }

        public void Play(Vector3 position, float volumeMultiplier, float pitch)
        {
            if (!allow) return;

            allow = false;

            effect.Pitch = pitch;
            effect.SourceInstance.Position = position;
            effect.VolumeMultiplier = volumeMultiplier;
            effect.Play();

            // allow returns to true only through this timer callback. Until then, every Play call
            // returns at the first check without touching the effect.
            timer.Start(0.15f, () => { allow = true; });
        }
    }
}
