/*
 * A set of named animation clips with an optional default clip. Unity clips can be added to it and
 * playback can be stopped after a delay.
 */
namespace Dalvitro.Unity.Widgets
{
	public interface IAnimation
	{
		IAnimationClip DefaultClip { get; }

		bool HasDefaultClip { get; }

		IAnimationClip this[string name] { get; }

		IAnimationClip AddClip(UnityEngine.AnimationClip animationClip);

		void Stop(float delay = 0);
	}
}
