/*
 * Wraps an SQD client over one TQD transport and relays the client's PB and QB events to the
 * handlers added through UB and TB. XB creates the client with the connection settings and calls
 * its UB. VB, WB, ZB and the connect that YB schedules through BJ.AB all use that client. Dispose
 * passes both client and transport to IJ.AB.
 */
using System;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WSD : Unity.Runtime.OB, IDisposable
    {
        private SQD _client;

        private readonly TQD _transport;

        private Action<string> _onMessage;

        private Action<string> _onStatus;

        public WSD()
        {
            FL.JB("Unity: Setting up CommsServices");
            // Both delegates start with a no-op handler, so DCallback and ECallback can Invoke
            // them without a null check, even after every outside subscriber is removed.
            this._onMessage = IgnoreMessage;
            this._onStatus = IgnoreStatus;
            this._transport = new TQD();
        }

        public event Action<string> TB
        {
            add => this._onMessage += value;
            remove => this._onMessage -= value;
        }

        public event Action<string> UB
        {
            add => this._onStatus += value;
            remove => this._onStatus -= value;
        }

        public void Dispose()
        {
            IJ.AB(this._client);
            IJ.AB(this._transport);
        }

        public void VB()
        {
            // _client stays null until XB runs, so calling this, WB, ZB or a scheduled connect
            // before then throws NullReferenceException.
            this._client.SB(ZC.WC.IB);
        }

        public void WB()
        {
            this._client.SB(this.Dispose);
        }

        public void XB(string host, string path, int port, int timeout,
            bool secure)
        {
            this._client = new SQD(this._transport, host, port, timeout, path,
                secure);
            this._client.PB += this.DCallback;
            this._client.QB += this.ECallback;
            this._client.UB();
        }

        public void ZB(string userId)
        {
            this._client.RB = userId;
        }

        public void YB(float delay = 0f)
        {
            BJ.AB(delay).BB(this.ScheduledConnect);
        }

        private static void IgnoreMessage(string message)
        {
        }

        private static void IgnoreStatus(string message)
        {
        }

        private void DCallback(string message)
        {
            this._onStatus.Invoke(message);
        }

        private void ECallback(string message)
        {
            this._onMessage.Invoke(message);
        }

        private void ScheduledConnect()
        {
            this._client.TB(ZC.WC.IB);
        }
    }
}
