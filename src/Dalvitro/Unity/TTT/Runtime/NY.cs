/*
 * A disposable interface that adds one parameterless method, FL.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface NY : IDisposable {
        void FL();
    }
}
