/*
 * A do-nothing ISoundEffect: Play, Stop, FadeOut and Dispose have empty bodies, the name is fixed
 * and the source is a NullInstance, so callers can hold and drive it like a real effect.
 */
using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Audio
{
    public class NullSoundEffect : ISoundEffect
    {
        /// <summary>
        /// Starts as an empty lambda so the delegate is never null; handlers added through
        /// Completed are kept, but nothing in this class invokes it.
        /// </summary>
        private Action<ISoundEffect> completed = a => { };

        public NullSoundEffect()
        {
            Name = "NullSoundEffect";
            SourceInstance = new NullInstance();
        }

        public void Dispose()
        {
        }

        public string Name { get; private set; }

        public float Pitch { get; set; }

        public IInstance SourceInstance { get; private set; }

        public float VolumeMultiplier { get; set; }

        public bool Loop { private get; set; }

        public event Action<ISoundEffect> Completed
        {
            add { completed += value; }
            remove { completed -= value; }
        }

        public void FadeOut(float t, bool thenDispose = true)
        {
        }

        public void Play(float delay = 0f)
        {
        }

        public void Stop()
        {
        }
    }
}
