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
			
			// Back behaves exactly like the continue button, including the slide-out and close
			// callback.
			RegisterBackButtonAction(OnContinueRequested);
		}

		#endregion
		#region Protected methods

		protected override void OnDisplay(Action oc) 
		{
			// Input stays off until the slide-in finishes, so continue or back cannot fire
			// mid-animation.
			DisableInput();
			modalToken = GoModal();
			panel.MoveTo(easeType: iTween.EaseType.easeOutQuad,
						 overtime: 0.4f,
						 delta: 120f * PY.one,
						 onComplete: () => { EnableInput(); oc(); });

			Effects.MatchWin().Play();
		}

		/// <summary>
		/// Each release tolerates null, so disposing before OnPrepare has run does not throw.
		/// </summary>
		protected override void OnDispose() 
		{
			material.ReleaseIfNotNull();
			instance.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			modalToken.DisposeIfNotNull();
		}

		protected override void OnPrepare() 
		{
			instance = new OverlayGroup("RandomBoostGiveaway", pivot: Point.zero) {
				Z = 21f
			};

			// Retained here and released in OnDispose; the picture and boost graphics share this
			// one material.
			material = new Materialis(Shaders.AlphaSelfIllum, Textures.RandomBoostGiveaway).Retain();

			panel = CreatePanel();
			CreatePicture();
			CreateTitle();
			CreateText();
			CreateBoost();
			CreateButton();

			// Starts the panel one screen height below, so the 120-unit MoveTo in OnDisplay slides
			// it up into view.
			panel.Y = -YScreen.height;
		}

		#endregion
		#region Private methods

		void AnimateOut(Action onComplete) 
		{
			// Deregistered first so a second back press cannot start another close while this one
			// animates.
			DeregisterBackButtonAction();
			DisableInput();
			modalToken.FadeOutAndDispose();
			Effects.OptionsOverlayClose().Play();
			// Moves the whole overlay group, not just the panel, down by a screen height so
			// everything leaves together.
			instance.MoveTo(easeType: iTween.EaseType.easeInQuad,
							overtime: 0.4f,
							delta: YScreen.height,
							onComplete: () => { EnableInput(); onComplete(); });
		}

		void CreateBoost() 
		{
			Graphic.Create(material.Material,
						   RandomBoostGiveawayAtlas.Boost,
						   position: new SPoint(600f, 146f),
						   instance: panel,
						   z: 5f,
						   name: "BoostGraphic");
			
			// Shows the boost count with a plus sign, e.g. 3 becomes "+3"; Shrink keeps long
			// numbers within the 90-unit width.
			Label.Create("BoostText", $"+{boostWon}", font: Fonts.CooperBlackBt,
						 fontSize: 46 * SX,
						 instance: panel,
						 position: new SPoint(642f, 220f),
						 z: 5f + Label.AddZIndexDebugValue(0.1f),
						 color: UnityEngine.Color.white,
						 width: 90 * SX,
						 anchor: TextAnchor2.MiddleLeft,
						 alignment: TextAlignment2.Left,
						 overflowX: TextOverflowX.Shrink,
						 zTextPush: 4.6f * SX);
		}

		void CreateButton() 
		{
			Label.Create("Continue", translation.Continue.Text, Styles.TitleBlue,
						 instance: panel,
						 fontSize: 72 * SX,
						 position: new SPoint(472f, 318f),
						 z: 5f + Label.AddZIndexDebugValue(0.1f),
						 width: 462 * SX,
						 anchor: TextAnchor2.MiddleRight,
						 alignment: TextAlignment2.Center,
						 overflowX: TextOverflowX.Shrink,
						 minFontSize: 16f,
						 zTextPush: 4.32f * SX).MakeClickable(OnContinueRequested);
		}

		Panel CreatePanel() 
		{
			return Panel.CreateBlack(new PPoint(106f, 76f), 21, 12, instance);
		}

		void CreatePicture() 
		{
			var parent = panel;
			var sprite = RandomBoostGiveawayAtlas.Picture;
			Graphic.Create(material.Material, sprite, name: "Graphic", position: new SPoint(8f, 12f), instance: parent, z: 5f);
		}

		void CreateText() 
		{
			Label.Create("Body", translation.Body.Text, font: Fonts.BradleyHandBold,
						 fontSize: 24 * SX,
						 instance: panel,
						 position: new SPoint(245f, 125f),
						 z: 5f + Label.AddZIndexDebugValue(0.1f),
						 width: 350 * SX,
						 anchor: TextAnchor2.MiddleCenter,
						 alignment: TextAlignment2.Left,
						 overflowX: TextOverflowX.Wrap,
						 maxLines: 0.9f,
						 lineSpacing: 0.85f);
		}

		void CreateTitle() 
		{
			Label.Create("Title", translation.Title.Text, Styles.TitleSilver,
						 instance: panel,
						 fontSize: 72 * SX,
						 position: new SPoint(320f, 28f),
						 z: 5f + Label.AddZIndexDebugValue(0.1f),
						 anchor: TextAnchor2.UpperCenter,
						 minFontSize: 16f,
						 zTextPush: 4.32f * SX);
		}

		void OnContinueRequested() 
		{
			// Dispose runs before onRequestedClose, so the callback sees an already disposed view
			// when autoDispose is true.
			AnimateOut(() => 
			{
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
