/*
 * Exposes the base class's hooks and Unity's collision and trigger messages as subscribable
 * events, so other code can react without subclassing. Every backing delegate starts as a no-op,
 * so raising one needs no null check. Update and FixedUpdate follow the base class relays, which
 * begin only after Start.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
    public class InstanceEvents : DalvitroBehaviour
    {
        private Action<Collision> collisionEnter = a => { };
        private Action onAwake = () => { };
        private Action onFixedUpdate = () => { };
        private Action onUpdate = () => { };
        private Action<Collider> triggerEnter = a => { };

        public event Action<Collision> CollisionEnter
        {
            add { collisionEnter += value; }
            remove { collisionEnter -= value; }
        }
        /// <summary>
        /// Raised from OnAwake, which Unity runs during AddComponent, so handlers attached
        /// afterwards do not see it.
        /// </summary>
        public event Action Awake
        {
            add { onAwake += value; }
            remove { onAwake -= value; }
        }
        public event Action FixedUpdate
        {
            add { onFixedUpdate += value; }
            remove { onFixedUpdate -= value; }
        }
        public event Action Update
        {
            add { onUpdate += value; }
            remove { onUpdate -= value; }
        }
        public event Action<Collider> TriggerEnter
        {
            add { triggerEnter += value; }
            remove { triggerEnter -= value; }
        }

        protected override void OnAwake()
        {
            onAwake();
        }

        protected override void OnFixedUpdate()
        {
            onFixedUpdate();
        }

        [Obfuscation(Feature = "renaming")]
        public void OnCollisionEnter(Collision other)
        {
            collisionEnter(other);
        }
        protected override void OnEnterTrigger(Collider other)
        {
            triggerEnter(other);
        }
        protected override void OnUpdate()
        {
            onUpdate();
        }
    }
}
