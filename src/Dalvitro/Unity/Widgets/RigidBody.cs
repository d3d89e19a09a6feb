/*
 * Wraps a Unity Rigidbody behind IRigidBody, passing the kinematic and gravity flags, velocity and
 * force calls straight through to the held component. Instance.Rigidbody builds a new wrapper on
 * each read, so the wrapper keeps no state beyond that reference.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class RigidBody : IRigidBody
    {
        private readonly Rigidbody rigidbody;

        public RigidBody(Rigidbody rigidbody)
        {
            this.rigidbody = rigidbody;
        }

        public bool IsKinematic
        {
            get { return rigidbody.isKinematic; }
            set { rigidbody.isKinematic = value; }
        }

        /// <summary>
        /// ForceMode.Force applies a continuous force that takes the body's mass into account.
        /// </summary>
        public void AddForce(float x, float y, float z, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(x, y, z, forceMode);
        }

        public void AddForce(Vector3 force, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(force, forceMode);
        }

        public bool UseGravity
        {
            get { return rigidbody.useGravity; }
            set { rigidbody.useGravity = value; }
        }

        public Vector3 Velocity
        {
            get { return rigidbody.velocity; }
            set { rigidbody.velocity = value; }
        }
    }
}
