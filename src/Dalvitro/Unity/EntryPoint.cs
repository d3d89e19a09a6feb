using System;
using System.Diagnostics;
using System.Reflection;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Dalvitro.Unity
{
    public class EntryPoint : MonoBehaviour, IDisposable
    {
        private IInputDispatcher dispatcher;

        private static bool startingUp;

        private ActionsToken _disposeToken;

        static EntryPoint()
        {
            startingUp = true;
        }

        protected IDisposer DisposeToken
        {
            get { return _disposeToken; }
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void Awake()
        {
            _disposeToken = new ActionsToken();
            AsyncExec.CreateInstance(StartCoroutine);
            dispatcher = InputDispatcher.Instance;

#if DEBUG
            if (startingUp)
            {
                Debug.Log("EntryPoint.Awake (starting up)");
            }
#endif
            if (startingUp)
            {
                startingUp = false;
                Trace.Listeners.Add(new Lanrimex.Unity.Core.Diagnostics.UnityTraceListener());
                OnStartingUp();
            }

            OnAwake();
        }

        public void Dispose()
        {
            OnDispose();

            dispatcher.DisposeIfNotNull();
            _disposeToken.Dispose();
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void FixedUpdate()
        {
            Context.Eventing.OnPreFixedUpdate();
            Context.Eventing.OnFixedUpdate();
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void LateUpdate()
        {
            Context.Eventing.OnLateUpdate();
            Context.Networking.OnDispatch();
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void OnApplicationPause(bool isPaused)
        {
            if (Application.platform == RuntimePlatform.OSXEditor
                && Time.realtimeSinceStartup < 1) return;

            if (isPaused)
            {
                OnSuspend();
                Context.Eventing.OnApplicationPaused();
            }
            else
            {
                OnResume();
                Context.Eventing.OnApplicationResumed();
            }
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void OnDestroy()
        {
            Dispose();
            Context.Eventing.ClearAllSubscriptions();
        }

        [UsedImplicitly]
        [Obfuscation(Feature = "renaming")]
        public void Update()
        {
            Context.Networking.OnPoll();
            Context.Eventing.OnPreUpdate();
            Context.Eventing.OnUpdate();
            Context.Eventing.OnPostUpdate();
        }

        protected virtual void OnAwake()
        {
        }

        protected virtual void OnDispose()
        {
        }

        protected virtual void OnSuspend()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnStartingUp()
        {
        }
    }
}
