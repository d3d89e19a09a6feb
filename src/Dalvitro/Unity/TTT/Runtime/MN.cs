using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A node over a GameObject that already stands in the scene, such as a child of a loaded
    /// model.
    /// </summary>
    public sealed class MN : SceneNode
    {
        public MN(GameObject gameObject)
            : base(gameObject)
        {
        }

        public MN(GameObject gameObject, string name, NodeLayer layer)
            : base(gameObject, name, layer)
        {
        }
    }
}
