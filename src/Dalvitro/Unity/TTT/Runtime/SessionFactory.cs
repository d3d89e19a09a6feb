/*
 * Creates match sessions and tracks an online flag and a visibility flag. Until GoOnline or
 * GoOnlineHidden is called, the three-argument CreateSession returns local sessions. Once online,
 * each session gets a fresh transport of the configured type. The overload that takes a replay
 * source always returns an empty session. AnnounceStatus publishes an available or unavailable
 * message matching the online flag.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SessionFactory : ISessionFactory, IDisposable
    {
        private readonly string serverAddress;
        private readonly TransportType transportType;
        private bool isOnline;
        private ITransport transport;
        private readonly List<ITransport> transports = new List<ITransport>();

        public SessionFactory(TransportType transportType, string serverAddress)
        {
            this.transportType = transportType;
            this.serverAddress = serverAddress;
            isOnline = false;
            IsVisible = true;
        }

        public bool IsVisible { get; private set; }

        public void Dispose()
        {
            foreach (var created in transports)
                Disposer.TryDispose((IDisposable)created);
            transports.Clear();
        }

        public IMatchSession CreateSession(string matchId, MatchRules rules, PlayerProfile opponent, IReplaySource replay)
        {
            return new EmptySession();
        }

        public IMatchSession CreateSession(string matchId, MatchRules rules, PlayerProfile opponent)
        {
            if (!isOnline)
                return new LocalSession(matchId, rules, opponent);

            // Each online session gets its own transport; every one is kept so Dispose releases
            // them all.
            transport = CreateTransport();
            transports.Add(transport);
            return new RemoteSession(matchId, serverAddress, rules, opponent, transport);
        }

        public void RequestRefresh()
        {
            App.Dispatcher.Publish(new RefreshRequestedMessage());
        }

        public void AnnounceStatus()
        {
            if (isOnline)
            {
                App.Dispatcher.Publish(new OnlineAvailableMessage());
                return;
            }

            App.Dispatcher.Publish(new OnlineUnavailableMessage());
        }

        public void GoOnline()
        {
            isOnline = true;
            // No method in this class sets the online flag back to false; GoOnlineHidden differs
            // only in leaving IsVisible false.
            IsVisible = true;
        }

        public void GoOnlineHidden()
        {
            isOnline = true;
            IsVisible = false;
        }

        private ITransport CreateTransport()
        {
            switch (transportType)
            {
                case TransportType.Sockets:
                    return new SocketTransport();
                case TransportType.Relay:
                    return new RelayTransport();
                // Any transport type other than Sockets or Relay uses the default transport.
                default:
                    return new DefaultTransport();
            }
        }
    }
}
