/*
 * Shows a mode-select screen with two clickable picture-and-title pairs, one for local play and
 * one for online play, plus a forum message, a footer ticker text and a back button. OnPrepare
 * builds the overlay group, a retained material and both pairs off-screen, so it must run before
 * any display or animate call. OnDisplay tweens the pairs in, while DisplayForDirectAccess places
 * them at once and enables input. Both display paths share OnDisplayCommon, and AnimateOut
 * reverses them and pops the ticker text that path pushed.
 */
using System;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Behaviours;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.ModeSelect
{
	public class ModeSelectView : View<NullPresenter>, IModeSelect
	{
		readonly IBackButton backButton;
		readonly Action onBackRequested;
		readonly Action onLocalRequested;

		readonly Action onOnlineRequested;
		readonly IModeSelectTranslations translations;
		Point center;
		ForumMessage forumMessage;
		IInstance instance;
		/// <summary>
		/// Retained in OnPrepare, shared by both pairs, and released in OnDispose.
		/// </summary>
		IMaterialis lobbyItemMaterialis;
		Pair localPair;
		Pair onlinePair;

		public ModeSelectView(
			IBackButton backButton,
			Action onLocalRequested,
			Action onOnlineRequested,
			Action onBackRequested,
			IModeSelectTranslations translations
		) : base(new NullPresenter())
		{
			this.backButton = backButton;
			this.onLocalRequested = onLocalRequested;
			this.onOnlineRequested = onOnlineRequested;
			this.onBackRequested = onBackRequested;
			this.translations = translations;
		}

		/// <summary>
		/// The wait uses the same 0.5 s as the pair tweens, so onFinish fires as they settle. The
		/// back button is not hidden here.
		/// </summary>
		public void AnimateOut(Action onFinish)
		{
			forumMessage.Hide();

			localPair.AnimateOut();
			onlinePair.AnimateOut();

			// Removes the footer text pushed by OnDisplayCommon, keeping pushes and pops paired.
			TickerUnity.Pop();

			Chains.Wait.For(0.5f).Then(onFinish);

			Effects.OptionsOverlayClose().Play(0);
		}

		/// <summary>
		/// Input is enabled at once and onFinish runs synchronously. The forum message and the open
		/// sound are not used on this path.
		/// </summary>
		public void DisplayForDirectAccess(Action onFinish)
		{
			OnDisplayCommon();
			localPair.Display();
			onlinePair.Display();
			backButton.Show();
			EnableInput();

			onFinish.Invoke();
		}

		protected override void OnDisplay(Action onFinish)
		{
			OnDisplayCommon();
			localPair.AnimateIn();
			onlinePair.AnimateIn();
			backButton.Show(0.3f);

			// The 0.7 s wait covers the longest tween: the title starts 0.2 s late and runs 0.5 s,
			// so 0.2 + 0.5 = 0.7.
			Chains.Wait.For(0.7f).Then(onFinish);

			forumMessage.Display(0.7f, 0.5f);
			Effects.OptionsOverlayOpen().Play(0);
		}

		protected override void OnDispose()
		{
			// The null-tolerant calls let disposal run even if OnPrepare never did.
			instance.DisposeIfNotNull();
			lobbyItemMaterialis.ReleaseIfNotNull();
			forumMessage.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("ModeSelect", null, null, null, null, ZOrder);

			// Only center.x is used, to place the two graphics on either side of the screen's
			// midline.
			center = new Point(YScreen.width/2f, YScreen.height/2f);
			lobbyItemMaterialis = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.LobbyItemsAtlas).Retain();

			// Starts one screen width to the left, off-screen and tilted -15; the online pair
			// mirrors this from twice the width on the right.
			localPair = new Pair(
				instance,
				lobbyItemMaterialis.Material,
				LobbyItemsAtlas.Local,
				startX: -YScreen.width,
				startRot: -15,
				text: translations.Local.Text,
				targetGraphicX: center.x - (float)(SX)180f,
				targetTitleX: (float)(PX)316f,
				onClick: onLocalRequested
			);
			onlinePair = new Pair(
				instance,
				lobbyItemMaterialis.Material,
				LobbyItemsAtlas.Online,
				startX: YScreen.width*2,
				startRot: 15,
				text: translations.Online.Text,
				targetGraphicX: center.x + (float)(SX)190f,
				targetTitleX: (float)(PX)655f,
				onClick: onOnlineRequested
			);

			forumMessage = new ForumMessage(shaders.AlphaSelfIllum, textures.Atlases.LobbyItemsAtlas, LobbyItemsAtlas.Forumlink);
		}

		void OnDisplayCommon()
		{
			DisableInput();
			// Input is disabled before the callback, so further taps are ignored while going back.
			// The listener is replaced on every display.
			backButton.SetClickListener(() =>
			                            {
				                            DisableInput();
				                            onBackRequested();
			                            });

			TickerUnity.Push(translations.Footer.Text);
		}

		/// <summary>
		/// Holds a picture and a label that start at the same startX and share one click action.
		/// AnimateIn and AnimateOut tween between the start and target values, and Display jumps to
		/// the targets.
		/// </summary>
		class Pair
		{
			readonly Graphic graphic;
			readonly float startRot;
			readonly float startX;
			readonly float targetGraphicX;
			readonly float targetTitleX;
			readonly Widgets.Label title;

			public Pair(
				IInstance parent,
				Material material,
				Sprite sprite,
				float startX,
				float startRot,
				string text,
				float targetGraphicX,
				float targetTitleX,
				Action onClick
			)
			{
				this.startX = startX;
				this.startRot = startRot;
				this.targetGraphicX = targetGraphicX;
				this.targetTitleX = targetTitleX;

				graphic = ScreenComponents.AddGraphic(parent, material, sprite, new Point(startX, (float)(PY)312f), zOrder: 1, name: "Picture", pivot: GuiPivotPoints.TopLeft);

				// The same text is passed as the label's first argument and as its content.
				var text2 = text;
				title = Widgets.Label.Create(
					text2,
					text,
					zindex: 2 + Widgets.Label.AddZIndexDebugValue(0.1f),
					style: Styles.TitleBlue,
					fontSize: (float)(SX)102f,
					width: (float)(SX)320f,
					parent: parent,
					position: new Point(startX, (float)(PY)467f),
					alignment: Widgets.TextAlignment2.Center,
					overflowX: Widgets.TextOverflowX.Hidden,
					padding: 10.045455f,
					textAnchor: Widgets.TextAnchor2.BottomCenter,
					strokeSize: (float)(SX)4.08f
				);

				// AnimateIn rotates from this angle to 0, and AnimateOut rotates back to it.
				graphic.SetLocalRotationZ(startRot);

				graphic.MakeClickable(onClick);
				title.MakeClickable(onClick);
			}

			public void AnimateIn()
			{
				graphic.RotateTo(null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, 0f);
				graphic.MoveTo(null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, x: targetGraphicX);
				title.MoveTo(0.2f, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, x: targetTitleX);
			}

			public void AnimateOut()
			{
				graphic.RotateTo(null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, startRot);
				graphic.MoveTo(null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, x: startX);
				// The title returns to startX, the same X as the graphic, not to a title-specific
				// start.
				title.MoveTo(null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, x: startX);
			}

			public void Display()
			{
				// Sets the end state of AnimateIn without any tweens.
				graphic.SetRotationZ(0);
				graphic.X = targetGraphicX;
				title.X = targetTitleX;
			}
		}
	}
}
