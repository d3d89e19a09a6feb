/*
 * Gets a node's default or named clip, adds Unity clips, and stops playback after an optional
 * delay.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface INodeAnimation
    {
        IAnimationClip DefaultClip { get; }

        bool HasDefaultClip { get; }

        IAnimationClip GetClip(string name);

        IAnimationClip AddClip(UnityEngine.AnimationClip animationClip);

        void Stop(float delay = 0f);
    }
}
