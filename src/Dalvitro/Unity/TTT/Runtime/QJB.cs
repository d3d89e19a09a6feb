using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Ball effector. </summary>
    public abstract class QJB : MonoBehaviour
    {
        /// <summary>
        /// Starts as the shared no-op handler, so calling it never hits a null delegate even before
        /// any handler is attached.
        /// </summary>
        private FDD        effect;
        protected bool     UE;
        private static FDD defaultEffect;

        protected QJB()
        {
            // The no-op is cached once in a static so every instance starts from the same
            // delegate.
            if (defaultEffect == null) defaultEffect = NoEffect;
            effect = defaultEffect;
        }


        /// <summary>
        /// Handlers are combined into one multicast delegate; removing all of them leaves the no-op
        /// in place.
        /// </summary>
        public event FDD UO
        {
            add { effect += value; }
            remove { effect -= value; }
        }

        /// <summary> The (re)defined way to interact with the ball instance. </summary>
        /// <param name="eventArgs"> Event arguments wrapping the ball. </param>
        /// <param name="appliedForce"> The force applied to the object, this is the same as the Collision impactForceSum value. </param>
        protected abstract void SJ(FJD eventArgs, Vector3 appliedForce);

        /// <summary> Attaches an effect handler to this instance. </summary>
        public QJB WJ(FDD action, bool keepOriginalSpeed = true)
        {
            // Sets the flag for the whole instance, so the last call decides it for every attached
            // handler.
            UE = keepOriginalSpeed;
            UO += action;
            return this;
        }

        private static void NoEffect(FJD eventArgs, KHD collision) { }


        #region Unity functions

        /// <summary>
        /// Trigger contacts carry no impact, so the force passed on is zero.
        /// </summary>
        [NF]
        public void OnTriggerEnter(Collider collider)
        {
            // Only objects that pass this check count as the ball; all other contacts are ignored.
            if (!TMC.AB(collider.gameObject)) return;

            var arg = new IJD(collider.gameObject);
            SJ(arg, Vector3.zero);
        }

        [NF]
        public void OnCollisionEnter(Collision collision)
        {
            // Collisions pass the summed impact force, unlike triggers.
            if (!TMC.AB(collision.gameObject)) return;

            var arg = new IJD(collision.gameObject);
            SJ(arg, collision.impactForceSum);
        }

        #endregion


        #region Helper

        /// <summary> Calls the effect for the given ball. </summary>
        /// <param name="ball"> The ball to apply this effect on. </param>
        /// <param name="mirror"> The mirror describing the collision. </param>
        protected void VO(FJD ball, KHD mirror)
        {
            // Logs the ball position before the handlers run, so the log shows where the hit
            // happened.
            TL
                .MB(this)
                .AB("Ball hit [{0,-12}] at {1}.", name, ball.LL.transform.position);

            effect(ball, mirror);
        }

        #endregion
    }
}
