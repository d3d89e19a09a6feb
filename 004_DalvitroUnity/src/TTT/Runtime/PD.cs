using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface PD
    {
        GameObject LL { get; }
    }
}
