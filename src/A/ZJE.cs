/*
 * Once versions match, settles the two sides' roles by comparing the local and remote identifiers
 * ordinally. Equal ids call onTie, a greater local id calls onLocalGreater and a smaller one calls
 * onLocalLower; the last two also receive the remote WF and version.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class ZJE : YJE
    {
        private readonly Action onTie;
        private readonly Action<WLE, Version> onLocalGreater;
        private readonly Action<WLE, Version> onLocalLower;

        public ZJE(WLE info, Action<WLE, Version> onLocalLower, Action<WLE, Version> onLocalGreater, Action onTie, Action onTimeout, Action<string, Version> onVersionMismatch) : base(info, onTimeout, onVersionMismatch)
        {
            this.onLocalGreater = onLocalGreater;
            this.onLocalLower = onLocalLower;
            this.onTie = onTie;
        }

        protected override void KB(ZKE handshake)
        {
            // MB runs first, so the handshake subscriptions are disposed and isRunning is cleared
            // before any callback runs.
            this.MB();
            string localId = this.CB.get_VF().get_VB();
            string remoteId = handshake.get_VF().get_VB();
            int num = string.CompareOrdinal(localId, remoteId);
            if (num == 0)
            {
                this.onTie();
            }
            else if (num > 0)
            {
                this.onLocalGreater(handshake.get_WF(), handshake.get_XF());
            }
            else
            {
                this.onLocalLower(handshake.get_WF(), handshake.get_XF());
            }
        }
    }
}
