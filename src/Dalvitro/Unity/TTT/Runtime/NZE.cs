/*
 * Runs a local lobby and then an event select. NS creates the lobby through the factory with three
 * callbacks, and the host-created or guest-joined callback disposes the lobby and asks the same
 * factory for a host or guest event-select controller. The constructor sets itself as RD on the
 * events list. MS closes through the lobby and then calls GQ, and FR disposes both controllers.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NZE : KVE<KZE>, AGB, LZE, ZDB, QCB, IDisposable
	{
		private readonly UCB p2P_;
		private readonly HEB uis_;
		private readonly WGB lobby_;
		private readonly DHB controllerFactory_;
		private QCB eventSelect_;
		private YFB localLobby_;

		public NZE
			(
			DHB controllerFactory,
			KZE eventsList,
			HEB uis,
			WGB lobby,
			UCB p2P) : base(eventsList)
		{
			this.controllerFactory_ = controllerFactory;
			this.uis_ = uis;
			this.lobby_ = lobby;
			this.p2P_ = p2P;
			// Back-reference from the events list to this coordinator.
			eventsList.RD = this;
		}

		/// <summary>
		/// Needs NS to have created localLobby_ first; before that the field is null.
		/// </summary>
		public void CP(Action handler)
		{
			this.FQ();
			this.localLobby_.HQ(handler);
		}

		public void NP(Action handler)
		{
			handler.Invoke();
		}

		public void JQ(Action handler)
		{
			handler.Invoke();
		}

		/// <summary>
		/// The callback runs inside the lobby's completion before GQ, so whatever it does happens
		/// first.
		/// </summary>
		protected override void MS(Action callback)
		{
			((QCB)this.localLobby_).RO(() => { callback.Invoke(); this.GQ(); });
		}

		protected override void FR()
		{
			IJ.AB((IDisposable)this.localLobby_);
			IJ.AB((IDisposable)this.eventSelect_);
		}

		protected override void NS()
		{
			this.FQ();
			this.localLobby_ = controllerFactory_.CreateLocalLobby
				(
				uis_, 
				lobby_, 
				this.p2P_, 
				new System.Action(OnLobbyCancelled), 
				new System.Action<RHB>(OnHostCreated), 
				new System.Action<QHB>(OnGuestJoined));

			((QCB)this.localLobby_).SO((System.Action)null);
		}

		private void OnLobbyCancelled()
		{
			YE.YF();
		}

		private void OnGuestJoined(QHB guest)
		{
			// The lobby is disposed before the event select is created. The field keeps the
			// disposed reference, and FR passes it to IJ.AB again.
			this.FQ();
			IJ.AB((IDisposable)localLobby_);
			eventSelect_ = controllerFactory_.CreateEventSelectGuest(guest);
			eventSelect_.TO((Action)null);
		}

		private void OnHostCreated(RHB host)
		{
			this.FQ();
			IJ.AB((IDisposable)localLobby_);
			// The host variant passes false as the second argument; the guest variant has no such
			// argument.
			eventSelect_ = controllerFactory_.CreateEventSelectHost(host, false);
			eventSelect_.TO((Action)null);
		}
	}
}
