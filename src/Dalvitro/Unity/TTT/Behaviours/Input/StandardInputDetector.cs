/*
 * Both hit tests return the transformed input vector, computed before any raycast, even when the
 * detector is disabled or nothing is hit; the raycast itself uses the raw screen vector.
 * GameObjectAt is the only place that checks Enabled, so disabling the detector makes every test
 * miss.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.InputDetectors;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours.Input
{
    /// <summary>
    /// Casts a ray from the camera through the touch, up to the given distance and against the
    /// given layers; the receivers whose instance owns the collider hit get the input.
    /// </summary>
    public class StandardInputDetector : IInputDetector
    {
        private readonly ICamera camera;
        private readonly float distance;
        private readonly LayerMask layerMask;
        private readonly IInputVectorTransformer transformer;

        public StandardInputDetector(ICamera camera, float distance, LayerMask layerMask, IInputVectorTransformer transformer, bool enabled = true)
        {
            this.camera = camera;
            this.distance = distance;
            this.layerMask = layerMask;
            this.transformer = transformer;
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }

        public void Disable() => Enabled = false;

        public void Enable() => Enabled = true;

        public IInstance TestForHitAt(Vector3 vector, IEnumerable<IInputReceiver> receivers,
            out IInputReceiver[] interestedReceivers, out Vector3 transformedInputVector)
        {
            transformedInputVector = transformer.Transform(vector);

            var hit = GameObjectAt(vector);
            // Receivers are matched by reference to the hit GameObject, and each receiver's
            // Instance must implement IHaveGameObject or the cast throws.
            interestedReceivers = hit == null
                ? new IInputReceiver[0]
                : receivers.Where(r => ((IHaveGameObject) r.Instance).GameObject == hit).ToArray();

            // When several receivers share the hit object, the first in enumeration order supplies
            // the returned instance. No match gives null and an empty array.
            return interestedReceivers.Length == 0 ? null : interestedReceivers[0].Instance;
        }

        public bool TestIfHitting(Vector3 vector, IInstance instance, out Vector3 transformedInputVector)
        {
            transformedInputVector = transformer.Transform(vector);

            var hit = GameObjectAt(vector);

            // Only the exact object that owns the collider counts, so a hit on a child's collider
            // does not match the parent's instance.
            return hit != null && ((IHaveGameObject) instance).GameObject == hit;
        }

        private GameObject GameObjectAt(Vector3 vector)
        {
            RaycastHit hit;

            // layerMask.Value is the bitmask that Physics.Raycast expects, and distance limits how
            // far along the ray a collider can lie.
            if (!Enabled || !Physics.Raycast(camera.ScreenPointToRay(vector), out hit, distance, layerMask.Value))
            {
                return null;
            }

            return hit.collider.gameObject;
        }
    }
}
