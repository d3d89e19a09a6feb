/*
 * Lazily creates one shared FBG that owns a GameObject with a ZAG component and forwards calls to
 * that component; IB wraps the shared instance in a new CBG. GB and HB pass a string and a
 * callback to ZAG and return an HBG that passes the same pair to a second ZAG method when
 * disposed. Dispose destroys the GameObject and clears the static, so the next read of JB builds a
 * new instance.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FBG : ABG
    {
        private static ABG instance;

        private readonly ZAG callbackHandler;
        private readonly GameObject handlerObject;

        private FBG()
        {
            handlerObject = new GameObject("NativeCallbackHandler");

            callbackHandler = handlerObject.AddComponent<ZAG>();
            callbackHandler.KQ();

            // Keeps the handler object alive through scene loads, so registered callbacks are not
            // lost.
            UnityEngine.Object.DontDestroyOnLoad(handlerObject);
        }

        public static BBG IB()
        {
            return new CBG(JB);
        }

        public static ABG JB
        {
            get { return instance ?? (instance = new FBG()); }
        }

        public void FB(string methodName)
        {
            callbackHandler.Call(methodName);
        }

        public void Dispose()
        {
            UnityEngine.Object.Destroy(handlerObject);
            instance = null;
        }

        public GBG GB(string calls, Action<string[]> callback)
        {
            callbackHandler.LQ(calls, callback);
            return new HBG(() => callbackHandler.NQ(calls, callback));
        }

        public GBG HB(string calls, Action<string[]> callback)
        {
            callbackHandler.MQ(calls, callback);
            return new HBG(() => callbackHandler.OQ(calls, callback));
        }
    }
}
