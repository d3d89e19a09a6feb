/*
 * Input detector bound to a single plane instance: any input counts as a hit on that plane, and
 * the vector passes through unchanged. TestForHitAt keeps only receivers whose Instance equals the
 * plane and does not look at Enabled, while TestIfHitting ignores its instance argument and
 * reports Enabled alone.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.InputDetectors;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours.Input
{
    public class HumanBatInputDetector : IInputDetector
    {
        private readonly IInstance plane;

        public HumanBatInputDetector(IInstance plane, bool enabled = true)
        {
            this.plane = plane;
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }

        public void Disable() => Enabled = false;

        public void Enable() => Enabled = true;

        public IInstance TestForHitAt(Vector3 vector, IEnumerable<IInputReceiver> receivers,
            out IInputReceiver[] interestedReceivers, out Vector3 transformedInputVector)
        {
            transformedInputVector = vector;

            // The call runs on each receiver's Instance, so a receiver whose Instance is null
            // throws here rather than being skipped.
            interestedReceivers = receivers.Where(r => r.Instance.Equals(plane)).ToArray();

            return plane;
        }

        public bool TestIfHitting(Vector3 vector, IInstance instance, out Vector3 transformedInputVector)
        {
            transformedInputVector = vector;

            return Enabled;
        }
    }
}
