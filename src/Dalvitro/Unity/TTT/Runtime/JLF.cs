/*
 * Wraps an MLF hole puncher and moves its three outcomes (NAT hole punched, LAN discovered and
 * fallback executed) onto the caller's thread. MLF's callbacks only queue marker events, and FC
 * delivers them in order to the actions passed to the constructor. OC and PC go straight to the
 * puncher, and Dispose disposes it.
 */
using System;
using System.Net;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JLF : ILF, IDisposable, DKF
    {
        private readonly MLF holePuncher;

        private readonly Action onFallBackExecuted;

        private readonly Action<IPEndPoint, IPEndPoint> onNatHolePunched;

        private readonly VJF<HKF> events;

        private readonly Action onLanDiscovered;

        public JLF(string localId, Action<IPEndPoint, IPEndPoint> onNatHolePunched, Action onLanDiscovered,
            Action onFallBackExecuted)
        {
            this.onNatHolePunched = onNatHolePunched;
            this.onLanDiscovered = onLanDiscovered;
            this.onFallBackExecuted = onFallBackExecuted;
            // The puncher gets this class's queueing methods rather than the caller's actions, so
            // the caller's actions run only inside FC.
            this.holePuncher = new MLF(localId, OnNatHolePunched, OnLanDiscovered, OnFallBackExecuted);
            this.events = new VJF<HKF>();
        }

        public void Dispose()
        {
            holePuncher.Dispose();
        }

        public void FC()
        {
            HKF[] queued = events.FB();
            foreach (HKF item in queued)
            {
                Type type = item.GetType();
                // Exact type matching means other HKF types are skipped. OKF carries the two
                // endpoints given to OnNatHolePunched, in the same order.
                if (type == typeof(LKF))
                {
                    onFallBackExecuted();
                }
                else if (type == typeof(MKF))
                {
                    onLanDiscovered();
                }
                else if (type == typeof(OKF))
                {
                    var punched = (OKF)item;
                    onNatHolePunched(punched.IB, punched.JB);
                }
            }
        }

        public void OC(int value)
        {
            holePuncher.OC(value);
        }

        public void PC()
        {
            holePuncher.PC();
        }

        private void OnFallBackExecuted()
        {
            events.EB(new LKF());
        }

        private void OnNatHolePunched(IPEndPoint first, IPEndPoint second)
        {
            events.EB(new OKF(first, second));
        }

        private void OnLanDiscovered()
        {
            events.EB(new MKF());
        }
    }
}
