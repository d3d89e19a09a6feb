/*
 * Two read-only bools, ED and FD, and a parameterless GD.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KNB {
        bool ED { get; }
        bool FD { get; }

        void GD();
    }
}
