/*
 * Shows the lost-connection dialog over a modal fade as the view for LostConnectionPresenter.
 * Back-button support is turned off, so only the dialog's continue button moves on. OnPrepare
 * picks the body text and dialog size from the connection type. OnDisplay starts the fade and
 * opens the dialog. AnimateOut closes the dialog downward, fades out, plays the close sound and
 * passes the callback to the close.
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
	public class LostConnectionView: View<LostConnectionPresenter>, ILostConnection, ILostConnectionPresentable
	{
		public LostConnectionView(LostConnectionPresenter presenter, ConnectionTypes connectionType,
		                          ILostConnectionTranslations translations) : base(presenter)
		{
			this.connectionType = connectionType;
			this.translations = translations;

			presenter.View = this;

			DisableBackButtonSupport();
			ZOrder = 90;
		}

		public void AnimateOut(Action oc)
		{
			dialogue.CloseDown(oc);
			fadeToken.FadeOutAndDispose();
			Sfx.Effects.OptionsOverlayClose().Play();
		}

		protected override void OnDisplay(Action oc)
		{
			fadeToken = TTT.Widgets.Fade.GoModalWithGraphic(zOrder: ZOrder);
			dialogue.OpenDown(oc);
			Sfx.Effects.ConnectionFail().Play();
		}

		protected override void OnDispose()
		{
			fadeToken.DisposeIfNotNull();
			dialogue.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			var body = translations.Body.Text;
			// For a local connection, both the body text and the second size argument change: 14
			// by default, 13 for Local.
			var z = 14;

			if (connectionType == ConnectionTypes.Local)
			{
				body = translations.BodyLocal.Text;
				z = 13;
			}

			var content = new ContinueContent(
				title: translations.Title.Text,
				body: body,
				onContinue: presenter.RequestContinue,
				bodyMaxWidth: 530f,
				iconSprite: DialogAtlas.Connect);

			// ZOrder + 1 puts the dialog at 91, above the fade at 90.
			dialogue = Dialogue.Create(16, z, content, zOrder: ZOrder + 1, name: "LostConnection");
		}

		private readonly ConnectionTypes connectionType;
		private readonly ILostConnectionTranslations translations;

		private Dialogue dialogue;
		private IModalToken fadeToken;
	}
}
