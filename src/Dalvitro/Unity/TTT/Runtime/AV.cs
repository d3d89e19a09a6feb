/*
 * Disposable type with a float-taking CB and a parameterless DB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AV : IDisposable {
        void CB(float value);
        void DB();
    }
}
