/*
 * Keyed dispatch table behind the native callback handler. Callbacks register under a string key,
 * either persistently or for a single delivery. Call tokenises an incoming message on '|', takes
 * the first token as the key and runs the matching callbacks with the remaining tokens. Initialise
 * must run before anything else, because every other method reads the dictionaries it creates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Unity.Core.Natives
{
    [UsedImplicitly]
    internal class NativeCallbackBehaviour : YBehaviour
    {
        /// <summary>
        /// Both maps hold a list per key. The same callback may appear more than once, and then it
        /// runs once per entry.
        /// </summary>
        private Dictionary<string, IList<Action<string[]>>> oneTimeSubscribers;
        private Dictionary<string, IList<Action<string[]>>> subscribers;

        [Obfuscation(Feature = "renaming")]
        public void Call(string args)
        {
            if (args.IsNullOrEmpty())
            {
                throw new InvalidOperationException("NativeCallbackHandler received no args.");
            }
            string[] tokenisedFields = args.Detokenise('|');
            // The first token selects the subscribers; TrimLeft(1) supplies the tokens after it as
            // the arguments.
            string key = tokenisedFields[0];
            string[] trimmedArgs = tokenisedFields.TrimLeft(1);

            // One-time subscribers run before persistent ones for the same key. The key's whole
            // list is removed after the calls, so a one-time subscriber added to that key during
            // them is dropped without running.
            if (oneTimeSubscribers.ContainsKey(key))
            {
                CallSubscribers(oneTimeSubscribers[key], trimmedArgs);
                oneTimeSubscribers.Remove(key);
            }

            if (subscribers.ContainsKey(key))
            {
                CallSubscribers(subscribers[key], trimmedArgs);
            }
        }

        /// <summary>
        /// NativeCallbackHandler calls this straight after adding the component.
        /// </summary>
        public void Initialise()
        {
            oneTimeSubscribers = new Dictionary<string, IList<Action<string[]>>>();
            subscribers = new Dictionary<string, IList<Action<string[]>>>();
        }

        public void OneTimeSubscriber(string key, Action<string[]> callback)
        {
            if (oneTimeSubscribers.ContainsKey(key))
            {
                oneTimeSubscribers[key].Add(callback);
            }
            else
            {
                oneTimeSubscribers.Add(key, new List<Action<string[]>> {callback});
            }
        }

        public void Subscriber(string key, Action<string[]> callback)
        {
            if (subscribers.ContainsKey(key))
            {
                subscribers[key].Add(callback);
            }
            else
            {
                subscribers.Add(key, new List<Action<string[]>> {callback});
            }
        }

        public void UnsubscribeOneTimeSubscriber(string key, Action<string[]> callback)
        {
            if (!oneTimeSubscribers.ContainsKey(key))
            {
                return;
            }
            IList<Action<string[]>> actions = oneTimeSubscribers[key];
            // Walking backwards keeps indices valid after RemoveAt and removes every entry equal
            // to the callback; delegate equality matches the same method and target. An emptied
            // list stays in the map.
            for (int i = actions.Count - 1; i >= 0; i--)
            {
                if (actions[i] == callback)
                {
                    actions.RemoveAt(i);
                }
            }
        }

        public void UnsubscribeSubscriber(string key, Action<string[]> callback)
        {
            if (!subscribers.ContainsKey(key))
            {
                return;
            }
            IList<Action<string[]>> actions = subscribers[key];
            for (int i = actions.Count - 1; i >= 0; i--)
            {
                if (actions[i] == callback)
                {
                    actions.RemoveAt(i);
                }
            }
        }

        private void CallSubscribers(ICollection<Action<string[]>> actions, string[] trimmedArgs)
        {
            // Dispatch iterates a copy, so callbacks may subscribe or unsubscribe during it
            // without breaking enumeration. The Contains check skips callbacks unsubscribed
            // earlier in this dispatch, and callbacks added now wait for the next Call.
            Action<string[]>[] snapshot = new Action<string[]>[actions.Count];
            actions.CopyTo(snapshot, 0);
            foreach (Action<string[]> a in snapshot)
            {
                if (!actions.Contains(a))
                {
                    continue;
                }
                a(trimmedArgs);
            }
        }
    }
}
