/*
 * Declares an empty interface that adds nothing to IDisposable.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface HBB : IDisposable {
    }
}
