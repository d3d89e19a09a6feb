/*
 * Requests the remote time through a network adapter and reports the outcome to subscribers. If
 * the time arrives, the retrieved callbacks receive it; if none arrives within 100 ms, checked on
 * each cross-scene update, the time-out callbacks run instead. After either outcome both lists are
 * emptied, so subscribers must subscribe again for the next request.
 */
using System;
using System.Collections.Generic;
using Lanrimex.Core;
using Lanrimex.Core.Networking;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public class RemoteTimeRetriever : YObject
	{
		private const int timeOut = 100;
		private readonly INetworkAdapter adapter;
		private List<Action<RemoteTime>> retrievedCallbacks;

		private List<Action> timeOutCallbacks;
		private DateTime? timeStarted;

		public RemoteTimeRetriever(IDisposer disposer, INetworkAdapter adapter) : base(disposer)
		{
			this.adapter = adapter;
			retrievedCallbacks = new List<Action<RemoteTime>>();
			timeOutCallbacks = new List<Action>();
			adapter.ReceivedRemoteTime += OnTimeRetrieved;
		}

		public void Start()
		{
			// A request that is already pending is not restarted, so repeated calls keep the
			// original deadline.
			if (timeStarted.HasValue)
				return;

			timeStarted = UtcClock.Now;
			SubscribeToUpdate_CrossScene();
			adapter.RequestRemoteTime();
		}

		public void Subscribe(Action<RemoteTime> onRetrieved, Action onTimeOut)
		{
			if (onRetrieved != null)
				retrievedCallbacks.Add(onRetrieved);
			if (onTimeOut != null)
				timeOutCallbacks.Add(onTimeOut);
		}

		public void Unsubscribe(Action<RemoteTime> onRetrieved, Action onTimeOut)
		{
			retrievedCallbacks.Remove(onRetrieved);
			timeOutCallbacks.Remove(onTimeOut);
		}

		private void OnTimeOut()
		{
			UnsubscribeFromUpdate_CrossScene();
			timeStarted = null;

			// The list is swapped for a new one and timeStarted is cleared before invoking, so a
			// callback may subscribe and call Start again for a fresh request.
			var callbacks = timeOutCallbacks;
			timeOutCallbacks = new List<Action>();
			retrievedCallbacks.Clear();

			foreach (var callback in callbacks)
				callback.Invoke();

			callbacks.Clear();
		}

		/// <summary>
		/// Runs for any remote time the adapter reports, even when no Start call is pending.
		/// </summary>
		private void OnTimeRetrieved(RemoteTime rt)
		{
			UnsubscribeFromUpdate_CrossScene();
			timeStarted = null;

			var callbacks = retrievedCallbacks;
			retrievedCallbacks = new List<Action<RemoteTime>>();
			timeOutCallbacks.Clear();

			foreach (var callback in callbacks)
				callback.Invoke(rt);

			callbacks.Clear();
		}

		protected override void OnUpdate_CrossScene()
		{
			if (!timeStarted.HasValue)
				return;

			if ((UtcClock.Now - timeStarted.Value).TotalMilliseconds < timeOut)
				return;

			OnTimeOut();
		}

		protected override void OnDispose()
		{
			retrievedCallbacks.Clear();
			timeOutCallbacks.Clear();
			adapter.ReceivedRemoteTime -= OnTimeRetrieved;
		}
	}
}
