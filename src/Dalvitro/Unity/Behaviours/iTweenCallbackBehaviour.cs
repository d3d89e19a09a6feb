/*
 * Bridges iTween's name-based onStart/onComplete messages to C# delegates. Each static helper
 * writes the callback method name and a fresh Guid into the tween args. It reuses or adds one
 * behaviour per GameObject and stores a wrapper under that Guid. When iTween sends the message
 * with the key, the wrapper removes itself before running the action, so each registration runs at
 * most once.
 */
using System;
using System.Collections;
using System.Reflection;
using Dalvitro.Unity.Design;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
	[UsedImplicitly]
	public class iTweenCallbackBehaviour : DalvitroBehaviour
	{
		private readonly Hashtable callbacks;

		public iTweenCallbackBehaviour()
		{
			callbacks = new Hashtable();
		}

		public static void AddOnCompleteCallBack(Action onComplete, GameObject go, Hashtable args)
		{
			if (onComplete == null)
				return;

			Guid callbackKey = Guid.NewGuid();

			// Hashtable.Add throws if args already has these keys, before anything is registered.
			args.Add("onComplete", "iTween_Callback");
			args.Add("onCompleteParams", callbackKey);

			var script = go.GetComponent<iTweenCallbackBehaviour>();
			if (script == null)
				script = go.AddComponent<iTweenCallbackBehaviour>();

			script.AddCallback(callbackKey, () =>
			{
				script.RemoveCallback(callbackKey);
				onComplete();
			});
		}

		public static void AddOnStartCallBack(Action onStart, GameObject go, Hashtable args)
		{
			if (onStart == null)
				return;

			Guid callbackKey = Guid.NewGuid();

			args.Add("onStart", "iTween_Callback");
			args.Add("onStartParams", callbackKey);

			var script = go.GetComponent<iTweenCallbackBehaviour>();
			if (script == null)
				script = go.AddComponent<iTweenCallbackBehaviour>();

			script.AddCallback(callbackKey, () =>
			{
				script.RemoveCallback(callbackKey);
				onStart();
			});
		}

		private void AddCallback(Guid key, Action callback)
		{
			callbacks.Add(key, callback);
		}

		private void RemoveCallback(Guid key)
		{
			callbacks.Remove(key);
		}

		[PublicAPI]
		[Obfuscation(Feature = "renaming")]
		public void iTween_Callback(Guid key)
		{
			// An unknown or already-consumed key is only logged.
			if (callbacks.ContainsKey(key))
				((Action)callbacks[key])();
			else
				M.Log("iTween callback {0} not found", key);
		}
	}
}
