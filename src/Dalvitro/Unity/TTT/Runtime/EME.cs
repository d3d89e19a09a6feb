/*
 * Drives a TYF instance registered under "TableTennisTouch" and turns its three callbacks into the
 * caller's actions. IB starts it once and hooks Update onto ZC.YC.JC, so polling happens on that
 * event rather than on a thread of its own. Each outcome (network created, token received or
 * socket error) first unhooks Update and clears the running flag before notifying the caller. As a
 * result, at most one outcome is handled per start, and IB can be called again afterwards.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Net;

    public sealed class EME : IDisposable
    {
        private readonly TYF _udpServer;

        private readonly Action _onSocketError;

        private readonly ZNE _network;

        private readonly Action<OCB> _onNetworkCreated;

        private readonly Action _onTokenReceived;

        private int _updateCount;


        private OCB _createdNetwork;

        private bool _isRunning;


        public EME( ZNE network, Action<OCB> onNetworkCreated, Action onSocketError, Action onTokenReceived)
        {
            _network = network;
            _onNetworkCreated = onNetworkCreated;
            _onSocketError = onSocketError;
            _onTokenReceived = onTokenReceived;

            _udpServer = new TYF( "TableTennisTouch", CreateUdpServerNetwork, NotifyTokenReceived, UdpServerOnSocketError);
        }


        public void Dispose()
        {
            Unsubscribe();
        }


        public void IB( int id)
        {
            // The guard makes repeated calls harmless while a start is still pending; the flag
            // only clears in Unsubscribe.
            if( _isRunning) return;
            _isRunning = true;
            ZC.YC.JC += Update;
            _udpServer.OC( id);
        }


        private void UdpServerOnSocketError()
        {
            Unsubscribe();
            _onSocketError();
        }

        private void CreateUdpServerNetwork( IPEndPoint serverRemoteEndPoint, IPEndPoint serverLocalEndPoint)
        {
            // Unhooking comes first so no further FC poll can run while the network is being built
            // and handed out.
            Unsubscribe();
            _udpServer.PC();
            FL.IB( "Network created!  {0}:{1} {2}:{3}", serverRemoteEndPoint.Address , serverRemoteEndPoint.Port , serverLocalEndPoint.Address , serverLocalEndPoint.Port);

            // The remote and local endpoints reported by TYF are passed unchanged to ZNE.BB, and
            // the result is kept in _createdNetwork.
            _createdNetwork = _network.BB( serverRemoteEndPoint, serverLocalEndPoint);

            _onNetworkCreated( _createdNetwork);
        }

        private void NotifyTokenReceived()
        {
            Unsubscribe();
            _onTokenReceived();
        }

        private void Update()
        {
            // The post-increment compares the old count, so polling runs on calls 0, 5, 10 and so
            // on: the first Update polls, and then one in every five does.
            if( _updateCount++ % 5 != 0) return;

            _udpServer.FC();
        }

        private void Unsubscribe()
        {
            // Removing a handler that is not attached is a no-op for a C# event, so Dispose and
            // the callbacks may each call this more than once.
            ZC.YC.JC -= Update;
            _isRunning =  false;
        }
    }
}
