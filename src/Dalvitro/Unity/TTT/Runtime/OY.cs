/*
 * Empty interface joining DW and IDisposable; it adds nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface OY : DW, IDisposable {
    }
}
