using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Animation of a node that has none: every clip is a null clip and stopping does nothing.
    /// </summary>
    public sealed class EM : CM
    {
        private readonly NullAnimation animation = new NullAnimation();

        public IAnimationClip AB { get { return animation.DefaultClip; } }

        public bool BB { get { return animation.HasDefaultClip; } }

        public IAnimationClip get_FB(string name) { return animation[name]; }

        public IAnimationClip GB(UnityEngine.AnimationClip animationClip) { return animation.AddClip(animationClip); }

        public void HB(float delay = 0f) { animation.Stop(delay); }
    }
}
