/*
 * Disposable type with two parameterless actions, FB and GB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface IU : IDisposable {
        void FB();
        void GB();
    }
}
