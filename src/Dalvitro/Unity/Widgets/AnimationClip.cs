/*
 * Controls one named clip on a Unity Animation component: seeking, playing forward or backward
 * after an optional delay, stopping, and calling back when playback ends. Completion is found by
 * polling. Play and PlayBackwards subscribe OnUpdate to the shared Context.Eventing.Update event,
 * and OnUpdate runs the stored callback once the component stops playing, then unsubscribes. The
 * clip name is read at construction, and every lookup and removal goes through it.
 * NullAnimationClip has the same interface but no effect.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class AnimationClip : IAnimationClip
    {
        private readonly UnityEngine.Animation animation;
        private readonly UnityEngine.AnimationClip clip;
        private readonly string name;
        /// <summary>
        /// Play and PlayBackwards replace this on each call, so only the latest callback runs. It
        /// starts as a no-op so OnUpdate can call it without a null check.
        /// </summary>
        private Action completed;

        public AnimationClip(UnityEngine.Animation animation, UnityEngine.AnimationClip clip)
        {
            this.animation = animation;
            this.clip = clip;
            // A null clip makes this line throw, since its name is read here.
            name = clip.name;
            completed = () => { };
        }

        public void Dispose()
        {
            StopWatchingForCompletion();
            if(animation == null) return;
            // Removes the clip only while it is still registered under this name, so disposing
            // twice calls RemoveClip once.
            if(animation.GetClip(name) != null) animation.RemoveClip(name);
        }
        public void Goto(float t)
        {
            // Speed zero freezes the clip at time t, so Play shows a single pose; for example,
            // Goto(0.5f) holds the clip at half a second.
            animation[name].speed = 0;
            animation[name].time = t;
            animation.Play(name);
        }
        public void GotoEnd()
        {
            // Starting at the full length leaves the clip on its last frame.
            animation[name].speed = 1;
            animation[name].time = animation[name].length;
            animation.Play(name);
        }
        public void Play(float delay = 0, Action onComplete = null)
        {
            // Set before any delay, so another Play call made during the wait overwrites it.
            completed = onComplete ?? (() => { });
            Action playPart = () =>
            {
                // Subscribing only when playback starts keeps OnUpdate from seeing an idle
                // component during the delay and firing the callback early.
                WatchForCompletion();
                animation[name].speed = 1;
                animation.Play(name);
            };
            // A delay roughly equal to zero plays within this call; any other delay waits through
            // Wait.For.
            if(delay.RoughlyEquals(0, 5))
            {
                playPart();
                return;
            }
            Wait.For(delay).Then(playPart);
        }
        public void PlayBackwards(float delay = 0f, Action onComplete = null)
        {
            completed = onComplete ?? (() => { });
            Action playPart = () =>
            {
                WatchForCompletion();
                // The speed is forced to -1 so the clip always plays backwards from its end,
                // whatever speed an earlier call left behind.
                animation[name].speed = -1;
                animation[name].time = animation[name].length;
                animation.Play(name);
            };
            // Here only an exact zero plays at once.
            if(delay == 0)
            {
                playPart();
                return;
            }
            Wait.For(delay).Then(playPart);
        }
        public YieldInstruction PlaySynchronously(float delay = 0)
        {
            // The result covers the delay plus the clip length. For example, a 0.5 delay and a
            // 2-second clip give a 2.5-second WaitForSeconds for a coroutine to yield on. No
            // completion callback is set.
            float length = clip.length;
            Play(delay);
            return new WaitForSeconds(delay + length);
        }
        /// <summary>
        /// Goes through Goto, so the clip is frozen at time zero rather than playing.
        /// </summary>
        public void Rewind() { Goto(0); }
        public void Stop(float delay)
        {
            if(delay == 0)
            {
                Stop();
                return;
            }
            Wait.For(delay).Then(Stop);
        }
        public void Stop()
        {
            // Unsubscribing first means a stopped clip never runs its completion callback.
            StopWatchingForCompletion();
            animation.Stop(name);
        }

        private void OnUpdate()
        {
            // If the component, its GameObject or the clip is gone, watching stops without running
            // the callback.
            if(animation == null || animation.gameObject == null || clip == null)
            {
                StopWatchingForCompletion();
                return;
            }
            // isPlaying covers the whole component, so any other clip still playing on it holds
            // back the callback.
            if(animation.isPlaying) return;
            StopWatchingForCompletion();
            completed();
        }

        private void StopWatchingForCompletion() { Context.Eventing.Update -= OnUpdate; }
        private void WatchForCompletion()
        {
            // Removing before adding keeps one subscription at most, so repeated plays do not make
            // OnUpdate run twice per frame.
            Context.Eventing.Update -= OnUpdate;
            Context.Eventing.Update += OnUpdate;
        }
    }

    public class NullAnimationClip : IAnimationClip
    {
        public void Dispose() { }

        public void Goto(float t) { }
        public void GotoEnd() { }
        public void Play(float delay = 0, Action onComplete = null) { }
        public void PlayBackwards(float delay = 0f, Action onComplete = null) { }
        public YieldInstruction PlaySynchronously(float delay = 0) { return null; }
        public void Rewind() { }
        public void Stop(float delay) { }
        public void Stop() { }
    }
}
