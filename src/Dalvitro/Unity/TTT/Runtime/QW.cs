/*
 * Declares QW, which joins DW with IDisposable and adds no members of its own.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface QW : DW, IDisposable {
    }
}
