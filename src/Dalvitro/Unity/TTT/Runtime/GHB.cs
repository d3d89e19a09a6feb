/*
 * The values run from 1 to 5, so default(GHB) is 0 and matches no member.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public enum GHB
    {
        AB = 1,
        BB,
        CB,
        DB,
        EB
    }
}
