/*
 * Runs the shared part of a two-peer handshake. Start sends this side's HandshakeCommand, carrying
 * player data and Config.Version, whenever the network collects data, and expects the peer's
 * HandshakeCommand, answering it with NiceToMeetYouCommand. When that response is acknowledged,
 * matching major and minor versions hand the peer's command to OnBothSidesReady, and a mismatch
 * reports the peer's name and version to incompatible. A timeout tidies up and calls timedOut.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
    public abstract class HandshakerBase : IDisposable
    {
        private readonly ActionsToken disposeToken;
        private readonly Action<string, Version> incompatible;
        /// <summary>
        /// Protected so subclasses can compare their own handshake data with the peer's.
        /// </summary>
        protected readonly HandshakeCommand outgoing;
        private readonly Action timedOut;
        private INetwork network;
        private bool running;

        protected HandshakerBase(PlayerDto playerDto, Action timedOut, Action<string, Version> incompatible)
        {
            this.timedOut = timedOut;
            this.incompatible = incompatible;
            disposeToken = new ActionsToken();
            outgoing = new HandshakeCommand(playerDto, Config.Version);
        }

        public void Dispose()
            => TidyUp();

        public void Start(INetwork network, int timeOut)
        {
            // A second Start while running is ignored, including its network and timeout
            // arguments.
            if(running)
                return;

            running = true;
            this.network = network;

            // Subscribed with disposeToken, so TidyUp ends the repeated sending by disposing the
            // token.
            network.SubscribeToCollectData(OnCollectData, disposeToken);
            network.Expect<HandshakeCommand>()
                .RespondWith(new NiceToMeetYouCommand())
                .TimeOutAfter(timeOut, OnTimedOut)
                .OnResponseAck(ValidateVersions)
                .Run();
        }

        protected abstract void OnBothSidesReady(HandshakeCommand incoming);

        protected void TidyUp()
        {
            disposeToken.Dispose();
            running = false;
        }

        private void OnCollectData(INetwork network)
            => network.Send(outgoing);

        private void OnTimedOut()
        {
            TidyUp();
            timedOut.Invoke();
        }

        private void ValidateVersions(HandshakeCommand cmd)
        {
            // Stops re-sending our handshake once the peer's has been acknowledged.
            network.UnsubscribeFromCollectData(OnCollectData);

            var thiz = Config.Version;
            var that = cmd.Version;

            // Build and revision may differ: 1.4.2 and 1.4.7 pass, 1.4 and 1.5 do not.
            if(thiz.Major == that.Major && thiz.Minor == that.Minor)
                OnBothSidesReady(cmd);
            else
                incompatible(cmd.PlayerDto.Name, that);
        }
    }
}
