/*
 * Disposable type with three methods, each requiring an Action callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FRC : IDisposable {
        void IB(Action callback);
        void JB(Action callback);
        void KB(Action callback);
    }
}
