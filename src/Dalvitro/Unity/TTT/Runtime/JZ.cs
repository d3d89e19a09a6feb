/*
 * Combines IZ, DW and IDisposable into one interface and adds no members.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface JZ : IZ, DW, IDisposable {
    }
}
