/*
 * Disposable wrapper that runs the given unsubscribe action. Every Dispose call runs it again.
 */
using System;

namespace Lanrimex.Unity.Core.Natives
{
    public class NativeCallbackToken : INativeCallbackToken
    {
        private readonly Action unsubscribe;

        public NativeCallbackToken(Action unsubscribe)
        {
            this.unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            unsubscribe();
        }
    }
}
