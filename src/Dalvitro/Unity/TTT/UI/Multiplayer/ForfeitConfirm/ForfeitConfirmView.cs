/*
 * Shows a modal yes/no confirmation panel for a multiplayer match, with a close button and a
 * countdown timer. OnPrepare builds every widget on a panel placed off-screen, OnDisplay fades in
 * a modal backdrop and slides the panel into view, and AnimateOut slides it away again. The yes
 * button, the no and close buttons, the back button and the timer's end are each forwarded to the
 * presenter, which receives this view as its View in the constructor.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.ForfeitConfirm
{
	using System;
	using static Audio.Sfx;
	using Interfaces.Ui;
	using Dalvitro.Unity.Chains;
	using Dalvitro.Unity.Extensions;
	using static Dalvitro.Unity.TTT.Assets;
	using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
	using Dalvitro.Unity.Widgets;
	using Translations.Screens.Multiplayer;
	using Ui.Orthographic;
	using Widget;
	using Widgets;
	using Lanrimex.Unity.Core;
	using IInstance = Dalvitro.Unity.Widgets.IInstance;
	using EaseType = global::iTween.EaseType;
	using Fade = Dalvitro.Unity.TTT.Widgets.Fade;

	public class ForfeitConfirmView
		: View<ForfeitConfirmPresenter>
			, IForfeitConfirm
			, IForfeitConfirmPresentable
	{
		private const Int32 centreY = 528;
		private readonly IForfeitConfirmTranslations translations;
		private Graphic closeButton;
		/// <summary>
		/// Created in OnDisplay and faded out and disposed in AnimateOut; OnDispose also disposes
		/// it in case the view is torn down without animating out.
		/// </summary>
		private Fade.IModalToken fadeToken;
		private IInstance instance;
		private IMaterialis material;
		private MultiplayerTimer multiplayerTimer;
		private Label noButton;
		private Panel panel;

		public ForfeitConfirmView(ForfeitConfirmPresenter presenter, IForfeitConfirmTranslations translations) : base(presenter)
		{
			this.translations = translations;
			presenter.View = this;

			// The back button makes the same request as the no and close buttons, and stays
			// registered until AnimateOut deregisters it.
			RegisterBackButtonAction(presenter.RequestClose);
		}

		public void AnimateOut(Action oc)
		{
			// When the view is not showing, the callback still runs at once, so callers can rely
			// on it firing exactly on either path.
			if(!visible)
			{
				oc();
				return;
			}

			visible = false;
			DeregisterBackButtonAction();
			// Stopping the timer here keeps the countdown from completing while the panel slides
			// off.
			multiplayerTimer.Stop();

			fadeToken.FadeOutAndDispose();

			Effects.OptionsOverlayClose().Play();
			// The panel slides below the screen over 0.4 seconds, and the caller's callback runs
			// only when that move completes.
			panel.MoveTo(y: YScreen.height + (float)(SY)60F, time: 0.4f, onComplete: oc);
		}

		public void PlayCountdownEndAnimation(Action oc)
		{
			// Input is cut first so no button can be pressed during the 0.8 second pause; the yes
			// button is left visible while the no and close buttons fade out over 0.2 seconds.
			DisableInput();
			noButton.FadeTo(alpha: 0.0f, easeType: EaseType.linear, time: 0.2f);
			closeButton.FadeTo(alpha: 0.0f, easeType: EaseType.linear, time: 0.2f);
			Wait.For(0.8F).Then(() => AnimateOut(oc));
		}

		protected override void OnDisplay(Action oc)
		{
			fadeToken = Fade.GoModalWithGraphic(0.0f, 0.4f, 0.8f, ZOrder);
			panel
				.MoveTo(y: (float)(PY)90F,
						time: 0.4f,
						easeType: EaseType.easeOutQuad,
						onComplete: () =>
						{
							// The timer starts and input is enabled only after the panel has
							// finished sliding in, so the countdown does not run during the
							// entrance animation.
							multiplayerTimer.Start();
							EnableInput();
							oc();
						});
			Effects.OptionsOverlayOpen().Play();
		}

		protected override void OnDispose()
		{
			instance.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
			material.ReleaseIfNotNull();
		}

		protected override void OnPrepare()
		{
			// Retained here and released in OnDispose; both the picture and the icon draw with
			// this material.
			material = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.ForfeitConfirmAtlas).Retain();
			// The overlay sits one z step above ZOrder, which is the depth passed to the modal
			// fade graphic in OnDisplay.
			instance = new OverlayGroup("ForfeitConfirm", zOrder: ZOrder + 1.0F);

			// Starting at minus the screen height puts the panel off-screen, so OnDisplay can
			// slide it in.
			panel = instance.AddBlackPanel(22,
										15,
										new Point((float)(PX)86F, -YScreen.height),
										0.0F,
										"Black Panel"
			);

			Label.Create(translations.Title.Text,
						translations.Title.Text,
						null,
						Fonts.CooperBlackBt,
						(float)(SX)41F,
						panel,
						new SPoint(centreY, 125),
						null,
						2.0F + Label.AddZIndexDebugValue(0.1F),
						null,
						null,
						null,
						(float)(SX)470F,
						null,
						TextAnchor2.BottomCenter,
						TextAlignment2.Center,
						TextOverflowX.Visible,
						null,
						null,
						null,
						(float)(SX)4F,
						null,
						null,
						null,
						null,
						null,
						null,
						false
			);

			Label.Create(translations.Body.Text,
						translations.Body.Text,
						null,
						Fonts.BradleyHandBold,
						(float)(SX)32F,
						panel,
						new Point((float)(SX)528F, (float)(SY)190F),
						null,
						2.0F + Label.AddZIndexDebugValue(0.1F),
						null,
						null,
						null,
						(float)(SX)400F,
						null,
						TextAnchor2.TopCenter,
						TextAlignment2.Center,
						TextOverflowX.Wrapped,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						false
			);

			panel.AddGraphic(material.Material,
							Atlases.ForfeitConfirmAtlas.Picture,
							new SPoint(8, 11),
							null,
							default(UnityEngine.Vector3),
							2.0F,
							1.0F,
							"Picture",
							GuiPivotPoints.TopLeft
			);

			panel.AddIcon(Atlases.ForfeitConfirmAtlas.Icon, material.Material, GuiPivotPoints.BottomLeft, 2.0F, new SPoint(520, -48), "Icon");


			// The yes and no buttons use a position from their translation when one is given, and
			// otherwise fall back to the fixed points shown.
			panel.AddYesButton(translations.Yes.Text,
							YesButtonClicked,
							translations.Yes.GetSPointOr(588, 380),
							2.0F,
							"YesButton",
							TextAnchor2.TopCenter,
							TextAlignment2.Center,
							TextOverflowX.Visible,
							(float)(SX)160F
			);

			noButton =
				panel.AddNoButton(translations.No.Text,
								CloseClicked,
								translations.No.GetSPointOr(448, 380),
								2.0F,
								"NoButton",
								TextAnchor2.TopCenter,
								TextAlignment2.Center,
								TextOverflowX.Visible,
								(float)(SX)160F
				);

			closeButton =
				panel.AddCloseButton(panel.Material, CloseClicked, GuiPivotPoints.TopLeft, null, null, 2.0F, new SPoint(740, -29), "CloseButton");

			multiplayerTimer =
				panel.AddTimer(presenter.CountdownCompleted,
							0.5F,
							5,
							1.0F,
							new UnityEngine.Vector3((float)(SX)710F, (float)(SY)406F, 2.0F),
							null,
							2.0F,
							default(UnityEngine.Quaternion),
							default(UnityEngine.Vector3),
							true,
							false,
							"Timer/Countdown"
				);
		}

		private void CloseClicked()
		{
			// Stopping the timer before notifying the presenter keeps the countdown from also
			// reporting completion after a choice has already been made.
			multiplayerTimer.Stop();
			presenter.RequestClose();
		}

		private void YesButtonClicked()
		{
			multiplayerTimer.Stop();
			presenter.RequestContinue();
		}
	}
}
