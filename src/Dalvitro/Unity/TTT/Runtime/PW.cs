/*
 * Declares PW, an interface whose only member is the Dispose it takes from IDisposable.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface PW : IDisposable {
    }
}
