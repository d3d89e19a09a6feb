/*
 * Runs a port mapping through JLF and turns its outcome into one of three callbacks. IB starts it
 * once and hooks OnUpdate to BD.AD.JC, so the mapper is polled while the mapping runs. Each
 * outcome first calls Stop, which unhooks the update and clears isRunning, so a callback may start
 * it again. On success it also calls PC on the mapper, builds a JBB from the external and local
 * endpoints and hands it to onNetworkCreated.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class OLE : IDisposable
    {
        private readonly JLF portMapper;
        private readonly Action onUpNpFailed;
        private readonly IVE networkConnectionFactory;
        private readonly Action<JBB> onNetworkCreated;
        private readonly Action onUpNpTimeout;
        private int updateCount;
        private JBB network;
        private bool isRunning;

        public OLE(IVE networkConnectionFactory, Action<JBB> onNetworkCreated, Action onUpNpFailed, Action onUpNpTimeout)
        {
            this.networkConnectionFactory = networkConnectionFactory;
            this.onNetworkCreated = onNetworkCreated;
            this.onUpNpFailed = onUpNpFailed;
            this.onUpNpTimeout = onUpNpTimeout;
            portMapper = new JLF("TableTennisTouch", OnPortMapped, OnPortMappingTimeout, OnPortMappingFailed);
        }

        public void Dispose()
        {
            Stop();
        }

        public void IB(int port)
        {
            // Repeated calls while running are ignored, so the update handler is added only once.
            if (isRunning) return;
            isRunning = true;
            BD.AD.JC += OnUpdate;
            portMapper.OC(port);
        }

        private void OnPortMappingFailed()
        {
            Stop();
            onUpNpFailed();
        }

        private void OnPortMapped(System.Net.IPEndPoint external, System.Net.IPEndPoint local)
        {
            Stop();
            portMapper.PC();
            TL.IB("Network created!  {0}:{1} {2}:{3}", external.Address, external.Port, local.Address, local.Port);
            network = networkConnectionFactory.BB(external, local);
            onNetworkCreated(network);
        }

        private void OnPortMappingTimeout()
        {
            Stop();
            onUpNpTimeout();
        }

        private void OnUpdate()
        {
            // Polls on every fifth update, starting with the first: counts 0, 5 and 10 call FC.
            // Stop does not reset the count.
            if (updateCount++ % 5 != 0) return;
            portMapper.FC();
        }

        private void Stop()
        {
            BD.AD.JC -= OnUpdate;
            isRunning = false;
        }
    }
}
