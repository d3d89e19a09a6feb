/*
 * BB returns a Vector3 from a ZJC context and a position.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface JWB {
        Vector3 BB(ZJC context, Vector3 position);
    }
}
