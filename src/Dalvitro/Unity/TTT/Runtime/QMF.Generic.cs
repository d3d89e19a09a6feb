/*
 * Base for views that accept messages of a single type T1. MQ forwards a message to
 * ReceiveFilteredMessage only when IsExecutionAllowed is set and the message is a T1, and KQ
 * exposes T1 as a Type. The flag starts false and the default KS and JS clear it, so a subclass
 * must set it to receive anything.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class QMF<A, T1> : CPE<A>, BAB
        where A : IDisposable
        where T1 : class, AAB
    {
        protected QMF(A model) : base(model)
        {
            YCB();
        }

        // Properties

        protected bool IsExecutionAllowed { private get; set; }

        // Methods

        public void MQ(AAB message)
        {
            if (!IsExecutionAllowed || message is not T1 aabMessage)
                return;
            ReceiveFilteredMessage(aabMessage);
        }

        public Type KQ => typeof(T1);

        public virtual void LQ()
        {
        }

        protected virtual void ReceiveFilteredMessage(T1 message)
        {
        }

        protected override void JS(Action onTransitionComplete)
        {
            IsExecutionAllowed = false;
            onTransitionComplete?.Invoke();
        }

        protected override void KS()
        {
            IsExecutionAllowed = false;
        }

        #region Interface implementations

        public new abstract void AP(Action onCompleted);

        #endregion
    }
}
