/*
 * Disposable type whose BJ requires an Action callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface IZ : IDisposable {
        void BJ(Action callback);
    }
}
