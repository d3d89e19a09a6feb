/*
 * Wraps a Unity Animation component behind IAnimation and hands out AnimationClip wrappers that
 * share that component. NullAnimation stands in where there is no animation and does nothing. A
 * delayed Stop is scheduled through Wait.For and runs later.
 */
using Dalvitro.Unity.Chains;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class Animation : IAnimation
    {
        private readonly UnityEngine.Animation animation;

        public Animation(UnityEngine.Animation animation) { this.animation = animation; }

        /// <summary>
        /// Returns null, not a null-object clip, when the component has no clip.
        /// </summary>
        public IAnimationClip DefaultClip { get { return HasDefaultClip ? new AnimationClip(animation, animation.clip) : null; } }
        public bool HasDefaultClip { get { return animation.clip != null; } }
        /// <summary>
        /// Builds a fresh wrapper on each access, so each wrapper keeps its own completion
        /// callback.
        /// </summary>
        public IAnimationClip this[string name] { get { return new AnimationClip(animation, animation.GetClip(name)); } }

        public IAnimationClip AddClip(UnityEngine.AnimationClip animationClip)
        {
            // The first clip added becomes the default clip, so a later DefaultClip read finds it.
            if(!HasDefaultClip) animation.clip = animationClip;
            animation.AddClip(animationClip, animationClip.name);
            return new AnimationClip(animation, animationClip);
        }

        public void Stop(float delay)
        {
            if(delay == 0)
            {
                Stop();
                return;
            }
            Wait.For(delay).Then(Stop);
        }
        public void Stop() { animation.Stop(); }
    }

    public class NullAnimation : IAnimation
    {
        public IAnimationClip DefaultClip { get; private set; }
        public bool HasDefaultClip { get; private set; }

        public NullAnimation() { DefaultClip = new NullAnimationClip(); HasDefaultClip = false; }
        public IAnimationClip this[string name] { get { return new NullAnimationClip(); } }

        /// <summary>
        /// Returns null rather than a NullAnimationClip, unlike the indexer and DefaultClip.
        /// </summary>
        public IAnimationClip AddClip(UnityEngine.AnimationClip animationClip) { return null; }
        public void Stop(float delay = 0) { }
    }
}
