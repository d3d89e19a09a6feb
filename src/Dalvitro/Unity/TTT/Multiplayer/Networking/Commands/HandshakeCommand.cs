/*
 * Opening command that sends host/guest data, the player's data and a Version, with code 1 and
 * Retries set to 0.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class HandshakeCommand : Command
    {
        #region vars

        public HostGuestDto HostGuestDto { get; private set; }
        public PlayerDto PlayerDto { get; private set; }
        public Version Version { get; private set; }

        #endregion

        #region construction

        public HandshakeCommand(PlayerDto playerDto, Version version)
        {
            PlayerDto = playerDto;
            Version = version;
            // The sender builds a fresh HostGuestDto. Only the byte constructor reads one supplied
            // by the peer.
            HostGuestDto = new HostGuestDto();
        }

        public HandshakeCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);
            HostGuestDto = new HostGuestDto(d);
            PlayerDto = new PlayerDto(d);
            // A version string that is missing or cannot be parsed falls back to new Version(),
            // which is 0.0. The command is then still built rather than throwing.
            try
            {
                Version = new Version(d.GetString());
            }
            catch (Exception)
            {
                Version = new Version();
            }
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.Handshake;
        public override byte Code
        {
            get { return 1; }
        }

        protected override byte[] OnSerialise()
        {
            // The order HostGuestDto, PlayerDto, then the version string must match the reads in
            // the byte constructor.
            return Serialiser.Add(HostGuestDto).Add(PlayerDto).Add(Version.ToString());
        }

        protected override int? Retries
        {
            get { return 0; }
        }

        #endregion
    }
}
