/*
 * Disposable type in which KC returns a CVD and LC takes nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FBC : IDisposable {
        CVD KC();
        void LC();
    }
}
