/*
 * Controls one clip: jump to a time or the end, rewind, play forwards or backwards with an
 * optional delay and completion callback, or get a yield instruction for coroutines.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface IAnimationClip : IDisposable
	{
		void Goto(float t);
		void GotoEnd();
		void Play(float delay = 0f, Action onComplete = null);
		void PlayBackwards(float delay = 0f, Action onComplete = null);
		YieldInstruction PlaySynchronously(float delay = 0f);
		void Rewind();
		void Stop(float delay);
		void Stop();
	}
}
