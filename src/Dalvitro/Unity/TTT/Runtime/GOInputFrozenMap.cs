/*
 * Dispatches pipe-delimited messages to handlers registered under the first field. Two maps hold
 * handlers: callback handlers fire once and their key is then dropped, while invoke handlers stay
 * registered. SetupCallbacks must run before any other method, because both maps are null until
 * then. Call parses a message, fires the callback handlers and then the invoke handlers for the
 * same key. The Append and Remove methods add and remove handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
	[UsedImplicitly]
	internal sealed class GOInputFrozenMap : GOBehaviour
	{
		private Dictionary<string, IList<Action<string[]>>> _callbackActionDataMap;

		private Dictionary<string, IList<Action<string[]>>> _invokeActionDataMap;

		public GOInputFrozenMap()
		{
		}

		/// <summary>
		/// A null or empty message throws InvalidOperationException.
		/// </summary>
		public void Call(string args)
		{
			if (args.IsNullOrEmpty())
			{
				throw new InvalidOperationException("NativeCallbackHandler received no args.");
			}
			// For "auth|ok|42" the key is "auth" and the handlers receive ["ok", "42"]; a bare
			// "auth" gives an empty argument array.
			string[] array = args.Split('|');
			string key = array[0];
			string[] obj = array.Skip(1).ToArray<string>();
			if (_callbackActionDataMap.ContainsKey(key))
			{
				__Invoke(_callbackActionDataMap[key], obj);
				// The whole key is removed after invocation, which makes callbacks one-shot. A
				// callback added under the same key during this invocation joins the same list and
				// is removed with it.
				_callbackActionDataMap.Remove(key);
			}
			if (_invokeActionDataMap.ContainsKey(key))
			{
				__Invoke(_invokeActionDataMap[key], obj);
			}
		}

		public void SetupCallbacks()
		{
			_callbackActionDataMap = new Dictionary<string, IList<Action<string[]>>>();
			_invokeActionDataMap = new Dictionary<string, IList<Action<string[]>>>();
		}

		/// <summary>
		/// Duplicates are allowed, and the same delegate added twice runs twice per message.
		/// </summary>
		public void AppendCallbackAction(string type, Action<string[]> action)
		{
			if (_callbackActionDataMap.ContainsKey(type))
			{
				_callbackActionDataMap[type].Add(action);
			}
			else
			{
				List<Action<string[]>> value = new List<Action<string[]>>
				{
					action
				};
				_callbackActionDataMap.Add(type, value);
			}
		}

		public void AppendInvokeAction(string type, Action<string[]> action)
		{
			if (_invokeActionDataMap.ContainsKey(type))
			{
				_invokeActionDataMap[type].Add(action);
			}
			else
			{
				List<Action<string[]>> value = new List<Action<string[]>>
				{
					action
				};
				_invokeActionDataMap.Add(type, value);
			}
		}

		public void RemoveCallbackAction(string type, Action<string[]> action)
		{
			if (!_callbackActionDataMap.ContainsKey(type))
			{
				return;
			}
			IList<Action<string[]>> list = _callbackActionDataMap[type];
			// The loop runs backwards so that RemoveAt does not skip entries, and it removes every
			// copy of an equal delegate. A list emptied this way stays in the map.
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (list[i] == action)
				{
					list.RemoveAt(i);
				}
			}
		}

		public void RemoveInvokeAction(string type, Action<string[]> action)
		{
			if (!_invokeActionDataMap.ContainsKey(type))
			{
				return;
			}
			IList<Action<string[]>> list = _invokeActionDataMap[type];
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (list[i] == action)
				{
					list.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Handlers run from a snapshot, so they may add or remove handlers without breaking
		/// iteration. The Contains check skips handlers removed earlier in the same pass, and
		/// handlers added during the pass wait for the next message.
		/// </summary>
		private void __Invoke(ICollection<Action<string[]>> be, string[] args)
		{
            Action<string[]>[] array = new Action<string[]>[be.Count];
            be.CopyTo(array, 0);
            foreach (Action<string[]> action in array)
            {
                if (be.Contains(action))
                {
                    action.Invoke(args);
                }
            }
		}
	}
}
