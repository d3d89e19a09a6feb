using Dalvitro.Unity.Behaviours;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A behaviour whose Unity messages and shared update passes arrive as overridable hooks.
    /// </summary>
    public abstract class OB : DalvitroBehaviour
    {
        protected override void OnAwake()
        {
            HI();
        }

        protected override void OnDestroying()
        {
            II();
        }

        protected override void OnEnterTrigger(Collider other)
        {
            JI(other);
        }

        protected override void OnFixedUpdate()
        {
            KI();
        }

        protected override void OnPreFixedUpdate()
        {
            LI();
        }

        protected override void OnStart()
        {
            MI();
        }

        protected override void OnPostUpdate()
        {
            NI();
        }

        protected override void OnPreUpdate()
        {
            OI();
        }

        protected override void OnUpdate()
        {
            QI();
        }

        protected virtual void HI()
        {
        }

        protected virtual void II()
        {
        }

        protected virtual void JI(Collider other)
        {
        }

        protected virtual void KI()
        {
        }

        protected virtual void LI()
        {
        }

        protected virtual void MI()
        {
        }

        protected virtual void NI()
        {
        }

        protected virtual void OI()
        {
        }

        protected virtual void QI()
        {
        }
    }
}
