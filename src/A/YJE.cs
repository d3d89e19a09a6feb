/*
 * Drives a one-shot handshake over a JBB connection and hands a compatible reply to a subclass. LB
 * stores the connection, registers SendHandshake with it through RC, and waits for a ZKE reply
 * with a timeout. A reply first passes SendHandshake to XC; then its version is checked, and
 * matching major and minor go to the abstract KB while anything else goes to onVersionMismatch. A
 * timeout first runs MB, which disposes the subscriptions and clears the running flag, then calls
 * onTimeout.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public abstract class YJE : IDisposable
    {
        private readonly VC subscriptions;
        private readonly Action<string, Version> onVersionMismatch;
        protected readonly ZKE CB;
        private readonly Action onTimeout;
        private JBB connection;
        private bool isRunning;

        protected YJE(WLE info, Action onTimeout, Action<string, Version> onVersionMismatch)
        {
            this.onTimeout = onTimeout;
            this.onVersionMismatch = onVersionMismatch;
            this.subscriptions = new VC();
            this.CB = new ZKE(info, GNB.RB);
        }

        public void Dispose()
        {
            this.MB();
        }

        public void LB(JBB connection, int timeoutSeconds)
        {
            // Repeat calls are ignored until MB clears isRunning.
            if (!this.isRunning)
            {
                this.isRunning = true;
                this.connection = connection;
                connection.RC(new Action<JBB>(this.SendHandshake), this.subscriptions);
                connection.KC<ZKE>(null).DB(new UJE()).DB((float) timeoutSeconds, new Action(this.OnTimedOut)).GB(new Action<ZKE>(this.OnHandshakeReceived)).LB();
            }
        }

        protected void MB()
        {
            this.subscriptions.Dispose();
            this.isRunning = false;
        }

        protected abstract void KB(ZKE p0);

        private void SendHandshake(JBB target)
        {
            target.OC<ZKE>(this.CB);
        }

        private void OnTimedOut()
        {
            this.MB();
            this.onTimeout();
        }

        private void OnHandshakeReceived(ZKE handshake)
        {
            // This runs before the version check, so it happens on both the matching and the
            // mismatching path.
            this.connection.XC(new Action<JBB>(this.SendHandshake));
            Version localVersion = GNB.RB;
            Version remoteVersion = handshake.get_XF();
            // Build and revision are ignored: local 1.4.0 against remote 1.4.7 reaches KB, while
            // 1.4 against 1.5 reports a mismatch.
            if ((localVersion.Major == remoteVersion.Major) && (localVersion.Minor == remoteVersion.Minor))
            {
                this.KB(handshake);
            }
            else
            {
                this.onVersionMismatch(handshake.get_WF().get_DC(), remoteVersion);
            }
        }
    }
}
