/*
 * Makes a new named GameObject wrapped as an Instance. It is placed in world space when it has no
 * parent and relative to the parent otherwise.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class CompositeInstance : Instance
    {
        public CompositeInstance(string name, Vector3? position = null, IInstance parent = null, Quaternion? rotation = null)
            : base(new GameObject(name))
        {
            if(parent == null)
            {
                if(position != null) Position = position.Value;
                if(rotation != null) Rotation = rotation.Value;
                return;
            }
            // The parent is set before the local values, so they are measured from the parent and
            // not the world.
            Parent = parent;
            if(position != null) LocalPosition = position.Value;
            if(rotation != null) LocalRotation = rotation.Value;
        }
    }
}
