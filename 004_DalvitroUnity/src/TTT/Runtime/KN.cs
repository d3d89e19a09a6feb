using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KN
    {
        private readonly Rigidbody rigidbody;

        public KN(Rigidbody rigidbody)
        {
            this.rigidbody = rigidbody;
        }

        public Vector3 BB
        {
            get { return rigidbody.velocity; }
            set { rigidbody.velocity = value; }
        }

        public bool CB
        {
            get { return rigidbody.isKinematic; }
            set { rigidbody.isKinematic = value; }
        }

        public bool DB
        {
            get { return rigidbody.useGravity; }
            set { rigidbody.useGravity = value; }
        }

        public void EB(float x, float y, float z, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(x, y, z, forceMode);
        }

        public void EB(Vector3 force, ForceMode forceMode = ForceMode.Force)
        {
            rigidbody.AddForce(force, forceMode);
        }
    }
}
