/*
 * Shows the lost-connection message as a modal dialog over a faded backdrop and sends its continue
 * action to LostConnectionPresenter. The constructor registers itself as the presenter's view and
 * maps the back button to the same RequestContinue the dialog's button uses. OnPrepare builds the
 * dialog and picks the local body text for local connections. OnDisplay opens the dialog, starts
 * the fade and plays the failure sound. AnimateOut reverses these steps, so it expects OnDisplay
 * to have set fadeToken first.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using static Dalvitro.Unity.TTT.Widgets.Fade;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LostConnection
{
	public class LostConnectionGameCenterView: View<LostConnectionPresenter>, ILostConnection, ILostConnectionPresentable
	{
		public LostConnectionGameCenterView(LostConnectionPresenter presenter, ConnectionTypes connectionType,
		                                    ILostConnectionGameCenterTranslations translations) : base(presenter)
		{
			this.connectionType = connectionType;
			this.translations = translations;

			presenter.View = this;

			RegisterBackButtonAction(presenter.RequestContinue);

			// With ZOrder 90, the fade is created at 90 and the dialog at 91.
			ZOrder = 90;
		}

		public void AnimateOut(Action oc)
		{
			// The back button is released first, so it no longer triggers RequestContinue while
			// the dialog closes.
			DeregisterBackButtonAction();
			fadeToken.FadeOutAndDispose();
			dialog.Close(oc);
			Sfx.Effects.OptionsOverlayClose().Play();
		}

		protected override void OnDisplay(Action oc)
		{
			dialog.OpenDown(oc);
			fadeToken = TTT.Widgets.Fade.GoModalWithGraphic(zOrder: ZOrder);
			Sfx.Effects.ConnectionFail().Play();
		}

		protected override void OnDispose()
		{
			fadeToken.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			var body = translations.Body.Text;

			if (connectionType == ConnectionTypes.Local)
			{
				body = translations.BodyLocal.Text;
			}

			// The dialog's continue button and the back button both call
			// presenter.RequestContinue.
			dialog = Dialogue.Create(16, 10, new ContinueContent(title: translations.Title.Text,
			                                                     body: body,
			                                                     onContinue: presenter.RequestContinue,
			                                                     bodyMaxWidth: 500f,
			                                                     iconSprite: DialogAtlas.Connect),
			                         zOrder: ZOrder + 1, name: "Dialogue");
		}


		private readonly ConnectionTypes connectionType;
		private readonly ILostConnectionGameCenterTranslations translations;

		private Dialogue dialog;
		private IModalToken fadeToken;
	}
}
