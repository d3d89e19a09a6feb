using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An empty node that only groups and places its children; it starts at its parent's origin.
    /// </summary>
    public sealed class EmptyNode : SceneNode
    {
        public EmptyNode(string name, ISceneNode parent = null, NodeLayer layer = null)
            : base(new GameObject(), name, layer, false)
        {
            Parent = parent;
            LocalPosition = Vector3.zero;
        }
    }
}
