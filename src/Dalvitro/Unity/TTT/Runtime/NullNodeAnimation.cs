using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Animation of a node that has none: every clip is a null clip and stopping does nothing.
    /// </summary>
    public sealed class NullNodeAnimation : INodeAnimation
    {
        private readonly NullAnimation animation = new NullAnimation();

        public IAnimationClip DefaultClip { get { return animation.DefaultClip; } }

        public bool HasDefaultClip { get { return animation.HasDefaultClip; } }

        public IAnimationClip GetClip(string name) { return animation[name]; }

        public IAnimationClip AddClip(UnityEngine.AnimationClip animationClip) { return animation.AddClip(animationClip); }

        public void Stop(float delay = 0f) { animation.Stop(delay); }
    }
}
