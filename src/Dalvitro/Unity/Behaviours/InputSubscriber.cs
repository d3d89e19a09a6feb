/*
 * Component that registers itself as a dispatcher receiver on Awake and unregisters on
 * destruction, re-exposing each receiver callback as a C# event. Ended and moved callbacks raise
 * the general event first and then the inside- or outside-specific one. While Paused is set, every
 * callback is dropped, and nothing is queued for Resume.
 */
using System;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
    public class InputSubscriber : DalvitroBehaviour, IInputReceiver
    {
        private IInstance instance;

        public event Action<Vector3> InputEnded = a => { };
        public event Action<Vector3> InputEndedInside = a => { };
        public event Action<Vector3> InputEndedOutside = a => { };
        public event Action<Vector3> InputInside = a => { };
        public event Action<Vector3> InputMoved = a => { };
        public event Action<Vector3> InputMovedInside = a => { };
        public event Action<Vector3> InputMovedOutside = a => { };
        public event Action<Vector3> InputOutside = a => { };
        public event Action<Vector3> InputStarted = a => { };
        public bool Paused { get; private set; }

        /// <summary>
        /// AddComponent runs OnAwake, which builds a StandardInstance from the GameObject. The
        /// assignment that follows replaces it with the caller's instance, which the dispatcher
        /// then sees through IInputReceiver.Instance.
        /// </summary>
        public static InputSubscriber AddTo(IInstance instance)
        {
            InputSubscriber script = instance.AddComponent<InputSubscriber>();
            script.instance = instance;

            return script;
        }

        public void Pause()
        {
            Paused = true;
        }

        public void Resume()
        {
            Paused = false;
        }

        protected override void OnAwake()
        {
            instance = new StandardInstance(gameObject);
            InputDispatcher.Instance.AddReceiver(this);
        }

        protected override void OnDestroying()
        {
            // The events are reset to no-ops rather than null, so a callback arriving during
            // teardown raises nothing instead of throwing.
            InputEnded = a => { };
            InputEndedInside = a => { };
            InputEndedOutside = a => { };
            InputInside = a => { };
            InputMoved = a => { };
            InputMovedInside = a => { };
            InputMovedOutside = a => { };
            InputOutside = a => { };
            InputStarted = a => { };

            // Removal from the dispatcher comes last, after the handlers are detached.
            InputDispatcher.Instance.RemoveReceiver(this);
        }

        #region IInputReceiver

        IInstance IInputReceiver.Instance
        {
            get { return instance; }
        }

        void IInputReceiver.InputEndedInside(Vector3 vector)
        {
            if (Paused)
                return;

            // For example, a release inside raises InputEnded and then InputEndedInside with the
            // same vector.
            InputEnded(vector);
            InputEndedInside(vector);
        }

        void IInputReceiver.InputEndedOutside(Vector3 vector)
        {
            if (Paused)
                return;

            InputEnded(vector);
            InputEndedOutside(vector);
        }

        void IInputReceiver.InputInside(Vector3 vector)
        {
            if (Paused)
                return;

            InputInside(vector);
        }

        void IInputReceiver.InputMovedInside(Vector3 vector)
        {
            if (Paused)
                return;

            InputMoved(vector);
            InputMovedInside(vector);
        }

        void IInputReceiver.InputMovedOutside(Vector3 vector)
        {
            if (Paused)
                return;

            InputMoved(vector);
            InputMovedOutside(vector);
        }

        void IInputReceiver.InputOutside(Vector3 vector)
        {
            if (Paused)
                return;

            InputOutside(vector);
        }

        void IInputReceiver.InputStarted(Vector3 vector)
        {
            if (Paused)
                return;

            InputStarted(vector);
        }

        #endregion IInputReceiver
    }
}
