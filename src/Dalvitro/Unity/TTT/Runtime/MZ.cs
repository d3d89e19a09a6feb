/*
 * Empty interface joining DW and IDisposable; it adds no members of its own.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface MZ : DW, IDisposable {
    }
}
