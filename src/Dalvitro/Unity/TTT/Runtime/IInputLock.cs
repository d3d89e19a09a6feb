/*
 * Small contracts for locking input, confirming quit through a callback, resetting, and haptic
 * pulses.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IInputLock : IDisposable
	{
		void Lock();
		void Unlock();
	}

	public interface IQuitHandler
	{
		void RequestQuit(Action onConfirmed);
	}

	public interface IResettable
	{
		void Reset();
	}

	public interface IHapticService : IDisposable
	{
		void Pulse();
	}
}
