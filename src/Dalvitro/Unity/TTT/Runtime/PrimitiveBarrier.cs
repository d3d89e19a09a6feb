/*
 * Like Barriered but without a payload: calls onReleased, or a no-op if none was given, once when
 * the lock count reaches zero or below. The constructor schedules one DecreaseLockCount through
 * FrameLoop.BeforeFirstUpdate.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PrimitiveBarrier
	{
		private readonly Action _OnReleased;
		private int _LockCount;
		private bool _IsReleased;

		public PrimitiveBarrier( Action onReleased = null )
		{
			Action __OnReleased = onReleased ?? DefaultOnReleased;

			this._OnReleased   = __OnReleased;

			FrameLoop.BeforeFirstUpdate( DecreaseLockCount );
		}

		public bool IsReleased
		{
			get { return this._IsReleased; }
			private set { this._IsReleased = value; }
		}

		public void DecreaseLockCount()
		{
			// Example: with one IncreaseLockCount before the scheduled decrement, the count goes
			// from 1 to 0 and the barrier releases. With none, it goes from 0 to -1 and releases
			// just the same.
			this._LockCount--;
			Release();
		}

		public void IncreaseLockCount()
		{
			this._LockCount++;
		}

		private void Release()
		{
			if ( IsReleased )
			{
				return;
			}

			if ( this._LockCount > 0 )
			{
				return;
			}

			this._OnReleased();
			IsReleased = true;
		}

		private static void DefaultOnReleased()
		{
		}
	}
}
