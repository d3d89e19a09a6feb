/*
 * Disposable type adding one parameterless method, VB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface CZ : IDisposable {
        void VB();
    }
}
