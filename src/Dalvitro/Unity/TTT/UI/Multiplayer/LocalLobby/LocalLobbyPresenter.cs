/*
 * Links the local lobby view to a LocalLobbyContext. View events (displayed, back pressed, connect
 * to a peer id) go to the context's current State, and the context reports back through the
 * private callbacks passed to it at construction. A change in discovered peers updates the view
 * model and refreshes the match-making card. Pairing as host or guest records player 2 in the view
 * model and lets the view run its P2Ready step. Only after that step is the session handed to the
 * caller's callback.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
	public class LocalLobbyPresenter: Presenter<ILocalLobbyPresentable>
	{
		public LocalLobbyPresenter(LocalLobbyVM vm, IPlayer player1, Action onDiscoveryAborted,
		                           Action<IHostSession> onPairedAsHost,
		                           Action<IGuestSession> onPairedAsGuest,
		                           IMarketAdapter marketAdapter): base()
		{
			this.vm = vm;
			this.onPairedAsHost = onPairedAsHost;
			this.onPairedAsGuest = onPairedAsGuest;

			context = new LocalLobbyContext(this, player1, OnDiscoveredPeersChanged, OnPairedAsHost, OnPairedAsGuest,
			                                onDiscoveryAborted, marketAdapter);
		}

		public void BackRequested()
		{
			context.State.BackRequested();
		}

		public void ConnectionRequested(string id)
		{
			context.State.ConnectTo(id);
		}

		public void OnDisplayed()
		{
			context.State.ReadyToDiscover();
		}

		private void OnDiscoveredPeersChanged(DiscoveredPeer[] peers)
		{
			vm.MatchMakingCard.UpdatePeers(peers);
			View.UpdateMatchMakingCard();
		}

		private void OnPairedAsGuest(IGuestSession session)
		{
			vm.P2Ready(session.Player2);

			View.P2Ready(() => onPairedAsGuest(session));
		}

		private void OnPairedAsHost(IHostSession session)
		{
			// On the host path, player 1's LastBestOf is set to 1 before the session is passed on.
			// The guest path leaves it unchanged.
			session.Player1.LastBestOf = 1;
			vm.P2Ready(session.Player2);

			View.P2Ready(() => onPairedAsHost(session));
		}

		protected override void OnDispose()
		{
			context.Dispose();
		}

		private readonly LocalLobbyContext context;
		private readonly Action<IGuestSession> onPairedAsGuest;
		private readonly Action<IHostSession> onPairedAsHost;
		private readonly LocalLobbyVM vm;
	}
}
