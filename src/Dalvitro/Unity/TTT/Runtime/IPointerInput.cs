using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Pointer input: the position, and press, hold and release of the first button, then press and
    /// hold of the second.
    /// </summary>
    public interface IPointerInput
    {
        Vector3 Vector { get; }

        bool Detected { get; }

        bool Sustained { get; }

        bool Released { get; }

        bool SecondaryDetected { get; }

        bool SecondarySustained { get; }
    }
}
