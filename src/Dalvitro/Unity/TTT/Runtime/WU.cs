/*
 * Implements VU without a real service behind it. SB and CC are false, the name is
 * "NullGameService", and the ZU reporter discards scores. Each single-callback method invokes its
 * callback at once, on the calling thread. RB returns a JU, and EC always calls onFailure.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WU : VU, IDisposable, UU
    {
        private string serviceName;
        private YU reporter;

        public WU()
        {
            UB = new ZU();

            TB = "NullGameService";
        }

        public void Dispose() { }
        public bool SB { get { return false; } }
        public string TB { get { return serviceName; } private set { serviceName = value; } }
        public YU UB { get { return reporter; } private set { reporter = value; } }
        public void VB(Action callback)
        {
            callback();
        }

        public void WB(Action callback)
        {
            callback();
        }

        public void YB(Action callback)
        {
            callback();
        }

        public void XB(Action callback)
        {
            callback();
        }

        public void ZB(Action callback)
        {
            callback();
        }

        public void AC(Action callback)
        {
            callback();
        }

        /// <summary>
        /// onFailure is dropped, and whether callback runs depends on SCB.
        /// </summary>
        public UT BC(Action callback, Action onFailure)
        {
            return new SCB(callback);
        }

        public IU RB(Action<JBB> onMatched, Action onCancelled, Action onFailed, Action onInvited = null)
        {
            return new JU();
        }

        public bool CC { get { return false; } }
        public void DC() { }
        public void EC(Action onSuccess, Action onFailure)
        {
            onFailure();
        }
    }
}
