/*
 * Each override of a DalvitroBehaviour hook calls exactly one matching virtual Handle method and
 * does nothing else. Every Handle method is empty, so a subclass overrides only the ones it needs.
 * Which hooks fire, and when, is decided wholly by DalvitroBehaviour, because calls pass straight
 * through.
 */
using Dalvitro.Unity.Behaviours;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A behaviour whose Unity messages and shared update passes arrive as overridable hooks.
    /// </summary>
    public abstract class ForwardingBehaviour : DalvitroBehaviour
    {
        /// <summary>
        /// Subclasses should override HandleAwake rather than this method, because overriding
        /// OnAwake again would stop HandleAwake from being called.
        /// </summary>
        protected override void OnAwake()
        {
            HandleAwake();
        }

        protected override void OnDestroying()
        {
            HandleDestroying();
        }

        protected override void OnEnterTrigger(Collider other)
        {
            // Passes the entering collider on unchanged.
            HandleEnterTrigger(other);
        }

        protected override void OnFixedUpdate()
        {
            HandleFixedUpdate();
        }

        protected override void OnPreFixedUpdate()
        {
            HandlePreFixedUpdate();
        }

        protected override void OnStart()
        {
            HandleStart();
        }

        protected override void OnPostUpdate()
        {
            HandlePostUpdate();
        }

        protected override void OnPreUpdate()
        {
            HandlePreUpdate();
        }

        protected override void OnUpdate()
        {
            HandleUpdate();
        }

        /// <summary>
        /// The default hooks do nothing, so an override need not call base.
        /// </summary>
        protected virtual void HandleAwake()
        {
        }

        protected virtual void HandleDestroying()
        {
        }

        protected virtual void HandleEnterTrigger(Collider other)
        {
        }

        protected virtual void HandleFixedUpdate()
        {
        }

        protected virtual void HandlePreFixedUpdate()
        {
        }

        protected virtual void HandleStart()
        {
        }

        protected virtual void HandlePostUpdate()
        {
        }

        protected virtual void HandlePreUpdate()
        {
        }

        protected virtual void HandleUpdate()
        {
        }
    }
}
