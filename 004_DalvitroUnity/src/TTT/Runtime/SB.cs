using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Pointer input: the position, and press, hold and release of the first button, then press and
    /// hold of the second.
    /// </summary>
    public interface SB
    {
        Vector3 HB { get; }

        bool IB { get; }

        bool JB { get; }

        bool KB { get; }

        bool LB { get; }

        bool MB { get; }
    }
}
