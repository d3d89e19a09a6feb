#region

using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Mouse input: the primary action is "Fire1" and the secondary is "Fire2", as named in the
    /// Unity input settings.
    /// </summary>
    [PublicAPI]
    public sealed class RI : SB
    {
        public Vector3 HB => Input.mousePosition;

        public bool IB => Input.GetButtonDown("Fire1");

        public bool JB => Input.GetButton("Fire1");

        public bool KB => Input.GetButtonUp("Fire1");

        public bool LB => Input.GetButtonDown("Fire2");

        public bool MB => Input.GetButton("Fire2");
    }
}
