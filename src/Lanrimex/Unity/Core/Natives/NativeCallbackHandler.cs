/*
 * Lazily created single handler that owns a persistent GameObject carrying the
 * NativeCallbackBehaviour and exposes subscribe, one-time subscribe and Call over it. Each
 * subscription returns a token whose Dispose removes that key and callback pair.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Lanrimex.Unity.Core.Natives
{
    public class NativeCallbackHandler : INativeCallbackHandler
    {
        private readonly NativeCallbackBehaviour behaviour;
        private readonly GameObject gameObject;
        private static INativeCallbackHandler instance;

        private NativeCallbackHandler()
        {
            gameObject = new GameObject("NativeCallbackHandler");
            behaviour = gameObject.AddComponent<NativeCallbackBehaviour>();
            behaviour.Initialise();
            // DontDestroyOnLoad keeps the object, and with it every subscription, across scene
            // loads.
            Object.DontDestroyOnLoad(gameObject);
        }

        public static INativeCallbackContext CreateContext()
        {
            return new NativeCallbackContext(Instance);
        }

        public static INativeCallbackHandler Instance
        {
            // The first access builds the handler and its GameObject.
            get { return instance ?? (instance = new NativeCallbackHandler()); }
        }

        public void Call(string args)
        {
            behaviour.Call(args);
        }

        public void Dispose()
        {
            Object.Destroy(gameObject);
            // Clearing the static lets the next Instance access build a fresh handler with no
            // subscriptions. Unity applies the Destroy itself at the end of the frame.
            instance = null;
        }

        public INativeCallbackToken OneTimeSubscribe(string key, Action<string[]> callback)
        {
            behaviour.OneTimeSubscriber(key, callback);
            // The closure captures this key and callback, so each Dispose of the token removes
            // every equal callback then registered under that key.
            return new NativeCallbackToken(() => behaviour.UnsubscribeOneTimeSubscriber(key, callback));
        }

        public INativeCallbackToken Subscribe(string key, Action<string[]> callback)
        {
            behaviour.Subscriber(key, callback);
            return new NativeCallbackToken(() => behaviour.UnsubscribeSubscriber(key, callback));
        }
    }
}
