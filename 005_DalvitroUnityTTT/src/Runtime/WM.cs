using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An empty node that only groups and places its children; it starts at its parent's origin.
    /// </summary>
    public sealed class WM : SD
    {
        public WM(string name, QD parent = null, WJ layer = null)
            : base(new GameObject(), name, layer, false)
        {
            UL = parent;
            QL = Vector3.zero;
        }
    }
}
