/*
 * Disposable type adding one parameterless method, AB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AW : IDisposable {
        void AB();
    }
}
