using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A transform's position, rotation and local scale at one moment.
    /// </summary>
    public struct TransformSnapshot
    {
        private readonly MTransform value;

        public TransformSnapshot(Vector3 position, Quaternion rotation, Vector3 localScale)
        {
            value = new MTransform(position, rotation, localScale);
        }

        public bool SameAs(TransformSnapshot other)
        {
            return value.Equals(other.value);
        }
    }
}
