/*
 * Wraps an ISound so that Play calls are ignored after a play until MarkReady runs. Play hands
 * MarkReady to the TG timer's DB together with 0.15f.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class ThrottledSound
    {
        private readonly ISound sound;
        private readonly TG timer;
        private bool ready;

        public ThrottledSound(ISound sound)
        {
            this.sound = sound;
            timer = new TG();
            ready = true;
        }

        public void Play(Vector3 position, float volume, float pitch)
        {
            if (ready == false)
            {
                return;
            }

            // The flag is cleared before playing, so a further call returns at the check above
            // until MarkReady sets it again.
            ready = false;

            sound.Pitch = pitch;
            sound.SourceInstance.Position = position;
            sound.VolumeMultiplier = volume;
            sound.Play(0);

            timer.DB(0.15f, this.MarkReady);
        }

        private void MarkReady()
        {
            ready = true;
        }
    }
}
