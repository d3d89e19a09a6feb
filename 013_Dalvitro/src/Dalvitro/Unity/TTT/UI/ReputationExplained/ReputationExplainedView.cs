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
	public class ReputationExplainedView : View<ReputationExplainedPresenter>, IReputationExplained
	{
		readonly ReputationExplainedVM vm;
		readonly IReputationExplainedTranslations translations;
		ModalToken fadeToken;
		IInstance instance;
		Panel panel;

		/// <summary>
		/// The presenter gets a back-reference here, so it must not call View before this
		/// constructor has run.
		/// </summary>
		public ReputationExplainedView(ReputationExplainedVM vm, ReputationExplainedPresenter presenter, IReputationExplainedTranslations translations) : base(presenter) 
		{ 
			this.vm = vm;
			this.translations = translations;
			presenter.View = this;
			RegisterBackButtonAction (presenter.RequestClose);
		}

		public void AnimateOut(Action oc)
		{
			DeregisterBackButtonAction ();
			// The dim backdrop fades at the same time as the panel slides down; oc waits only for
			// the panel move.
			fadeToken.FadeOutAndDispose (0f, 0.4f);
			Effects.OptionsOverlayClose ().Play ();
			panel.MoveTo (
				time: 0.4f,
				y: YScreen.height + 50f.SY (),
				onComplete: oc);
		}

		protected override void OnDisplay (Action oc)
		{
			// The backdrop uses ZOrder and the overlay group uses ZOrder + 1, so the panel draws
			// above the dim layer.
			fadeToken = Fade.GoModalWithGraphic (0f, 0.4f, 0.8f, ZOrder, null, null);
			panel.MoveTo (
				time: 0.4f,
				easeType: iTween.EaseType.easeOutQuad,
				y: 154.PY (),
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
			instance = new OverlayGroup ("ReputationExplained", position: null, parent: null, layer: null, z: ZOrder + 1f);
			// The panel starts at y -500, out of view; OnDisplay slides it to y 154.
			panel = ScreenComponents.AddBlackPanel (instance, 20, 9, new PPoint (130f, -500f));
			
			Label.Create (translations.Title.Text, translations.Title.Text, 
				size: 38f.SX (), font: Fonts.CooperBlackBt, parent: panel, 
				localPos: new SPoint (356, 55), z:2f + Label.AddZIndexDebugValue (0.1f), 
				wrappingSize: 680.SX (), alignment: TextAlignment2.Center, overflow: TextOverflowX.FillWithWordWrap, lineHeight: 3.8f.SX ());
			
			Label.Create (translations.Body.Text, translations.Body.Text, size: 24f.SX (), font: Fonts.BradleyHandBold, 
				parent: panel,  localPos: translations.Body.GetSPointOr(358, 125), z:2f + Label.AddZIndexDebugValue (0.1f), 
				wrappingSize: 668.SX (), anchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflow: TextOverflowX.None);
			
			// The close button and the back button both call RequestClose, so closing goes through
			// one path.
			ScreenComponents.AddCloseButton (panel, panel.Material, new Action(presenter.RequestClose), default(GuiPivotPoints), null, null, 2f, new SPoint (670, -23));
			
			var r = ReputationRView.CreateLargeView (panel);
			r.LocalPosition = new Vector3 (137.SX (), 92.SY (), 2f);
			// The large reputation graphic is always shown full, not scaled to the player's score.
			r.Value = 1f;

			CreateFooter ();
		}

		void CreateFooter ()
		{
			var footer = new OverlayGroup ("FooterHolder", position: vm.FooterPosition, parent: panel);

			Label.Create (
				vm.FooterText.Text, vm.FooterText.Text, 
				size: vm.FooterFontSize, font: vm.FooterFont, parent: footer, 
				localPos: vm.FooterTextPos, z: 2f + Label.AddZIndexDebugValue(0.1f), 
				wrappingSize: 605f.SX(), alignment: vm.FooterTextPosAlignement, overflow: TextOverflowX.FillWithWordWrap,
				anchor: vm.FooterTextPosAnchor , lineHeight: vm.FooterFontStrokedSize);

			// When every event is unlocked there is no next threshold, so the points label is left
			// out.
			if( vm.HaveAllEventsBeenUnlocked )
				return;

			// Appends "R", for example "1,800R"; the translation's footer position overrides the
			// default offset.
			Label.Create ("{0}R".Fill(vm.ThresholdFormatted), "{0}R".Fill(vm.ThresholdFormatted), 
				size: 28f.SX(), font: Fonts.TrebuchetMs, parent: footer, 
				localPos: translations.FooterText.GetSPointOr(238, 15), z:2f + Label.AddZIndexDebugValue (0.1f), 
				wrappingSize: 110f.SX(), alignment: TextAlignment2.Left, overflow: TextOverflowX.FillWithWordWrap,
				anchor: TextAnchor2.MiddleLeft);
		}
	}
}
