using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sound clip wrapper. Volume is source × scale × VolumeMultiplier × fader level, recomputed every tick while
    /// playing. Once playback ends it raises Completed and, if asked, disposes itself.
    /// </summary>
    public abstract class SoundClip : ISound, IDisposable
    {
        private readonly bool disposeWhenDone;
        private readonly Fader fader;
        private readonly Func<float> volumeSource;
        private readonly float volumeScale;
        private Action<ISound> finished;
        private bool fadeStops;
        private bool playing;
        protected AudioSource NB;
        private bool stopped;

        protected SoundClip(string aName, AudioClip aClip, ISceneNode aHost, Func<float> aVolumeSource, float aVolumeScale, bool aDisposeWhenDone = true)
        {
            // A no-op default handler lets finished(this) run without a null check.
            finished = Ignore;

            Name = aName;
            SourceInstance = aHost;
            VolumeMultiplier = 1f;
            volumeSource = aVolumeSource;
            volumeScale = aVolumeScale;
            disposeWhenDone = aDisposeWhenDone;
            // A host failing StillExists gets no AudioSource or fader. NB then stays null, and Loop skips it,
            // but subclass setup would throw.
            if (!aHost.StillExists)
            {
                return;
            }

            NB = aHost.AddComponent<AudioSource>();
            NB.clip = aClip;
            NB.playOnAwake = false;
            fader = new Fader();
            Pitch = 1f;
        }

        public bool Loop
        {
            set { if (NB != null) NB.loop = value; }
        }

        #region Audio implementation

        public string Name { get; private set; }

        public ISceneNode SourceInstance { get; private set; }

        public float Pitch { private get; set; }

        public float VolumeMultiplier { private get; set; }

        public void Dispose()
        {
            playing = false;

            // Unsubscribing before the source is destroyed stops OnTick from running against it
            // afterwards.
            RuntimeContext.Eventing.Update -= OnTick;

            if (NB == null)
            {
                return;
            }

            UnityEngine.Object.Destroy(NB);
            NB = null;
        }

        public void FadeOut(float aTarget, bool aStopWhenFaded = true)
        {
            if (NB == null || NB.gameObject == null)
            {
                return;
            }

            // After Stop, fades are ignored, so a stopped clip can't be restarted through the fader.
            if (stopped)
            {
                return;
            }

            fadeStops = aStopWhenFaded;
            fader.Start(aTarget);
        }

        public void Play(float aDelay = 0f)
        {
            if (playing)
            {
                return;
            }

            if (NB == null || NB.gameObject == null)
            {
                Dispose();
                return;
            }

            // A delayed start goes through PlayUnlessStopped, so a Stop call during the delay
            // cancels it. playing stays false until then, so a second Play can queue another delay.
            if (aDelay > 0f)
            {
                stopped = false;
                Delay.For(aDelay).Then(() => PlayUnlessStopped());
                return;
            }

            playing = true;
            stopped = false;
            YB(NB);

            UpdateVolume();
            NB.pitch = Pitch;
            NB.Play();

            // Subscribed only after Play, so OnTick's isPlaying check doesn't finish the clip at
            // once.
            RuntimeContext.Eventing.Update += OnTick;
        }

        public void Stop()
        {
            playing = false;

            RuntimeContext.Eventing.Update -= OnTick;

            if (NB == null || NB.gameObject == null)
            {
                Dispose();
                return;
            }

            stopped = true;
            NB.Stop();
        }

        private void OnTick()
        {
            if (NB != null && NB.gameObject != null)
            {
                UpdateVolume();

                // A fade with fadeStops set ends the clip as soon as the fader reports Complete, even if
                // audio is still playing.
                var shouldBeFading = fader.Complete && fadeStops;
                if (NB.isPlaying && !shouldBeFading)
                {
                    return;
                }
            }

            playing = false;

            RuntimeContext.Eventing.Update -= OnTick;

            finished(this);

            if (disposeWhenDone)
            {
                Dispose();
            }
        }

        private void UpdateVolume()
        {
            var vol = volumeSource() * volumeScale * VolumeMultiplier * fader.Level;
            // Volume is written only when it differs by Numeric.RoughlyEquals's tolerance of 2, to avoid resetting
            // it every tick.
            if (!Numeric.RoughlyEquals(vol, NB.volume, 2))
            {
                NB.volume = vol;
            }
        }

        protected abstract void YB(AudioSource aVB);

        public event Action<ISound> Completed
        {
            add { finished += value; }
            remove { finished -= value; }
        }

        #endregion

        private static void Ignore(ISound aSender)
        {
        }

        private void PlayUnlessStopped()
        {
            if (stopped)
            {
                return;
            }

            Play();
        }
    }
}
