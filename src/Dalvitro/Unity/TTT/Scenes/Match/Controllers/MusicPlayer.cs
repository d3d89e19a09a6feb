/*
 * A lazily created singleton that plays one music track at a time and starts it again when it
 * completes. TryPlay ignores requests while a track is playing or fading. The completion handler
 * disposes the effect, clears the flags and invokes the stored next-track action, which is how
 * PlayBackground and PlayResults loop. A timer that re-arms every 0.5 s stops the track and marks
 * it muted while music is disabled or native music is playing. FadeOut clears the next action so
 * the fade ends the loop. Reset disposes the instance so that the next Instance call builds a
 * fresh one.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class MusicPlayer : IDisposable
    {
        private static MusicPlayer instance;
        private readonly IAudioAdapter adapter;
        private bool enabled;
        private bool fadingOut;
        private bool muted;
        private bool playing;
        /// <summary>
        /// Starts as a NullSoundEffect and returns to one after each track completes, so it is only
        /// null after Dispose.
        /// </summary>
        private ISoundEffect soundEffect;
        private readonly ReusableTimer timer;
        private Action nextTrackAction;

        public static MusicPlayer Instance
        {
            get { return instance ?? (instance = new MusicPlayer()); }
        }

        public static void Reset()
        {
            instance.DisposeIfNotNull();
            instance = null;
        }

        private MusicPlayer()
        {
            adapter = SL.Get<IAudioAdapter>();
            soundEffect = new NullSoundEffect();
            timer = new ReusableTimer();
            enabled = true;
        }

        public void Disable()
        {
            enabled = false;
        }

        /// <summary>
        /// Unhooks the completion handler before stopping, so stopping here does not start the next
        /// track.
        /// </summary>
        public void Dispose()
        {
            timer.DisposeIfNotNull();
            if (soundEffect == null) return;
            soundEffect.Completed -= SoundEffectOnCompleted;
            soundEffect.Stop();
            soundEffect.DisposeIfNotNull();
            soundEffect = null;
        }

        public void Enable()
        {
            enabled = true;
        }

        /// <summary>
        /// When the track is muted or there is no effect, nothing is audible, so the flags are just
        /// cleared. Otherwise the loop action is dropped, and completion of the fade clears the
        /// flags.
        /// </summary>
        public void FadeOut(float time)
        {
            if (!playing || fadingOut) return;

            if (muted || soundEffect == null)
            {
                playing = false;
                fadingOut = false;
                return;
            }
            nextTrackAction = null;
            soundEffect.FadeOut(time, true);
            fadingOut = true;
        }

        public void PlayBackground()
        {
            TryPlay(Sfx.Music.Background01, PlayBackground);
        }

        public void PlayResults()
        {
            TryPlay(Sfx.Music.Results, PlayResults);
        }

        /// <summary>
        /// The action is read and cleared before it is invoked, so the next TryPlay can store a
        /// fresh one.
        /// </summary>
        private void SoundEffectOnCompleted(ISoundEffect se)
        {
            se.Completed -= SoundEffectOnCompleted;
            se.DisposeIfNotNull();
            soundEffect = new NullSoundEffect();
            playing = false;
            fadingOut = false;
            var na = nextTrackAction;
            nextTrackAction = null;
            na.InvokeIfNotNull();
        }

        /// <summary>
        /// The handler is attached after Play, and playing is set before the native-music check so
        /// that check sees the new state.
        /// </summary>
        private void TryPlay(Func<ISoundEffect> newEffect, Action nextTrackAction)
        {
            if (playing) return;
            if (fadingOut) return;
            this.nextTrackAction = nextTrackAction;
            soundEffect = newEffect();
            soundEffect.Play(0f);
            soundEffect.Completed += SoundEffectOnCompleted;
            playing = true;
            TestForNativeMusic();
        }

        /// <summary>
        /// Re-arms itself on every call, so it keeps polling every 0.5 s until the timer is
        /// disposed.
        /// </summary>
        private void TestForNativeMusic()
        {
            var native = adapter.IsMusicPlaying();
            if (!enabled || native)
            {
                muted = true;
                soundEffect.Stop();
            }
            else if (muted)
            {
                muted = false;
                if (playing)
                {
                    // Playing resumes once music is enabled again and native music has stopped. A
                    // track stopped by muting keeps playing true, so it starts again here.
                    soundEffect.Play(0f);
                    playing = true;
                }
            }
            timer.Start(0.5f, TestForNativeMusic);
        }
    }
}
