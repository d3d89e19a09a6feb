/*
 * Subclasses InputSubscriber so that AI, CI, GI and OK add and remove handlers on the base events
 * InputEndedInside, InputInside, InputStarted and InputEnded, each passing a Vector3. NK adds a PB
 * component to a scene node and returns it.
 */
using System;
using Dalvitro.Unity.Behaviours;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The input subscriber of a scene node, with its events under their short names.
    /// </summary>
    public sealed class PB : InputSubscriber
    {
        public event Action<Vector3> AI
        {
            add { InputEndedInside += value; }
            remove { InputEndedInside -= value; }
        }

        public event Action<Vector3> CI
        {
            add { InputInside += value; }
            remove { InputInside -= value; }
        }

        public event Action<Vector3> GI
        {
            add { InputStarted += value; }
            remove { InputStarted -= value; }
        }

        public event Action<Vector3> OK
        {
            add { InputEnded += value; }
            remove { InputEnded -= value; }
        }

        public static PB NK(ISceneNode a)
        {
            return a.AddComponent<PB>();
        }
    }
}
