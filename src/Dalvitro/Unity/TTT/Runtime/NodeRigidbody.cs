/*
 * A thin wrapper over the Unity Rigidbody given at construction. The velocity, kinematic and
 * gravity properties read and write the body directly, and both AddForce overloads pass straight
 * through.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NodeRigidbody
    {
        private readonly Rigidbody rigidbody;

        public NodeRigidbody(Rigidbody rigidbody)
        {
            this.rigidbody = rigidbody;
        }

        public Vector3 Velocity
        {
            get { return rigidbody.velocity; }
            set { rigidbody.velocity = value; }
        }

        public bool IsKinematic
        {
            get { return rigidbody.isKinematic; }
            set { rigidbody.isKinematic = value; }
        }

        public bool UseGravity
        {
            get { return rigidbody.useGravity; }
            set { rigidbody.useGravity = value; }
        }

        /// <summary>
        /// ForceMode.Force applies the vector as a continuous force, scaled by mass and the physics
        /// step; pass Impulse or VelocityChange for a one-off kick.
        /// </summary>
        public void AddForce(float x, float y, float z, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(x, y, z, forceMode);
        }

        public void AddForce(Vector3 force, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(force, forceMode);
        }
    }
}
