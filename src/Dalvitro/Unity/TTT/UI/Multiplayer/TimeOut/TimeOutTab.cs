/*
 * Builds a pause-menu tab that summarises a time-out: a clickable header and a red-black panel
 * holding two player cards, games, points and remaining time-out counts. The constructor only
 * stores its inputs and subscribes to skin-change events, while CreateHeader and CreateBody create
 * the widgets and keep them in fields. Enable, Disable, Displayed and Dispose then work on those
 * fields, so both create methods must run first.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.InGameMenu;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.Cards;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;

using TextAlignment=Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
using TextAnchor=Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	/// <summary>
	/// Each widget field stays null until CreateHeader or CreateBody assigns it.
	/// </summary>
	public class TimeOutTab : IInGameMenuTab
	{
		#region Fields
		private readonly TimeOutTabViewModel model;
		private readonly System.Action onHeaderClick;
		/// <summary>
		/// Both skin subscriptions are registered under this token, so disposing it ends them
		/// together.
		/// </summary>
		private readonly ActionsToken token;
		private readonly ITimeOutTranslations translations;
		private Graphic header;
		private IPlayerCard p1Card;
		private IPlayerCard p2Card;
		private Panel panel;
		private Label titleOn;
		private Label titleOff;
		#endregion

		#region Constructors
		public TimeOutTab(TimeOutTabViewModel model, System.Action onHeaderClick, ITimeOutTranslations translations)
		{
			this.model = model;
			this.onHeaderClick = onHeaderClick;
			this.translations = translations;
			token = new ActionsToken();

			Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnP1SkinChanged, token);
			Context.Eventing.SubscribeToEvent<P2SkinChangedEvent>(OnP2SkinChanged, token);
		}
		#endregion

        #region Events

		/// <summary>
		/// Passes the new skin id straight to the left card; the right card is handled by the next
		/// handler.
		/// </summary>
		private void OnP1SkinChanged(P1SkinChangedEvent e)
		{
			p1Card.ChangeBatSkin(e.SkinId);
		}

		private void OnP2SkinChanged(P2SkinChangedEvent e)
		{
			p2Card.ChangeBatSkin(e.SkinId);
		}
		#endregion

		#region Methods
        /// <summary>
        /// Every body widget is parented to the panel, so showing or hiding the panel in Enable or
        /// Disable shows or hides all of them at once.
        /// </summary>
        public void CreateBody(IInstance parent, IMaterialis material)
        {
	        panel = ScreenComponents.AddHorizontalRedBlackPanel(parent, 0.48f, false, 10, 13, new SPoint(273,140), 2f, null, null, "TimeOut");
			// The two cards mirror each other: the left one sits at x -88 tilted -5 degrees, the
			// right one at x 425 tilted 4 degrees.
			p1Card = CreatePlayerCard("P1PlayerCard", model.P1PlayerCard, -(float)(SX)88f, -5, CardSide.Left);
            p2Card = CreatePlayerCard("P2PlayerCard", model.P2PlayerCard, (float)(SX)425f, 4, CardSide.Right);
            CreateGames(model.Games);
            Label.Create("Points", model.Points.Text, Styles.TitleSilver, null,
				(float)(SX)102f, panel, new SPoint(176, 78), null,
				2 + Label.AddZIndexDebugValue(), null, null, null, null, null, TextAnchor.MiddleCenter,
				null, null, null, null, null, (float)(SX)4f, null, null, null, null);
			CreateTimeOuts(material);

			// Only the left card gets the model's skin id here; the right card keeps whatever its
			// card data sets.
			p1Card.ChangeBatSkin(model.SkinId);
		}

		public void CreateHeader(IInstance parent, IMaterialis material, Point position)
		{
			// The header starts with the TimeoutOff sprite, matching the disabled state that
			// Disable also sets.
			header = Graphic.Create(material.Material, PauseScreenForegroundAtlas.TimeoutOff, null, "TimeOut", position+ new SPoint(20,11), null, 2, parent);
			// titleOn and titleOff share the same text and position and differ only in style, so
			// exactly one is shown at a time.
			titleOn = Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleSilver, null,
				(float)(SX)52f , parent, position + new SPoint(90,40), null,
				2 + Label.AddZIndexDebugValue(), null, null, null, (float)(SX)170f,null,TextAnchor.MiddleLeft
				,TextAlignment.Left ,TextOverflowX.Aposiopesis ,null,null,null,(float)(SX)3.12f ,null,null,null,null);
			titleOff = Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleBlue, null,
				(float)(SX)52f , parent, position + new SPoint(90,40), null,
				2 + Label.AddZIndexDebugValue(), null, null, null, (float)(SX)170f,null,TextAnchor.MiddleLeft
				,TextAlignment.Left ,TextOverflowX.Aposiopesis ,null,null,null,(float)(SX)3.12f ,null,null,null,null);

			// Hiding titleOn leaves titleOff visible, which matches the header's initial off
			// sprite.
			titleOn.Disable();

			// All three header widgets call the same callback, so a click anywhere on the header
			// has the same effect.
			header.MakeClickable(onHeaderClick);
			titleOn.MakeClickable(onHeaderClick);
			titleOff.MakeClickable(onHeaderClick);
		}

		/// <summary>
		/// Mirrors Enable: it sets the off sprite, swaps which title is visible and hides the body
		/// panel.
		/// </summary>
		public void Disable()
		{
			header.Sprite = PauseScreenForegroundAtlas.TimeoutOff;
			titleOn.Disable();
			titleOff.Enable();
			panel.Disable();
		}

		public void Displayed()
		{
			// The model receives the Kuto of both cards, so it needs both cards to exist from
			// CreateBody.
			model.AnimateMiletix(p1Card.Kuto, p2Card.Kuto);
		}

		public void Dispose()
		{
			// The token is released first so that no skin event reaches a card after that card is
			// disposed.
			token.Dispose();
			p1Card.Dispose();
			p2Card.Dispose();
		}

		public void Enable()
		{
			header.Sprite = PauseScreenForegroundAtlas.TimeoutOn;
			titleOn.Enable();
			titleOff.Disable();
			panel.Enable();
		}

		public void UpdateTicker()
		{
			TickerUnity.Push(translations.Ticker.Text);
		}
		#endregion

		#region Private
		private void CreateGames(TimeOutTabViewModel.GamesModel gameModel)
		{
			// The games label is shrunk to 80% after creation.
			Label.Create("Games", gameModel.Text, Styles.TitleSilver, null,
				(float)(SX)48f, panel, new SPoint(176, 160), null,
				2 + Label.AddZIndexDebugValue(), null, null, null, null,null, TextAnchor.MiddleCenter,
				null,null,null ,null,null,(float)(SX)2f ,null,null,null,null).LocalScale *= 0.8f;
			// Both parentheses take their positions from the games model and are anchored
			// MiddleRight.
			Label.Create("LeftParenthesis", "(", Styles.TitleSilver, null,
				 (float)(SX)48f, panel, gameModel.LeftParenthesisPos, null, 2 + Label.AddZIndexDebugValue(), null, null, null, null, null,
				 TextAnchor.MiddleRight, null, null, null, null, null, (float)(SX)2f, null, null, null, null);
			Label.Create("RightParenthesis", ")", Styles.TitleSilver, null,
				 (float)(SX)48f, panel, gameModel.RightParenthesisPos, null, 2 + Label.AddZIndexDebugValue(), null, null, null, null, null,
				 TextAnchor.MiddleRight, null, null, null, null, null, (float)(SX)2f, null, null, null, null);
		}

		/// <summary>
		/// The card is scaled to 76% in x and y only, keeping z at 1, then rotated about z by
		/// zRotate degrees.
		/// </summary>
		private IPlayerCard CreatePlayerCard(string name, PlayerCardData data, float xPos, float zRotate, CardSide side)
		{
			var go = PlayerCard.Create(data, name, new Point(xPos, (float)(SY)218f),
				panel, 2, side);
			go.SetLocalScale(0.76f, 0.76f, 1f);
			go.SetRotationZ(zRotate);

			return go;
		}

		private void CreateTimeOuts(IMaterialis material)
		{
			// Both icons use a bottom-left pivot at y 243, one at x 121 for P1 and one at x 231
			// for P2.
			ScreenComponents.AddIcon(panel, PauseScreenForegroundAtlas.TimeOutsRemaining, material.Material, GuiPivotPoints.BottomLeft, 2,
				new SPoint(121,243), "P1TimeOutsRemaining Icon");
			ScreenComponents.AddIcon(panel, PauseScreenForegroundAtlas.TimeOutsRemaining, material.Material, GuiPivotPoints.BottomLeft,  2,
				new SPoint(231,243), "P2TimeOutsRemaining Icon");

			// Each count label takes its text and name from the same model string. Its position
			// works out to 131, 355 (65.5 × 2, 177.5 × 2). The P2 label below works out to 231,
			// 355.
			Label.Create(model.P1RemainingTimeOuts, model.P1RemainingTimeOuts, null, Fonts.CooperBlackBt, (float)(SX)46f,
				panel, new SPoint(65.5f * 2, 177.5f * 2), null, 2 + Label.AddZIndexDebugValue(), null, null, null,
                (float)(SX)80f, null, TextAnchor.MiddleCenter,TextAlignment.Center,TextOverflowX.Aposiopesis,null,null,null
                ,(float)(SX)4.6f,null,null,null,null);

			Label.Create(model.P2RemainingTimeOuts, model.P2RemainingTimeOuts,null, Fonts.CooperBlackBt, (float)(SX)46f,
				panel, new SPoint(115.5f*2,177.5f*2), null, 2 + Label.AddZIndexDebugValue(), null, null, null,
				(float)(SX)80f,null, TextAnchor.MiddleCenter,TextAlignment.Center,TextOverflowX.Aposiopesis,null,null,null
				,(float)(SX)4.6f,null,null,null,null);
		}
		#endregion
	}
}
