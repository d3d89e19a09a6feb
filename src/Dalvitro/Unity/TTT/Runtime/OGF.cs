/*
 * Fills fixed values: a DB position, FB from ZHD.EB, and EB from ten float entries with some left
 * null.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class OGF : IGF {
        public OGF() {
            DB = new Vector3(0, 6.74f, -12.18f);
            FB = ZHD.EB;
            EB = UM.KB<float>(40f, 40f, 45f, 40.5f, null, null, null, null, null, 40.5f);
        }
    }
}
