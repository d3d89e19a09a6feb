/*
 * Disposable interface with one call taking a method name and two methods that each register a
 * callback and return a GBG.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ABG : IDisposable
    {
        void FB(string methodName);

        GBG GB(string calls, Action<string[]> callback);
        GBG HB(string calls, Action<string[]> callback);
    }
}
