/*
 * CB takes a handler for a WJF subtype and returns an LBB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KBB {
        LBB CB<T>(Action<T> handler) where T : WJF;
    }
}
