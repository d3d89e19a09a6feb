/*
 * Implements QT with members that all do nothing. The six methods that take callbacks never invoke
 * them and ignore the IDisposalHub, so callers waiting on them get no completion.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RT : QT
    {
        public void IJ()
        {
        }

        public void JJ()
        {
        }

        public void KJ(Action callback, IDisposalHub context)
        {
        }

        public void LJ(Action callback, IDisposalHub context)
        {
        }

        public void MJ(Action callback, IDisposalHub context)
        {
        }

        public void NJ(Action callback, IDisposalHub context)
        {
        }

        public void OJ(Action callback, IDisposalHub context)
        {
        }

        public void PJ(Action callback, IDisposalHub context)
        {
        }
    }
}
