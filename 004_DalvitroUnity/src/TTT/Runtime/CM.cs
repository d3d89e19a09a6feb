using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface CM
    {
        IAnimationClip AB { get; }

        bool BB { get; }

        IAnimationClip get_FB(string name);

        IAnimationClip GB(UnityEngine.AnimationClip animationClip);

        void HB(float delay = 0f);
    }
}
