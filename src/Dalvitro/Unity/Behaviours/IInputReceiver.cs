/*
 * Callbacks that tell a receiver when an input starts, moves and ends. Each is split by whether
 * the input vector falls inside or outside the receiver.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
    public interface IInputReceiver
    {
        IInstance Instance { get; }

        void InputEndedInside(Vector3 vector);

        void InputEndedOutside(Vector3 vector);

        void InputInside(Vector3 vector);

        void InputMovedInside(Vector3 vector);

        void InputMovedOutside(Vector3 vector);

        void InputOutside(Vector3 vector);

        void InputStarted(Vector3 vector);
    }
}
