using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// An instance created from a Prefab factory.
    /// </summary>
    public class PrefabInstance : Instance
    {
        /// <summary>
        /// Passes straight through to the Instance constructor that names the object, sets its
        /// layer and optionally spreads that layer to its children.
        /// </summary>
        public PrefabInstance(GameObject gameObject, string name = null, Layer layer = null, bool childrenOnSameLayer = false)
            : base(gameObject, name, layer, childrenOnSameLayer)
        {
        }
    }
}
