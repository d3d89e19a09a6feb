/*
 * Declares an empty interface that joins DW with IDisposable and adds no members.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface HZ : DW, IDisposable {
    }
}
