/*
 * Unity component that calls a callback when something collides with it on one configured layer.
 * QJ sets the layer and callback. Until then the constructor's empty handler means a collision
 * runs nothing instead of hitting a null delegate.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KEE : MonoBehaviour
    {
        private KJ layer;
        private Action onCollision;

        public KEE()
        {
            onCollision = DoNothing;
        }

        public void QJ(KJ layer, Action onCollision)
        {
            this.layer = layer;
            this.onCollision = onCollision;
        }

        [FF]
        public void OnCollisionEnter(Collision collision)
        {
            // The layer is compared through KJ.EB, so collisions with objects on any other layer
            // are ignored.
            if (collision.gameObject.layer != KJ.EB(layer)) return;
            onCollision();
        }

        private static void DoNothing() { }
    }
}
