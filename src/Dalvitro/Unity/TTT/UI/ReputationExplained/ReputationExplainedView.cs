/*
 * Builds and animates the modal overlay that explains reputation. OnPrepare creates an overlay
 * group holding a black panel that starts away from its resting place, with title, body, close
 * button, a reputation gauge and a footer laid out from the view model. OnDisplay fades in a modal
 * backdrop and slides the panel to its resting place. The back button and the close button both go
 * to the presenter, which calls AnimateOut to reverse the slide. OnDispose releases the overlay
 * group and the fade.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.ReputationExplained
{
	public class ReputationExplainedView : View<ReputationExplainedPresenter>, IReputationExplained, IReputationExplainedPresentable
	{
		readonly ReputationExplainedVM vm;
		readonly IReputationExplainedTranslations translations;
		IModalToken fadeToken;
		IInstance instance;
		Panel panel;

		public ReputationExplainedView(ReputationExplainedVM vm, ReputationExplainedPresenter presenter, IReputationExplainedTranslations translations) : base(presenter) 
		{ 
			this.vm = vm;
			this.translations = translations;
			// The presenter drives the view through its View property, so it must be wired here
			// before any close request can arrive.
			presenter.View = this;
			RegisterBackButtonAction (presenter.RequestClose);
		}

		public void AnimateOut(Action oc)
		{
			// Removed first so a second back press cannot start another close while the panel is
			// leaving.
			DeregisterBackButtonAction ();
			// fadeToken is only set in OnDisplay, so this relies on the view having been
			// displayed.
			fadeToken.FadeOutAndDispose (0f, 0.4f);
			Effects.OptionsOverlayClose ().Play ();
			panel.MoveTo (
				time: 0.4f,
				y: YScreen.height + 50f.SY (),
				onComplete: oc);
		}

		protected override void OnDisplay (Action oc)
		{
			fadeToken = TTT.Widgets.Fade.GoModalWithGraphic (0f, 0.4f, 0.8f, ZOrder, null, null);
			panel.MoveTo (
				time: 0.4f,
				easeType: iTween.EaseType.easeOutQuad,
				y: ((PY)154),
				onComplete: oc);
			Effects.OptionsOverlayOpen ().Play ();
		}

		protected override void OnDispose ()
		{
			instance.DisposeIfNotNull ();
			fadeToken.DisposeIfNotNull ();
		}

		protected override void OnPrepare ()
		{
			// Uses ZOrder + 1 while the fade created in OnDisplay uses ZOrder, keeping the two
			// layers distinct.
			instance = new OverlayGroup ("ReputationExplained", position: null, parent: null, layer: null, zOrder: ZOrder + 1f);
			panel = ScreenComponents.AddBlackPanel (instance, 20, 9, new PPoint (130f, -500f));
			
			Label.Create (translations.Title.Text, translations.Title.Text, 
				fontSize: 38f.SX (), font: Fonts.CooperBlackBt, parent: panel, 
				position: new SPoint (356, 55), zindex:2f + Label.AddZIndexDebugValue (0.1f), 
				width: 680.SX (), alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped, leading: 3.8f.SX ());
			
			Label.Create (translations.Body.Text, translations.Body.Text, fontSize: 24f.SX (), font: Fonts.BradleyHandBold, 
				parent: panel,  position: translations.Body.GetSPointOr(358, 125), zindex:2f + Label.AddZIndexDebugValue (0.1f), 
				width: 668.SX (), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible);
			
			ScreenComponents.AddCloseButton (panel, panel.Material, new Action(presenter.RequestClose), default(GuiPivotPoints), null, null, 2f, new SPoint (670, -23));
			
			var r = ReputationRView.CreateLargeView (panel);
			r.LocalPosition = new Vector3 (137.SX (), 92.SY (), 2f);
			// Set to 1 regardless of the reputation passed to the view model.
			r.Value = 1f;

			CreateFooter ();
		}

		void CreateFooter ()
		{
			var footer = new OverlayGroup ("FooterHolder", position: vm.FooterPosition, parent: panel);

			Label.Create (
				vm.FooterText.Text, vm.FooterText.Text, 
				fontSize: vm.FooterFontSize, font: vm.FooterFont, parent: footer, 
				position: vm.FooterTextPos, zindex: 2f + Label.AddZIndexDebugValue(0.1f), 
				width: 605f.SX(), alignment: vm.FooterTextPosAlignement, overflowX: TextOverflowX.Wrapped,
				textAnchor: vm.FooterTextPosAnchor , leading: vm.FooterFontStrokedSize);

			// When everything is unlocked there is no remaining threshold to show, so the amount
			// label is skipped.
			if( vm.HaveAllEventsBeenUnlocked )
				return;

			// The amount is anchored middle-left at x 238, just past the footer text anchored
			// middle-right at 220, so the two read as one line, e.g. the text followed by 3,800R.
			Label.Create ("{0}R".Fill(vm.ThresholdFormatted), "{0}R".Fill(vm.ThresholdFormatted), 
				fontSize: 28f.SX(), font: Fonts.TrebuchetMs, parent: footer, 
				position: translations.FooterText.GetSPointOr(238, 15), zindex:2f + Label.AddZIndexDebugValue (0.1f), 
				width: 110f.SX(), alignment: TextAlignment2.Left, overflowX: TextOverflowX.Wrapped,
				textAnchor: TextAnchor2.MiddleLeft);
		}
	}
}
