/*
 * Makes an empty, named GameObject as an Instance, optionally under a parent and on a layer, and
 * zeroes its local position after parenting.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class EmptyInstance : Instance
    {
        public EmptyInstance(string name, IInstance parent = null, Layer layer = null)
            : base(new GameObject(), name, layer, false)
        {
            Parent = parent;
            ZeroLocalPosition();
        }

        public void ZeroLocalPosition() { GameObject.transform.localPosition = Vector3.zero; }
    }
}
