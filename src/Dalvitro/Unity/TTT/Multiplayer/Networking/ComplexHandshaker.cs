/*
 * Handshaker that, after both sides have exchanged compatible handshakes, decides which peer hosts
 * by ordinally comparing the two sides' HostGuestDto strings and calls meetTheHost, meetTheGuest
 * or failed with the peer's data and version.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
    public class ComplexHandshaker : HandshakerBase
    {
        private readonly Action failed;
        private readonly Action<PlayerDto, Version> meetTheGuest;
        private readonly Action<PlayerDto, Version> meetTheHost;

        public ComplexHandshaker(PlayerDto playerDto, Action<PlayerDto, Version> meetTheHost,
            Action<PlayerDto, Version> meetTheGuest, Action failed, Action timedOut, Action<string, Version> incompatible)
            : base(
                playerDto,
                timedOut,
                incompatible)
        {
            this.meetTheGuest = meetTheGuest;
            this.meetTheHost = meetTheHost;
            this.failed = failed;
        }

        protected override void OnBothSidesReady(HandshakeCommand incoming)
        {
            // Tidies up before calling back, so the handshake is already stopped whichever
            // callback runs.
            TidyUp();

            var thisCommand = outgoing.HostGuestDto.Value;
            var otherCommand = incoming.HostGuestDto.Value;

            // Equal strings give no tie-breaker and the handshake fails; if ours is greater, e.g.
            // "b" against "a", the result is positive and the other side is treated as the guest.
            var result = string.CompareOrdinal(thisCommand, otherCommand);
            if(result == 0)
                failed();
            else if(result > 0)
                meetTheGuest(incoming.PlayerDto, incoming.Version);
            else
                meetTheHost(incoming.PlayerDto, incoming.Version);
        }
    }
}
