/*
 * Supplies fixed IGF pose values: a constant DB vector, FB from ZHD.EB, EB from UM.KB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MGF : IGF
    {
        public MGF()
        {
            DB = new Vector3(0, 6.74f, -12.18f);
            FB = ZHD.EB;
            EB = UM.KB<float>(40, 40, 45, 40.5f, null, null, null, null, null, 40.5f);
        }
    }
}
