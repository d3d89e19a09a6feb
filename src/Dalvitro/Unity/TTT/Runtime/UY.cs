/*
 * Joins DW with IDisposable and declares no members of its own.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface UY : DW, IDisposable {
    }
}
