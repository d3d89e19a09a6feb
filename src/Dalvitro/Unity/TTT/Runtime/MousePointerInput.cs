/*
 * Reads Unity's legacy Input class on every property access. The mouse position is the Vector, and
 * the Fire1 and Fire2 buttons serve as primary and secondary.
 */
#region

using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    [PublicAPI]
    public sealed class MousePointerInput : IPointerInput
    {
        public Vector3 Vector => Input.mousePosition;

        /// <summary>
        /// GetButtonDown and GetButtonUp are true only in the frame the button changes, while
        /// GetButton is true in every frame it is held.
        /// </summary>
        public bool Detected => Input.GetButtonDown("Fire1");

        public bool Sustained => Input.GetButton("Fire1");

        public bool Released => Input.GetButtonUp("Fire1");

        public bool SecondaryDetected => Input.GetButtonDown("Fire2");

        public bool SecondarySustained => Input.GetButton("Fire2");
    }
}
