/*
 * Disposable type that raises FB, with a float-taking GB and two actions.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface GU : IDisposable {
        event Action FB;

        void GB(float value);
        void HB();
        void IB();
    }
}
