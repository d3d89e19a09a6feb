/*
 * Runs one handshake attempt. Start sends this player's P2HandshakeMessage whenever a peer
 * connects. Through the sender's fluent chain, it also waits up to the timeout for a handshake
 * that is answered with a P2PinConfirmationAwaitingTimeoutCommand. If the received version matches
 * P2ClientVersion in major and minor, the subclass handles it through HandleValidAckReceived. Any
 * other version reports the peer's name and version, and a timeout reports cancellation.
 */
using System;
using Dalvitro.Unity.TTT.Logic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class P2ResponseHandling : IDisposable
	{
		private readonly DisposableBag _disposer;
		private readonly Action<string, Version> _invalidVersionCallback;
		protected readonly P2HandshakeMessage _ack;
		private readonly Action _responseCancelledCallback;
		private P2Sender _sender;
		private bool _started;

		protected P2ResponseHandling(P2PlayerInfo playerInfo, Action responseCancelledCallback, Action<string, Version> invalidVersionCallback)
		{
			_responseCancelledCallback = responseCancelledCallback;
			_invalidVersionCallback = invalidVersionCallback;
			_disposer = new DisposableBag();
			_ack = new P2HandshakeMessage(playerInfo, P2ClientVersion.Version);
		}

		public void Dispose()
		{
			StopListeningAndDispose();
		}

		public void Start(P2Sender sender, int timeout)
		{
			// A second Start while started is ignored; StopListeningAndDispose clears the flag so
			// Start can run again.
			if (_started)
				return;

			_started = true;
			_sender = sender;
			sender.OnPeerConnected(SendAcknowledgement, _disposer);
			sender
				.SendBody<P2HandshakeMessage>(null)
				.SetCommand(new P2PinConfirmationAwaitingTimeoutCommand())
				.ExpectResponse((float) timeout, OnAcknowledgementTimeout)
				.OnResponse(OnAcknowledgedReceived)
				.Send();
		}

		protected abstract void HandleValidAckReceived(P2HandshakeMessage ack);

		protected void StopListeningAndDispose()
		{
			_disposer.Dispose();
			_started = false;
		}

		private void OnAcknowledgedReceived(P2HandshakeMessage ack)
		{
			// Once a handshake has arrived, this player's handshake is no longer sent to peers
			// that connect later.
			_sender.RemovePeerConnected(SendAcknowledgement);
			var iSupport = P2ClientVersion.Version;
			var tProposes = ack.Version;
			// Only major and minor are compared, so 1.2.0 matches 1.2.5 but not 1.3.0.
			if (iSupport.Major == tProposes.Major && iSupport.Minor == tProposes.Minor)
			{
				HandleValidAckReceived(ack);
				return;
			}

			_invalidVersionCallback.Invoke(ack.Player.Name, tProposes);
		}

		private void OnAcknowledgementTimeout()
		{
			StopListeningAndDispose();
			_responseCancelledCallback.Invoke();
		}

		private void SendAcknowledgement(P2Sender sender)
		{
			sender.Send(_ack);
		}
	}
}
