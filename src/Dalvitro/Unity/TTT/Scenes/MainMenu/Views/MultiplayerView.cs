/*
 * Drives the multiplayer screen of the main menu: the chosen menu option becomes a title that
 * moves and shrinks into a corner, while a modal fade, a help ribbon and a menu from the screen
 * factory appear over it. Prepare must run first, because it creates the player card, menu and
 * help ribbon that the display, animate and dispose methods use. For the screen's lifetime the
 * title sits inside a helper container, and AnimateOut hands it back to the container's parent.
 * The fade token is shared state: either display path creates it, and AnimateOut's fade or Dispose
 * releases it.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
	public class MultiplayerView :
		IDisposable
	{
		private readonly IMultiplayerMenuCallbacks callbacks;
		private readonly IBackButton backButton;
		/// <summary>
		/// Created beside the menu option under the same parent; the option is moved into it so
		/// that its position and scale can be tweened through the container.
		/// </summary>
		private readonly EmptyInstance container;
		private readonly MenuOption menuOption;
		private Fade.IModalToken fadeToken;
		private IMenu menu;
		private IRibbon helpRibbon;
		private IPlayerCard playerCard;
		private IRibbon inviteRibbon;

		public static void ReturnToMainMenu()
		{
			TickerUnity.Hide();
		}

		private static Vector3 GetTitlePosition()
		{
			// Resolution.SwitchAR picks among these candidates. The tween in AnimateInTitle and
			// the instant placement in DisplayForDirectAccess both use this value, so both paths
			// leave the title at the same spot.
			return Resolution.SwitchAR
			(
				new Vector3(-3.05f, 5.22f, 0.09f),
				new Vector3(-3.05f, 5.22f, 0.09f),
				new Vector3(-3.03f, 5.35f, 0.03f),
				new Vector3(-3.42f, 5.08f, 0.23f),
				null,
				null,
				null,
				null,
				null,
				new Vector3(-3.42f, 5.08f, 0.23f)
			);
		}

		private static Vector3 GetTitleScale()
		{
			var scale = Resolution.SwitchAR
			(
				0.788f,
				0.788f,
				0.788f,
				0.7f,
				null,
				null,
				null,
				null,
				null,
				0.7f
			);

			return new Vector3(scale, scale, scale);
		}

		public MultiplayerView
		(
			MenuOption menuOption,
			IBackButton backButton,
			IMultiplayerMenuCallbacks callbacks
		)
		{
			this.menuOption = menuOption;
			this.backButton = backButton;
			this.callbacks = callbacks;

			container = new EmptyInstance
			(
				"Container",
				menuOption.Parent
			);
		}

		public IEnumerator AnimateIn
		(
			Action onComplete
		)
		{
			AnimateInTitle();

			// The title tween starts first. The fade, ribbon and menu follow half a second later,
			// and onComplete is run by the menu's Display, not here.
			yield return new WaitForSeconds(0.5f);
			Instances.Common.CameraFollowGrp.StopSwaying();

			fadeToken = Fade.GoModalWithGraphic(0.0f, 0.23f, 0.8f);
			helpRibbon.Display();
			menu.Display(onComplete);
		}

		public void AnimateOut
		(
			Action oc
		)
		{
			// The help ribbon starts hiding first. After 0.4 seconds the title is given back to
			// its earlier parent before the container is disposed, so the option has left the
			// container by then.
			Chains.Start.With(AnimateOutRibbons).Wait(0.4f).Then(() =>
			{
				menuOption.Parent = container.Parent;
				container.DisposeIfNotNull();
				menuOption.AnimateOut();
				fadeToken.FadeOutAndDispose(0.0f, 0.4f);
				menu.AnimateOut(oc);
			}).Run();
		}

		public void DisplayForDirectAccess
		(
			Action oc
		)
		{
			DisplayForDirectAccess(menu.DisplayForDirectAccess, oc);
		}

		public void DisplayOnlineLobbyForDirectAccess
		(
			Action oc
		)
		{
			DisplayForDirectAccess(menu.DisplayOnlineLobbyForDirectAccess, oc);
		}

		public void Dispose()
		{
			container.DisposeIfNotNull();
			fadeToken.DisposeIfNotNull();
			playerCard.DisposeIfNotNull();
			menu.DisposeIfNotNull();
			helpRibbon.DisposeIfNotNull();
		}

		public void Prepare()
		{
			var screenFactory = SL.Get<IScreenFactory>();
			var dummyPlayer = new TTT.Models.Domain.Player1();
			var playerData = PlayerCardData.From(dummyPlayer);
			playerCard = screenFactory.TempWidgets.CreatePlayerCard(playerData, "PlayerCard", null);
			playerCard.Y = YScreen.height * -1.0f;
			menu = screenFactory.Multiplayer.CreateMenu(dummyPlayer, playerCard, backButton, callbacks.OnBackButtonClicked);
			menu.Prepare();
			helpRibbon = Ribbon.CreateForHelp
			(
				callbacks.OnHelpClicked,
				(SY) (float) Resolution.SwitchAR(496, 606)
			);
		}

		public void PunchOutTitle
		(
			Action onComplete
		)
		{
			menuOption.Select();
			onComplete();
		}

		private void AnimateOutRibbons()
		{
			helpRibbon.Hide();
		}

		private void AnimateInTitle()
		{
			var originalPosition = menuOption.Position;

			// We should move the collider itself to rotate about its center.
			var size = menuOption.Collider.GameObject.GetComponent<BoxCollider>().size;
			// Offsets the option inside the container by its collider size: a size of (2, 1, 0.5)
			// gives (1, -0.5, -1). The container is then set to the original position minus that
			// offset, so the two add back to where the title was.
			var newPosition = new Vector3(size.y, -size.y / 2f, -size.x / 2f);

			menuOption.Position = newPosition;
			menuOption.Parent = container;
			container.Position = originalPosition - newPosition;

			container.MoveTo(null, global::iTween.EaseType.easeInOutQuad, false, position: GetTitlePosition(), time: 1f);
			container.ScaleTo(scale: GetTitleScale(), time: 0.8f, easeType: global::iTween.EaseType.linear);
		}

		private void DisplayForDirectAccess
		(
			Action<Action> action,
			Action oc
		)
		{
			// Builds the same end layout as AnimateIn at once, with no tweens, then runs the menu
			// action and, when it finishes, oc.
			fadeToken = Fade.GoModalWithGraphic(0.0f, 0.0f, 0.8f);

			// We should move the collider itself to rotate about its center
			var size = menuOption.Collider.GameObject.GetComponent<BoxCollider>().size;

			menuOption.Parent = container;
			menuOption.Position = new Vector3(size.y, -size.y / 2f, -size.x / 2f);
			container.Position = GetTitlePosition();
			container.LocalScale = GetTitleScale();
			Instances.Common.Camera.Position = MainMenuView.CameraPosition;
			Instances.Common.WatchMe.Position = MainMenuView.WatchMePosition;

			Chains.Start.With(action).Then(oc).Run();
		}
	}
}
