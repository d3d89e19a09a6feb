/*
 * A handshaker that, once both sides are ready, tidies up through the base class and passes the
 * remote player's details and version from the incoming handshake to the onReady callback.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public class SimpleHandshaker : HandshakerBase
	{
		private readonly Action<PlayerDto, Version> onReady;

		public SimpleHandshaker(PlayerDto playerDto, Action<PlayerDto, Version> onReady, Action timedOut, Action<string, Version> incompatible) : base(playerDto, timedOut, incompatible)
		{
			this.onReady = onReady;
		}

		protected override void OnBothSidesReady(HandshakeCommand incoming)
		{
			TidyUp();
			onReady(incoming.PlayerDto, incoming.Version);
		}
	}
}
