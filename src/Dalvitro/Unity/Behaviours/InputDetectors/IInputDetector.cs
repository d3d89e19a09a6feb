/*
 * Hit testing for input vectors. A detector can search a set of receivers for the instance an
 * input hits and report the interested receivers, or check one given instance. Both calls also
 * hand back the transformed input vector.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.InputDetectors
{
    public interface IInputDetector
    {
        bool Enabled { get; }

        void Disable();

        void Enable();

        IInstance TestForHitAt(Vector3 vector, IEnumerable<IInputReceiver> receivers, out IInputReceiver[] interestedReceivers, out Vector3 transformedInputVector);

        bool TestIfHitting(Vector3 vector, IInstance instance, out Vector3 transformedInputVector);
    }

    public interface IInputVectorTransformer
    {
        Vector3 Transform(Vector3 input);
    }
}
