/*
 * Shows a two-player matchup screen: a modal fade, a "vs" graphic, and one card per player that
 * slides in from opposite off-screen edges and settles tilted beside the graphic. Prepare builds
 * the overlay group, retained material and off-screen cards, Display animates them in, and
 * AnimateOut slides them back out and fades. Call them in that order, since each uses fields set
 * by the one before; Dispose releases the overlay, fade token and material.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.Cards;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using SY = Dalvitro.Unity.SY;
using PY = Dalvitro.Unity.PY;
using Point = Dalvitro.Unity.Point;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Matchup
{
	public class MatchupView : IMatchup
	{
		readonly PlayerCardData player1;
		readonly PlayerCardData player2;

		IPlayerCard currentPlayerCard;
		Fade.IModalToken fadeToken;
		IInstance instance;
		IMaterialis material;
		IPlayerCard opponentCard;
		Graphic versus;
		Point versusCenter;

		public MatchupView(PlayerCardData player1, PlayerCardData player2)
		{
			this.player1 = player1;
			this.player2 = player2;
		}

		/// <summary>
		/// Set before Prepare and Display. The overlay group uses ZOrder + 1, so the graphic and
		/// cards draw above the fade.
		/// </summary>
		public float ZOrder { private get; set; }

		public void AnimateOut(Action oc)
		{
			fadeToken.FadeOutAndDispose(0, 0.4f);
			// Only the "vs" move carries oc, so the callback fires after its 0.3 s, before the 0.4
			// s card tweens end.
			AnimateCard(currentPlayerCard, -YScreen.width, 0);
			AnimateCard(opponentCard, YScreen.width * 2, 0);
			versus.MoveTo(time: 0.3f, y: -YScreen.height, onComplete: oc);
			Effects.OptionsOverlayClose().Play();
		}

		public void Display(Action oc)
		{
			fadeToken = Fade.GoModalWithGraphic(0, time: 0.3f, zOrder: ZOrder);
			// The cards stop unevenly around the graphic (175 left, 240 right) and turn from their
			// ±90 start to −5 and 5 degrees.
			AnimateCard(currentPlayerCard, versusCenter.x - (float)(SY)175, -5);
			AnimateCard(opponentCard, versusCenter.x + (float)(SY)240, 5);
			versus.FadeTo(1, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, oc);
			Effects.VsClang().Play(delay: 0.1f);
		}

		public void Dispose()
		{
			instance.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
			// Pairs with the Retain() call in Prepare.
			material.ReleaseIfNotNull();
		}

		public void Prepare(Action oc)
		{
			material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.PauseScreenEventDetails).Retain();
			instance = new OverlayGroup("Matchup", zOrder: ZOrder + 1);

			versusCenter = new Point(YScreen.width / 2f - (float)(SY)45, (float)(PY)278);
			versus = instance.AddGraphic(material.Material, PauseScreenEventDetailsAtlas.Vs, versusCenter, name: "vs");

			// Each card starts one full screen width beyond its edge, turned 90 degrees away from
			// the centre.
			currentPlayerCard = CreateCard(player1, new Point(-YScreen.width, versusCenter.y + (float)(SY)34), -90, CardSide.Left);
			opponentCard = CreateCard(player2, new Point(YScreen.width * 2, versusCenter.y + (float)(SY)32), 90, CardSide.Right);
			oc();
		}

		public void PrepareAndDisplay(Action oc)
		{
			// Display waits for Prepare's callback, and oc waits for Display's.
			Start.With(Prepare).Then(Display).Then(oc).Run();
		}

		IPlayerCard CreateCard(PlayerCardData player, Point pos, float rotation, CardSide side)
		{
			string name = "{0} Card ".Fill(player.Name);

			IPlayerCard card = PlayerCard.Create(player, name, pos, instance, side: side);
			card.SetLocalScale(0.9f, 0.9f, 0.9f);
			card.SetRotationZ(rotation);
			return card;
		}

		static void AnimateCard(IPlayerCard card, float xPos, float zRot)
		{
			card.RotateTo(null, iTween.EaseType.easeOutQuad, loop: iTween.LoopType.none, time: 0.4f, z: zRot);
			card.MoveTo(
				null,
				iTween.EaseType.easeOutQuad,
				time: 0.4f,
				x: xPos,
				loop: iTween.LoopType.none,
				onComplete: () => card.Kuto.Fight());
		}
	}
}
