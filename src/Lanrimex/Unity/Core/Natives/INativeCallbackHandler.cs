/*
 * Registers keyed callbacks taking string arrays, as lasting or one-time subscriptions that each
 * return a token, and accepts raw argument strings through Call.
 */
using System;

namespace Lanrimex.Unity.Core.Natives
{
    public interface INativeCallbackHandler : IDisposable
    {
        INativeCallbackToken Subscribe(string key, Action<string[]> callback);
        INativeCallbackToken OneTimeSubscribe(string key, Action<string[]> callback);
        void Call(string args);
    }
}
