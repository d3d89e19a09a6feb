using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// An instance created by Unity itself -- the object already exists
    /// and includes animations. Created via GetInstance() on the 
    /// Instances object.
    /// </summary>
    public class StandardInstance : Instance
    {
        /// <summary>
        /// Uses the base constructor that sets nothing but the GameObject: no name, no layer, no
        /// children flag.
        /// </summary>
        public StandardInstance(GameObject gameObject)
            : base(gameObject)
        {
        }

        /// <summary>
        /// The layer is applied to the top object only, never to its children.
        /// </summary>
        public StandardInstance(GameObject gameObject, string name, Layer layer)
            : base(gameObject, name, layer, false)
        {
        }
    }
}
