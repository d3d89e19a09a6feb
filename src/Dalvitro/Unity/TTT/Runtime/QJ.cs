/*
 * A MonoBehaviour that pumps the shared RuntimeContext each frame and hands lifecycle moments to
 * subclasses through empty virtual hooks. Awake builds the disposal hub and caches the input
 * dispatcher. Update, FixedUpdate and LateUpdate forward to the eventing and networking services
 * in a fixed order. OnDestroy disposes the hub and dispatcher, then clears all event
 * subscriptions.
 */
using UnityEngine;
using System;
using Dalvitro;
using Dalvitro.Unity.Behaviours;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class QJ : UnityEngine.MonoBehaviour, System.IDisposable
    {
        #region Unity execution order

        [UsedImplicitly]
        public void Awake()
        {
            updateableServices = new DisposalHub();
            AsyncExec.CreateInstance(StartCoroutine);

            // Kept so Dispose can dispose this same dispatcher instance.
            manageableCache = InputDispatcher.Instance;

            // The static flag is cleared by the first QJ to wake, so NJ runs for only that
            // instance while the static lives; HI runs for every instance.
            if (IsFirstLibraryToAwake)
            {
                IsFirstLibraryToAwake = false;
                NJ();
            }
            HI();
        }

        /// <summary>
        /// KJ runs first, while the dispatcher and hub are still intact.
        /// </summary>
        public void Dispose()
        {
            KJ();

            manageableCache.SafeDispose();
            updateableServices.Dispose();
        }

        [UsedImplicitly]
        public void FixedUpdate()
        {
            RuntimeContext.Eventing.OnPreFixedUpdate();
            RuntimeContext.Eventing.OnFixedUpdate();
        }

        [UsedImplicitly]
        public void LateUpdate()
        {
            RuntimeContext.Eventing.OnLateUpdate();
            RuntimeContext.Networking.OnDispatch();
        }

        [UsedImplicitly]
        public void OnApplicationPause(bool isPaused)
        {
            // On the macOS editor, pause events during the first second after startup are ignored.
            if (Application.platform == RuntimePlatform.OSXEditor && Time.realtimeSinceStartup < 1.0f)
                return;

            if (isPaused)
            {
                // The subclass hook runs before the shared paused event; the resume path mirrors
                // this with MJ.
                LJ();
                RuntimeContext.Eventing.OnApplicationPaused();
            }
            else
            {
                MJ();
                RuntimeContext.Eventing.OnApplicationResumed();
            }
        }

        [UsedImplicitly]
        public void OnDestroy()
        {
            Dispose();

            RuntimeContext.Eventing.ClearAllSubscriptions();
        }

        [UsedImplicitly]
        public void Update()
        {
            // Networking is polled before the three update phases, and LateUpdate calls OnDispatch
            // after the late update event.
            RuntimeContext.Networking.OnPoll();
            RuntimeContext.Eventing.OnPreUpdate();
            RuntimeContext.Eventing.OnUpdate();
            RuntimeContext.Eventing.OnPostUpdate();
        }

        #endregion

        #region virtual

        protected virtual void HI() { }

        protected virtual void KJ() { }

        protected virtual void LJ() { }

        protected virtual void MJ() { }

        protected virtual void NJ() { }

        #endregion

        #region Members

        private IInputDispatcher manageableCache;
        private static bool IsFirstLibraryToAwake = true;
        private DisposalHub updateableServices;
        #endregion

        #region Accessors

        /// <summary>
        /// Exposes the hub as IDisposalHub so subclasses can pass it to DisposeWith; the hub itself
        /// is disposed in Dispose.
        /// </summary>
        protected IDisposalHub UM
        {
            get { return updateableServices; }
        }

        #endregion
    }
}
