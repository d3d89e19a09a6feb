/*
 * Shows a modal panel announcing a won boost and closes it on request. OnPrepare must run first:
 * it builds the overlay, a retained material, and the panel with its picture, title, body, "+N"
 * label and Continue label, then parks the panel a screen height down. OnDisplay goes modal and
 * slides the panel in with input off. Continue or the back button runs AnimateOut, which slides
 * the whole overlay away, then optionally disposes the view and calls onRequestedClose. OnDispose
 * releases the material and disposes the overlay, panel and modal token.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI
{
	public class RandomBoostGiveawayView : View<NullPresenter>, IRandomBoostGiveaway
	{
		/// <summary>
		/// When true the view disposes itself after the exit animation; when false the caller must
		/// dispose it.
		/// </summary>
		readonly bool autoDispose;
		readonly int boostWon;
		readonly Action onRequestedClose;
		readonly IRandomBoostGiveawayTranslations translation;

		IInstance instance;
		IMaterialis material;
		IModalToken modalToken;
		Panel panel;

		#region Constructors

		public RandomBoostGiveawayView(int boostWon, Action onRequestedClose, IRandomBoostGiveawayTranslations translation, bool autoDispose = true) : base(new NullPresenter()) 
		{
			this.boostWon = boostWon;
			this.onRequestedClose = onRequestedClose;
			this.translation = translation;
			this.autoDispose = autoDispose;
			
			// The back button takes the same close path as clicking Continue.
			RegisterBackButtonAction(OnContinueRequested);
		}

		#endregion
		#region Protected methods

		protected override void OnDisplay(Action oc) 
		{
			// Input stays off until the slide ends, so a click cannot start AnimateOut mid-slide;
			// it is re-enabled before oc runs.
			DisableInput();
			modalToken = GoModal();
			panel.MoveTo(easeType: iTween.EaseType.easeOutQuad,
						 time: 0.4f,
						 y: (PY)120f,
						 onComplete: () => { EnableInput(); oc(); });

			Effects.MatchWin().Play();
		}

		protected override void OnDispose() 
		{
			// The IfNotNull calls let disposal succeed even if OnPrepare never ran.
			material.ReleaseIfNotNull();
			instance.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			modalToken.DisposeIfNotNull();
		}

		protected override void OnPrepare() 
		{
			instance = new OverlayGroup("RandomBoostGiveaway", position: Point.zero) {
				Z = 21f
			};

			// Retain is paired with the release in OnDispose; the picture and boost graphics share
			// this one material.
			material = new Materialis(Shaders.AlphaSelfIllum, Textures.RandomBoostGiveaway).Retain();

			// The panel must exist before the Create helpers, which all parent their widgets to
			// it.
			panel = CreatePanel();
			CreatePicture();
			CreateTitle();
			CreateText();
			CreateBoost();
			CreateButton();

			// Starting a full screen height below lets OnDisplay's move to y 120 bring it up into
			// view.
			panel.Y = -YScreen.height;
		}

		#endregion
		#region Private methods

		void AnimateOut(Action onComplete) 
		{
			// Deregistering first stops the back button from starting a second close during the
			// animation.
			DeregisterBackButtonAction();
			DisableInput();
			modalToken.FadeOutAndDispose();
			Effects.OptionsOverlayClose().Play();
			// Moving the overlay, not the panel, carries every child up by one screen height from
			// wherever it stands.
			instance.MoveTo(easeType: iTween.EaseType.easeInQuad,
							time: 0.4f,
							y: instance.Y + YScreen.height,
							onComplete: () => { EnableInput(); onComplete(); });
		}

		void CreateBoost() 
		{
			Graphic.Create(material.Material,
						   RandomBoostGiveawayAtlas.Boost,
						   position: new SPoint(600f, 146f),
						   parent: panel,
						   zOrder: 5f,
						   name: "BoostGraphic");
			
			// A boostWon of 3 shows "+3"; z 5 plus the debug offset keeps the text above the
			// graphic at 5.
			Label.Create("BoostText", $"+{boostWon}", font: Fonts.CooperBlackBt,
						 fontSize: (SX)46,
						 parent: panel,
						 position: new SPoint(642f, 220f),
						 zindex: 5f + Label.AddZIndexDebugValue(0.1f),
						 color: UnityEngine.Color.white,
						 width: (SX)90,
						 textAnchor: TextAnchor2.MiddleLeft,
						 alignment: TextAlignment2.Left,
						 overflowX: TextOverflowX.Scaled,
						 tracking: (SX)4.6f);
		}

		void CreateButton() 
		{
			// The label itself is the button: clicking it runs OnContinueRequested.
			Label.Create("Continue", translation.Continue.Text, Styles.TitleBlue,
						 parent: panel,
						 fontSize: (SX)72,
						 position: new SPoint(472f, 318f),
						 zindex: 5f + Label.AddZIndexDebugValue(0.1f),
						 width: (SX)462,
						 textAnchor: TextAnchor2.MiddleRight,
						 alignment: TextAlignment2.Center,
						 overflowX: TextOverflowX.Scaled,
						 minSize: 16f,
						 tracking: (SX)4.32f).MakeClickable(OnContinueRequested);
		}

		Panel CreatePanel() 
		{
			return Panel.CreateBlack(new PPoint(106f, 76f), 21, 12, instance);
		}

		void CreatePicture() 
		{
			var parent = panel;
			var sprite = RandomBoostGiveawayAtlas.Picture;
			Graphic.Create(material.Material, sprite, name: "Graphic", position: new SPoint(8f, 12f), parent: parent, zOrder: 5f);
		}

		void CreateText() 
		{
			Label.Create("Body", translation.Body.Text, font: Fonts.BradleyHandBold,
						 fontSize: (SX)24,
						 parent: panel,
						 position: new SPoint(245f, 125f),
						 zindex: 5f + Label.AddZIndexDebugValue(0.1f),
						 width: (SX)350,
						 textAnchor: TextAnchor2.MiddleCenter,
						 alignment: TextAlignment2.Left,
						 overflowX: TextOverflowX.Wrapped,
						 minSize: 0.9f,
						 leading: 0.85f);
		}

		void CreateTitle() 
		{
			Label.Create("Title", translation.Title.Text, Styles.TitleSilver,
						 parent: panel,
						 fontSize: (SX)72,
						 position: new SPoint(320f, 28f),
						 zindex: 5f + Label.AddZIndexDebugValue(0.1f),
						 textAnchor: TextAnchor2.TopCenter,
						 minSize: 16f,
						 tracking: (SX)4.32f);
		}

		void OnContinueRequested() 
		{
			AnimateOut(() => 
			{
				// Disposal happens before onRequestedClose, so the callback sees an already
				// released view.
				if (autoDispose)
				{
					Dispose();
				}
				
				onRequestedClose();
			});
		}

		#endregion
	}
}
