/*
 * Shows the local lobby's modal messages. Each public method builds one content object from
 * translated title and body text, passes it to a single shared Dialogue through UpdateDialog, and
 * plays a sound. The Dialogue starts out empty at construction. UpdateDialog's callback then
 * replaces the background fade and opens the dialog downward, so every call shares the dialog and
 * fade token fields. AnimateOut closes the dialog, fades the backdrop and re-enables input once
 * closing has finished. CloseRequested creates a new empty dialog after closing, so later messages
 * still have one to update.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Multiplayer.LocalLobby;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using static Dalvitro.Unity.TTT.Widgets.Fade;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
	public class LocalLobbyDialog: IDisposable
	{
		/// <summary>
		/// The empty dialog is created here, so any message method can be called straight after
		/// construction.
		/// </summary>
		public LocalLobbyDialog(ILobbyTranslations translations)
		{
			this.translations = translations;

			CreateDialog();
		}

		/// <summary>
		/// The caller's oc may be null and runs inside the close callback, before input is enabled
		/// again. The fade-out starts at once rather than waiting for the close animation.
		/// </summary>
		public void AnimateOut(Action oc = null)
		{
			dialog.Close(() =>
			             {
				             oc.InvokeIfNotNull();
				             Context.Input.Enable();
			             });
			Sfx.Effects.OptionsOverlayClose().Play();

			// fadeToken stays null until the first UpdateDialog callback has run, so closing
			// before any message skips the fade.
			if (fadeToken != null)
			{
				fadeToken.FadeOutAndDispose();
			}
		}

		public void ConnectingP2()
		{
			var c = new SpinnerContent(title: translations.ConnectingP2Title.Text,
			                           body: translations.ConnectingP2Body.Text);
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		public void Dispose()
		{
			dialog.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
		}

		public void ErrorDuringDiscovery(Action oc)
		{
			var c = new ContinueContent(translations.NetworkErrorTitle.Text, translations.NetworkErrorBody.Text, oc);
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		public void InvitationDeclined(Action oc)
		{
			var c = new ContinueContent(translations.RequestDeclinedTitle.Text, translations.RequestDeclinedBody.Text,
			                            oc);
			UpdateDialog(c);
			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		public void NoWifi(Action oc)
		{
			var c = new OkContent(translations.NoWifiTitle.Text, translations.NoWifiBody.Text, oc, bodyMaxWidth: (PX)450f);
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		/// <summary>
		/// Unlike the other messages, this one has two exits: the button calls onUpgrade and the
		/// close button calls onClose. Fill inserts p2Name into the translated body.
		/// </summary>
		public void P1NeedsToUpgrade(string p2Name, Action onUpgrade, Action onClose)
		{
			var a = new CustomButtonContent(title: translations.P1NeedsToUpgradeTitle.Text,
			                                body: translations.P1NeedsToUpgradeBody.Text.Fill(p2Name),
			                                buttonText: translations.P1NeedsToUpgradeButton.Text, iconSprite: DialogAtlas.Information,
			                                bodyMaxWidth: (PX)550f, onClick: onUpgrade, showCloseButton: true, onClose: onClose);
			UpdateDialog(a);
			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		public void P2NeedsToUpgrade(string p2Name, Action onOk)
		{
			var c = new OkContent(title: translations.P2NeedsToUpgradeTitle.Text,
			                      body: translations.P2NeedsToUpgradeBody.Text.Fill(p2Name), onOk: onOk,
			                      iconSprite: DialogAtlas.Information, bodyMaxWidth: (PX)550f);
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		public void PromptToConnect(string p2Name, Action onAccept, Action onDecline)
		{
			var c = new YesNoContent(title: translations.AcceptRequestTitle.Text,
			                         body: translations.AcceptRequestBody.Text.Fill(p2Name), onYes: onAccept,
			                         onNo: onDecline);
			UpdateDialog(c);

			// A connection request plays the invite sound instead of the overlay-open sound the
			// other messages use.
			Sfx.Effects.MultiplayerInvite().Play();
		}

		public void TimedOutAccepting(string p2Name, Action oc)
		{
			var c = new ContinueContent(title: translations.TimedOutTitle.Text,
			                            body: translations.TimedOutBody.Text.Fill(p2Name), onContinue: oc,
			                            bodyMaxWidth: (PX)500f);
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		/// <summary>
		/// A handshake timeout shows the same timed-out message as TimedOutAccepting, named after
		/// p2Name.
		/// </summary>
		public void TimedOutHandshaking(string p2Name, Action oc)
		{
			TimedOutAccepting(p2Name, oc);
		}

		/// <summary>
		/// Waiting too long for player 2 to accept also reuses the TimedOutAccepting message.
		/// </summary>
		public void TimedOutWaitingForP2ToAccept(string p2Name, Action oc)
		{
			TimedOutAccepting(p2Name, oc);
		}

		public void WaitingForP2ToAccept(string p2Name, Action onCloseRequested)
		{
			// The close button goes through CloseRequested rather than straight to
			// onCloseRequested, so the dialog is closed and rebuilt first.
			var c = new SpinnerContent(title: translations.RequestSentTitle.Text,
			                           body: translations.RequestSentBody.Text.Fill(p2Name),
			                           showCloseButton: true,
			                           onClose: () => CloseRequested(onCloseRequested));
			UpdateDialog(c);

			Sfx.Effects.OptionsOverlayOpen().Play();
		}

		private void CloseRequested(Action oc)
		{
			AnimateOut(() =>
			           {
				           // The closed dialog is replaced by a fresh empty one before oc runs, so
				           // oc can show another message right away.
				           CreateDialog();
				           oc();
			           });
		}

		private void CreateDialog()
		{
			// The dialog is created at zOrder 15, one above the fade that UpdateDialog creates at
			// zOrder 14.
			dialog = Dialogue.Create(16, 11, new EmptyContent(), zOrder: 15, name: "Dialogue");
		}

		private void UpdateDialog(Content content)
		{
			// A new fade and open animation start only inside the Update callback. Each call
			// releases the previous fadeToken before replacing it.
			dialog.Update(content, () =>
			                       {
				                       fadeToken.DisposeIfNotNull();
				                       // zOrder 14 keeps the backdrop just below the dialog at 15.
				                       // The other fade arguments are passed through as given.
				                       fadeToken = GoModalWithGraphic(0f, .4f, .9f, zOrder: 14);
				                       dialog.OpenDown();
			                       });
		}

		private readonly ILobbyTranslations translations;

		private Dialogue dialog;
		/// <summary>
		/// Null until the first content update. It is replaced on each update and released by
		/// AnimateOut or Dispose.
		/// </summary>
		private IModalToken fadeToken;
	}
}
