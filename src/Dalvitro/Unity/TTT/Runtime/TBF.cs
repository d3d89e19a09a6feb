/*
 * Contract of two parameterless void methods, NB and OB, with no properties or state.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TBF
    {
        void NB();
        void OB();
    }
}
