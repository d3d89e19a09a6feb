/*
 * Timer with an Elapsed event and settable duration, plus a frame counter.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITimer : IDisposable
	{
		event Action Elapsed;
		void Start();
		void Stop();
		void Pause();
		void SetDuration(float seconds);
		void Reset();
	}

	public interface IFrameCounter : IDisposable
	{
		bool IsRunning { get; }
		int Count();
	}
}
