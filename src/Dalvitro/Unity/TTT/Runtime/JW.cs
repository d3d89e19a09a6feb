/*
 * Disposable type adding one parameterless method, IB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface JW : IDisposable {
        void IB();
    }
}
