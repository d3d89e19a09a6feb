using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Stick target object. </summary>
    public sealed class RJB : QJB
    {
        #region Overrides of QJB

        /// <summary> The (re)defined way to interact with the ball instance. </summary>
        /// <param name="eventArgs"> Event arguments. </param>
        /// <param name="appliedForce"> The force applied to the object, this is the same as the Collision impactForceSum value. </param>
        protected override void SJ(FJD eventArgs, Vector3 appliedForce)
        {
            // Forwards the impact force only when the flag set in the attach call is true;
            // otherwise the ball gets no push.
            if (UE)
                eventArgs.JP.LB(eventArgs.VL, appliedForce);

            // Handlers run after any force is applied, whether or not it was applied.
            VO(eventArgs, KHD.AB);
        }

        #endregion
    }
}
