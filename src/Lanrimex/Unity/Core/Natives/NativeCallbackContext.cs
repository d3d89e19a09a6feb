/*
 * Scoped view of a native callback handler that records a token for every subscription made
 * through it, so a single Dispose removes them all. Call is forwarded unchanged.
 */
using System;
using System.Collections.Generic;

namespace Lanrimex.Unity.Core.Natives
{
    public class NativeCallbackContext : INativeCallbackContext
    {
        private readonly INativeCallbackHandler parent;
        private readonly IList<INativeCallbackToken> tokens;

        public NativeCallbackContext(INativeCallbackHandler parent)
        {
            this.parent = parent;
            tokens = new List<INativeCallbackToken>();
        }

        public void Call(string args)
        {
            parent.Call(args);
        }

        public void Dispose()
        {
            // The parent handler itself is not disposed. A one-time subscription that already
            // fired finds no key and does nothing. Clearing the list makes a second Dispose a
            // no-op.
            foreach (INativeCallbackToken token in tokens)
            {
                token.Dispose();
            }
            tokens.Clear();
        }

        public INativeCallbackToken OneTimeSubscribe(string key, Action<string[]> callback)
        {
            INativeCallbackToken token = parent.OneTimeSubscribe(key, callback);
            tokens.Add(token);
            return token;
        }

        public INativeCallbackToken Subscribe(string key, Action<string[]> callback)
        {
            INativeCallbackToken token = parent.Subscribe(key, callback);
            tokens.Add(token);
            return token;
        }
    }
}
