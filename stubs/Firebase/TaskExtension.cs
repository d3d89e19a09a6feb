// Stand-in for the Firebase SDK's task extensions: a continuation is queued and run on the engine's main thread, in the Update of a hidden object that outlives scene loads.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Extensions
{
	public static class TaskExtension
	{
		public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation)
		{
			MainThreadDispatcher.EnsureCreated();
			return task.ContinueWith(t => MainThreadDispatcher.Queue.Enqueue(() => continuation(t)));
		}
	}

	internal sealed class MainThreadDispatcher : MonoBehaviour
	{
		internal static readonly ConcurrentQueue<Action> Queue = new ConcurrentQueue<Action>();
		private static MainThreadDispatcher instance;

		internal static void EnsureCreated()
		{
			if (instance != null) return;
			var go = new GameObject("FirebaseMainThreadDispatcher");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<MainThreadDispatcher>();
		}

		private void Update()
		{
			while (Queue.TryDequeue(out Action action)) action();
		}
	}
}
