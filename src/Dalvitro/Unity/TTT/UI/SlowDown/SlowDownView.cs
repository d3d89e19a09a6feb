/*
 * Modal slow-down panel. OnPrepare builds a black panel holding a title, the binder text, a close
 * button and a reputation meter filled from the view model. OnDisplay borrows the shared player
 * card into the panel, fades in a modal backdrop and slides the panel up. The back button and the
 * close button both route to the presenter, which calls AnimateOut to fade the backdrop, drop the
 * panel below the screen and hand the card back to the parent captured in the constructor.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Lanrimex.Unity.Core;


namespace Dalvitro.Unity.TTT.UI.SlowDown
{
	using Widgets;
using Widget;
	using System;
	using Dalvitro.Unity.Extensions;
	using UnityEngine;
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT.Interfaces.Ui;
	using Dalvitro.Unity.Widgets;
	using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
	using Audio;
	using Chains;
	using static Context;
	using Extensions;
	using Interfaces.Ui;
	using Scenes.MainMenu.ViewModels.Career;
	using UI.Translations.Screens;
	using Fade = Dalvitro.Unity.TTT.Widgets.Fade;

	public class SlowDownView : View<SlowDownPresenter>, ISlowDown, ISlowDownPresentable
	{
		private readonly IPlayerCard playerCard;
		private readonly IInstance playerCardParent;
		private readonly ISlowDownTranslations translations;
		private readonly SlowDownVM vm;
		private Fade.IModalToken fadeToken;
		private IInstance instance;
		private Panel panel;

		public SlowDownView(SlowDownVM vm, IPlayerCard playerCard, SlowDownPresenter presenter, ISlowDownTranslations translations) : base(presenter)
		{
			this.vm = vm;
			this.playerCard = playerCard;
			this.translations = translations;
			// Captured before OnDisplay reparents the card into the panel, so AnimateOut can
			// restore it; reading it any later would return the panel.
			playerCardParent = playerCard.Parent;
			presenter.View = this;
			RegisterBackButtonAction(presenter.RequestClose);
		}

		public void AnimateOut(Action oc)
		{
			// Deregistered at the start so that a back press during the 0.4 second exit no longer
			// calls RequestClose.
			DeregisterBackButtonAction();
			
			fadeToken.FadeOutAndDispose(0f, 0.4f);
			
			Audio.Sfx.Effects.OptionsOverlayClose().Play(0f);
		
			panel.MoveTo(y: YScreen.height + (SY)50f, time: 0.4f, onComplete: () =>
			{
				// The card is returned only after the slide finishes, so it stays inside the panel
				// while the panel moves off screen.
				playerCard.Kuto.Stop();
				playerCard.Parent = playerCardParent;
				oc();
			});
		}

		protected override void OnDisplay(Action oc)
		{		
			playerCard.Parent = panel;
			playerCard.LocalPosition = new SPoint(97f, 150f);
			playerCard.SetLocalScale(0.6f, 0.6f, 1f);
			playerCard.SetLocalRotationZ(-5f);
			playerCard.SetLocalPositionZ(2f);
			playerCard.Kuto.Idle();
			fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.8f, ZOrder);
			
			panel.MoveTo(y: (PY)150f, time: 0.4f, onComplete: oc, easeType: iTween.EaseType.easeOutQuad);
			Audio.Sfx.Effects.OptionsOverlayOpen().Play(0f);
		}

		protected override void OnDispose()
		{
			instance.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("SlowDown", parent:null, zOrder:ZOrder + 1);
			// The panel starts at y -YScreen.height, and OnDisplay slides it from there to y 150.
			panel = ScreenComponents.AddBlackPanel(instance, width: 18, height: 9, position: new Point((PX)159f, -YScreen.height));

			Label.Create(
				translations.Title.Text,
				translations.Title.Text,
				font: Assets.Fonts.CooperBlackBt,
				fontSize: (SX)32f,
				parent: panel,
				position: new SPoint(415, 50),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)370f,
				textAnchor: TextAnchor2.BottomCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.Scaled,
				strokeSize: (SX)3.2f);

			Label.Create(
				vm.NextBinderText.Text, 
				vm.NextBinderText.Text, 
				font: Assets.Fonts.BradleyHandBold, 
				fontSize: (SX)24f,
				parent: panel, 
				position: vm.NextBinderText.GetSPointOr(423, 112),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)394f, 
				textAnchor: TextAnchor2.BottomCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.Visible,
				alpha: 0.84f);
			
			ScreenComponents.AddCloseButton(panel, panel.Material, presenter.RequestClose, default(GuiPivotPoints), null, null, 2f, new SPoint(593f, -23f));

			var rep = ReputationRView.CreateLargeView(panel);
			rep.LocalPosition = new Vector3((SX)493f, (SY)260f, 2f);
			rep.SetLocalScale(0.8f, 0.8f, 1f);
			rep.Value = vm.ReputationNormalised;
		}
	}
}
