/*
 * Page that moves the player from a mode select to a local or online lobby, and from a lobby to a
 * host or guest event select. The presenter reaches this page through presenter.YC, set in the
 * constructor. Each lobby is given OnLobbyClosed, OnHosting and OnJoining, which dispose the lobby
 * before the next view is created. OL and QL chain the mode select's exit, its disposal and the
 * lobby's entry, in that order.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	/** A page for choosing between offline and online play. */
	public sealed class OWE : APE<PWE>, LY, LWE
	{
		private readonly GLD config;
		private readonly UW connection;
		private readonly KZ account;
		private readonly PZ factory;
		private readonly BZE texts;
		private DW eventSelect;
		private IY lobby;
		private MY modeSelect;

		/** Constructor. */
		public OWE(PZ factory, PWE presenter, UW connection, KZ account, GLD config, BZE texts) : base(presenter)
		{
			this.factory = factory;
			this.connection = connection;
			this.account = account;
			this.config = config;
			this.texts = texts;
			presenter.YC = this;
		}

		public void BJ(Action onDone)
		{
			ZI();
			modeSelect.BJ(onDone);
		}

		public void EJ(Action onDone)
		{
			ZI();
			modeSelect.EJ(onDone);
		}

		/** Open the online lobby. */
		public void FJ(Action onDone)
		{
			ZI();
			var onlineLobby = factory.CreateOnlineLobby(config, connection, account, () => OnLobbyClosed(),
				host => OnHosting(host), guest => OnJoining(guest), OD.DB<VU>());
			lobby = onlineLobby;
			onlineLobby.DJ(onDone);
		}

		/** A notice for offline users stating that online mode is not available. */
		public void UJ()
		{
			ZI();
			var fade = EMD.BB(0.0f, 0.4f, 0.9f, 14.0f);
			var dialog = JSE.LR(16, 10, new ADF(), default, null, null, 15.0f, "Dialogue");
			// Confirming fades out and closes the dialog; the dialog is disposed and AJ called
			// only in the close callback.
			var data = new BDF(texts.QB.LB, texts.PB.LB, () =>
			{
				fade.CB(0.0f, 0.4f);
				dialog.SZ(() =>
				{
					dialog.Dispose();
					AJ();
				});
			}, 15.0f, null, false, default, null);
			dialog.LV(data, () =>
			{
				dialog.UZ(null);
				ES.MB.GD().WB(0.0f);
			});
		}

		/** Go offline. */
		public void OL()
		{
			ZI();
			lobby = factory.CreateLocalLobby(connection, account, config, () => OnLobbyClosed(), host => OnHosting(host),
				guest => OnJoining(guest));
			// The cast needs the local lobby to be a DW at run time, or it throws
			// InvalidCastException.
			MC.EB(modeSelect.BJ).GB(() => DropModeSelectForLocal()).GB(((DW) lobby).WI).FB(null);
		}

		/** Do not want to play online. */
		public void PL()
		{
			ZI();
			Dalvitro.Unity.TTT.Runtime.UJ.AB(lobby);
			// Replaces the disposed lobby with a fresh mode select, entered with AJ as its
			// callback.
			modeSelect = factory.CreateModeSelect(config, QC.YE, QC.ZE, QC.WE);
			((DW) modeSelect).WI(base.AJ);
		}

		/** Go online. */
		public void QL()
		{
			ZI();
			lobby = factory.CreateOnlineLobby(config, connection, account, () => OnLobbyClosed(), host => OnHosting(host),
				guest => OnJoining(guest), OD.DB<VU>());
			MC.EB(modeSelect.BJ).GB(() => DropModeSelectForOnline()).GB(((DW) lobby).WI).FB(null);
		}

		private void OnLobbyClosed()
		{
			Dalvitro.Unity.TTT.Runtime.UJ.AB(lobby);
			QC.XE();
		}

		private void OnJoining(BAB guest)
		{
			ZI();
			Dalvitro.Unity.TTT.Runtime.UJ.AB(lobby);
			// The event select replaces the lobby and is kept so EK can dispose it.
			eventSelect = factory.CreateEventSelectGuest(guest);
			eventSelect.WI(default);
		}

		private void OnHosting(CAB host)
		{
			ZI();
			Dalvitro.Unity.TTT.Runtime.UJ.AB(lobby);
			eventSelect = factory.CreateEventSelectHost(host, false);
			eventSelect.WI(default);
		}

		/** Called when the page is supposed to be destroyed. */
		protected override void DK(Action onDone)
		{
			((DW) modeSelect).UI(() =>
			{
				AJ();
				onDone.Invoke();
			});
		}

		/** Called when the page is destroyed. */
		protected override void EK()
		{
			Dalvitro.Unity.TTT.Runtime.UJ.AB(modeSelect);
			Dalvitro.Unity.TTT.Runtime.UJ.AB(lobby);
			Dalvitro.Unity.TTT.Runtime.UJ.AB(eventSelect);
		}

		/** Called when this window is going to be taken from the cache. */
		protected override void FK()
		{
			// A new mode select is built each time the page leaves the cache.
			modeSelect = factory.CreateModeSelect(config, QC.YE, QC.ZE, QC.WE);
			((DW) modeSelect).VI(default);
		}

		private void DropModeSelectForLocal()
		{
			((IDisposable) modeSelect).Dispose();
			// Nulled so no later code reaches the disposed instance through this field.
			modeSelect = null;
		}

		private void DropModeSelectForOnline()
		{
			((IDisposable) modeSelect).Dispose();
			modeSelect = null;
		}
	}
}
