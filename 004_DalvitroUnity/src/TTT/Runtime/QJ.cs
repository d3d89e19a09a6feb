using UnityEngine;
using System;
using Dalvitro;
using Dalvitro.Unity.Behaviours;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Scene host component that drives shared update, fixed update and late update passes and
    /// disposes services when destroyed.
    /// </summary>
    public class QJ : UnityEngine.MonoBehaviour, System.IDisposable
    {
        #region Unity execution order

        [NF]
        public void Awake()
        {
            updateableServices = new VC();
            // Coroutine starting is routed through this component, so coroutine helpers need it
            // awake first.
            AsyncExec.CreateInstance(StartCoroutine);

            manageableCache = InputDispatcher.Instance;

            // The static flag makes this one-time hook run only for the first instance in the
            // process, even across scenes.
            if (IsFirstLibraryToAwake)
            {
                IsFirstLibraryToAwake = false;
                NJ();
            }
            HI();
        }

        public void Dispose()
        {
            // Subclass teardown runs before cached and updateable services are disposed, so it can
            // still use them.
            KJ();

            manageableCache.AB();
            updateableServices.Dispose();
        }

        [NF]
        public void FixedUpdate()
        {
            BD.AD.SC();
            BD.AD.PC();
        }

        [NF]
        public void LateUpdate()
        {
            BD.AD.QC();
            BD.WC.EB();
        }

        [NF]
        public void OnApplicationPause(bool isPaused)
        {
            // Pause events in the macOS editor during the first second after startup are ignored.
            if (Application.platform == RuntimePlatform.OSXEditor && Time.realtimeSinceStartup < 1.0f)
                return;

            if (isPaused)
            {
                LJ();
                BD.AD.MC();
            }
            else
            {
                MJ();
                BD.AD.NC();
            }
        }

        [NF]
        public void OnDestroy()
        {
            // Dispose runs before the final shared call on destroy.
            Dispose();

            BD.AD.LC();
        }

        [NF]
        public void Update()
        {
            BD.WC.FB();
            BD.AD.TC();
            BD.AD.UC();
            BD.AD.RC();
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
        private VC updateableServices;
        #endregion

        #region Accessors

        protected TC UM
        {
            get { return updateableServices; }
        }

        #endregion
    }
}
