/*
 * Read-only contract of five getters of types WWF, GY, GBB, NCF and HY.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UBF
    {
        WWF PB { get;}
        GY QB { get;}
        GBB KB { get;}
        /// <summary>
        /// Getter counterpart to the set-only LB of the same NCF type on SBF.
        /// </summary>
        NCF LB { get;}
        HY RB { get;}
    }
}
