/*
 * Animation contracts. An animation looks up clip states by name and exposes the current one; each
 * state can play, queue, pause, rewind or stop, with an optional fade length.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAnimation
	{
		IAnimationState Current { get; }

		bool IsPlaying { get; }

		IAnimationState this[ string name ] { get; }

		IAnimationState AddClip( AnimationClip clip );

		void Stop( float fadeLength = 0f );
	}

	public interface IAnimationState : IDisposable
	{
		void SetTime( float time );

		void Rewind();

		void Play( float fadeLength = 0f, Action onFinished = null );

		void PlayQueued( float fadeLength = 0f, Action onFinished = null );

		/// <summary>
		/// Returns a YieldInstruction so a coroutine can yield on it.
		/// </summary>
		YieldInstruction PlayAndWait( float fadeLength = 0f );

		void Stop();

		void Pause( float time );

		void Pause();
	}
}
