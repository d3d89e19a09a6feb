/*
 * Routes native callback messages to registered handlers. GONativeCallbackHandlerListener is a
 * lazily created shared handler that owns a scene-persistent GameObject carrying a
 * GOInputFrozenMap. Registering on it returns a DisposeAction that unregisters the handler.
 * GONativeCallbackHandler is a scope over another handler: it forwards everything and remembers
 * the listeners it was given so they can all be released at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GONativeCallbackHandler : INativeCallbackHandlerScope, INativeCallbackHandler, IDisposable
	{
		private readonly INativeCallbackHandler _that;
		private readonly IList<IListener> _listeners;

		public GONativeCallbackHandler(INativeCallbackHandler that)
		{
			this._that = that;
			_listeners = new List<IListener>();
		}

		public void Handle(string args)
		{
			// Messages pass straight through; the scope tracks only registrations.
			_that.Handle(args);
		}

		public void Dispose()
		{
			// Only this scope's listeners are released; the wrapped handler is not disposed. A
			// second Dispose finds the list empty and does nothing.
			foreach (IListener listener in _listeners)
			{
				listener.Dispose();
			}
			_listeners.Clear();
		}
		
		public IListener OnCallback(string type, Action<string[]> action)
		{
			// A listener the caller disposes early stays in the list and is disposed again here;
			// for the shared listener, that repeat removal finds nothing and changes nothing.
			IListener listener = _that.OnCallback(type, action);
			_listeners.Add(listener);
			return listener;
		}

		public IListener OnInvoke(string type, Action<string[]> action)
		{
			IListener listener = _that.OnInvoke(type, action);
			_listeners.Add(listener);
			return listener;
		}
	}
	public sealed class GONativeCallbackHandlerListener : INativeCallbackHandler, IDisposable
	{
		private static INativeCallbackHandler _sharedInstance;

		private readonly GOInputFrozenMap _instance;

		private readonly GameObject _container;

        private GONativeCallbackHandlerListener()
        {
            this._container = new GameObject("NativeCallbackHandler");
            this._instance = this._container.AddComponent<GOInputFrozenMap>();
            // The maps must exist before any registration or message reaches the component.
            this._instance.SetupCallbacks();
            // Keeps the container and its handlers across scene loads.
            UnityEngine.Object.DontDestroyOnLoad(this._container);
        }

		public static INativeCallbackHandlerScope BaseOnCallback()
		{
			// Each call returns a new scope around the shared handler, creating the shared handler
			// on first use.
			return new GONativeCallbackHandler(SharedInstance);
		}

		public static INativeCallbackHandler SharedInstance
		{
			get
			{
				return _sharedInstance ?? (_sharedInstance = new GONativeCallbackHandlerListener());
			}
		}

		public void Handle(string args)
		{
			_instance.Call(args);
		}

		public void Dispose()
		{
			UnityEngine.Object.Destroy(_container);
			// Clearing the static means the next SharedInstance access builds a fresh container,
			// while scopes created earlier still hold the old handler.
			_sharedInstance = null;
		}

		public IListener OnCallback(string type, Action<string[]> action)
		{
			_instance.AppendCallbackAction(type, action);
			// The closure captures this type and action, so disposal removes this registration
			// along with any equal delegates under the same type.
			return new DisposeAction(delegate
			{
				_instance.RemoveCallbackAction(type, action);
			});
		}

		public IListener OnInvoke(string type, Action<string[]> action)
		{
			_instance.AppendInvokeAction(type, action);
			return new DisposeAction(delegate
			{
				_instance.RemoveInvokeAction(type, action);
			});
		}
	}

	/// <summary>
	/// Runs the wrapped action on each Dispose call; there is no guard against running it twice.
	/// </summary>
	public sealed class DisposeAction : IListener, IDisposable
	{
		private readonly Action _action;

		public DisposeAction(Action action)
		{
			_action = action;
		}

		public void Dispose()
		{
			_action();
		}
	}
}
