/*
 * Base class for objects that subscribe to GameApp.Current's pause, resume and update events and
 * to game events, and that release all of them in one Dispose. Each Register method subscribes at
 * most once, guarded by a flag that the matching Unregister clears. _NotifierHub collects dispose
 * actions and listener scopes added through this object. Dispose unsubscribes first, then disposes
 * the hub, then calls Disposing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class LifecycleObject : IDisposable, IDisposalScope
	{
		private readonly DisposalScope _NotifierHub;

		private bool _OnPauseHasRegistered;
		private bool _OnResumeHasRegistered;
		private bool _OnUpdateHasRegistered;

		/// <summary>
		/// Chains to the parameterless constructor first, so _NotifierHub exists before this object
		/// is added to scope.
		/// </summary>
		protected LifecycleObject( IDisposalScope scope )
			: this()
		{
			scope.Add( this );
		}

		protected LifecycleObject()
		{
			this._NotifierHub = new DisposalScope();
		}

		public IDisposalScope NotifierHub
		{
			get { return this._NotifierHub; }
		}

		[Keep]
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			if ( IsDisposed )
			{
				return;
			}

			// The flag is set before teardown, so a re-entrant Dispose from a hub action or from
			// Disposing returns early.
			IsDisposed = true;

			UnregisterOnResume();
			UnregisterOnUpdate();
			UnregisterOnPause();

			this._NotifierHub.Dispose();

			Disposing();
		}

		void IDisposalScope.Add( IDisposable disposable )
		{
			// Stores the Dispose method rather than the object, so the hub holds only actions.
			this._NotifierHub.Add( disposable.Dispose );
		}

		void IDisposalScope.Add( Action onDispose )
		{
			this._NotifierHub.Add( onDispose );
		}

		protected virtual void Disposing()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnUpdate()
		{
		}

		protected void RegisterOnPause()
		{
			if ( this._OnPauseHasRegistered )
			{
				return;
			}

			// Without the flag, a second call would add OnPause twice, running it twice per pause
			// and needing two removals.
			this._OnPauseHasRegistered = true;
			GameApp.Current.Paused += OnPause;
		}

		[Keep]
		protected void RegisterOnResume()
		{
			if ( this._OnResumeHasRegistered )
			{
				return;
			}

			this._OnResumeHasRegistered = true;
			GameApp.Current.Resumed += OnResume;
		}

		[Keep]
		protected void RegisterOnUpdate()
		{
			if ( this._OnUpdateHasRegistered )
			{
				return;
			}

			this._OnUpdateHasRegistered = true;
			GameApp.Current.Updated += OnUpdate;
		}

		[Keep]
		protected void UnregisterOnPause()
		{
			if ( !this._OnPauseHasRegistered )
			{
				return;
			}

			this._OnPauseHasRegistered = false;
			GameApp.Current.Paused -= OnPause;
		}

		[Keep]
		protected void UnregisterOnResume()
		{
			if ( !this._OnResumeHasRegistered )
			{
				return;
			}

			this._OnResumeHasRegistered = false;
			GameApp.Current.Resumed -= OnResume;
		}

		[Keep]
		protected void UnregisterOnUpdate()
		{
			if ( !this._OnUpdateHasRegistered )
			{
				return;
			}

			this._OnUpdateHasRegistered = false;
			GameApp.Current.Updated -= OnUpdate;
		}

		[Keep]
		protected void DispatchEvent<A>( A context ) where A : class, IGameEvent
		{
			GameApp.Current.Dispatch( context );
		}

		[Keep]
		protected void ListenTo<A>( Action<A> listener ) where A : IGameEvent
		{
			// Passes _NotifierHub to AddListener as the scope; ListenToPermanently passes no
			// scope.
			GameApp.Current.AddListener( listener, this._NotifierHub );
		}

		[Keep]
		protected void ListenToPermanently<A>( Action<A> listener ) where A : IGameEvent
		{
			GameApp.Current.AddPermanentListener( listener );
		}
	}
}
