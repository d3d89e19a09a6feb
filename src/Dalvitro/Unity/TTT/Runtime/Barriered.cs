/*
 * Calls onReleased with the held object once, the first time a release check finds the lock count
 * at zero or below. The constructor schedules one such check through FrameLoop.BeforeFirstUpdate.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Barriered<A>
	{
		private readonly Action<A> _OnReleased;
		private readonly A _ObjReleased;

		private int _LockCount;
		private bool _IsOnReleased;

		public Barriered( A obj, Action<A> onReleased )
		{
			this._ObjReleased = obj;
			this._OnReleased  = onReleased;

			FrameLoop.BeforeFirstUpdate( Release );
		}

		public bool IsReleased
		{
			get { return this._IsOnReleased; }
			private set { this._IsOnReleased = value; }
		}

		public void DecreaseLockCount()
		{
			this._LockCount--;
			Release();
		}

		public void IncreaseLockCount()
		{
			this._LockCount++;
		}

		/// <summary>
		/// Example: two IncreaseLockCount calls before the scheduled check keep the object held,
		/// and the second DecreaseLockCount after it releases. Any call after that does nothing.
		/// </summary>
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

			this._OnReleased( this._ObjReleased );
			IsReleased = true;
		}
	}
}
