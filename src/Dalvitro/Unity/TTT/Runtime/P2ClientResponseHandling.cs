/*
 * Once a handshake with a matching version arrives, picks one of three callbacks by comparing this
 * player's session id with the one received.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2ClientResponseHandling : P2ResponseHandling
	{
		private readonly Action _invalidSessionIdCallback;
		private readonly Action<P2PlayerInfo, Version> _invalidVersionServerCallback;
		private readonly Action<P2PlayerInfo, Version> _invalidVersionClientCallback;

		public P2ClientResponseHandling(P2PlayerInfo playerInfo, Action<P2PlayerInfo, Version> invalidVersionClientCallback, Action<P2PlayerInfo, Version> invalidVersionServerCallback, Action invalidSessionIdCallback, Action responseCancelledCallback, Action<string, Version> invalidVersionCallback) : base(playerInfo, responseCancelledCallback, invalidVersionCallback)
		{
			_invalidVersionServerCallback = invalidVersionServerCallback;
			_invalidVersionClientCallback = invalidVersionClientCallback;
			_invalidSessionIdCallback = invalidSessionIdCallback;
		}

		protected override void HandleValidAckReceived(P2HandshakeMessage ack)
		{
			// Releases the peer-connected subscription and clears the started flag before any
			// callback runs.
			StopListeningAndDispose();
			var hisUid = ack.Session.PlayerId;
			var myUid = _ack.Session.PlayerId;
			// CompareOrdinal depends only on the characters, not on culture. If this id is "b" and
			// the received one is "a", id is positive and the server callback gets the sender's
			// player and version. Reversed, the client callback runs. Identical ids call the
			// session-id callback.
			var id = string.CompareOrdinal(myUid, hisUid);
			if (id == 0)
			{
				_invalidSessionIdCallback.Invoke();
				return;
			}

			if (id > 0)
			{
				_invalidVersionServerCallback.Invoke(ack.Player, ack.Version);
				return;
			}

			_invalidVersionClientCallback.Invoke(ack.Player, ack.Version);
		}
	}
}
