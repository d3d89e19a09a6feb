/*
 * Keeps a Kuto figure, a bat and a profile edit button under one root instance for the main menu,
 * and moves them in or out for each screen transition. The clickable flag gates profile requests:
 * hide methods clear it at once, and display paths set it only once the figure has settled. Player
 * events swap the bat, its skin and the figure's flag in place. UpdateKutoIfRequired rebuilds the
 * figure when the player's card level has changed. Dispose ends the event subscriptions through
 * disposeToken and releases the root, figure, bat and button.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets.Miletix;
using Dalvitro.Unity.Widgets;
using IPlayer = Dalvitro.Unity.TTT.Models.Domain.IPlayer;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets
{
	public class MainMenuKutoView :
		IDisposable
	{
		/// <summary>
		/// Resting height of the figure; hidden states park it at Y = 10 instead, and drop
		/// animations fall back to this value.
		/// </summary>
		private const float kutoY = 2.57f;
		private readonly Bat bat;
		private readonly UnityEngine.Vector3 batPos;
		private readonly ActionsToken disposeToken;
		private readonly IInstance instance;
		private readonly Action onProfileRequested;
		private readonly IPlayer player;
		private readonly ProfileEditButton editButton;
		private bool clickable;
		/// <summary>
		/// Card level the current figure was built for, compared with the player's in
		/// UpdateKutoIfRequired.
		/// </summary>
		private PlayerCards currentLevel;
		private Kuto kuto;
		private UnityEngine.Vector3 kutoPos;

		public MainMenuKutoView
		(
			IPlayer player,
			Action onProfileRequested
		)
		{
			this.player = player;
			this.onProfileRequested = onProfileRequested;

			disposeToken = new ActionsToken();
			instance = new EmptyInstance("MainMenuKutoView");
			// The root instance must exist first, because CreateKuto parents the figure to it.
			CreateKuto(player);

			batPos = new UnityEngine.Vector3(-2.11f, 2.543f, -0.891f);

			var skinId = player.SkinId;

			bat = new Bat(player.BestBatId, skinId, batPos, "Bat")
			{
				Parent = instance,
				Rotation = new UnityEngine.Vector3(87f, 42f, 292f).ToQuaternion(),
				LocalScale = new UnityEngine.Vector3(1.07f, 1.07f, 1f),
				RenderQueue = 3002
			};

			editButton = new ProfileEditButton(instance, new UnityEngine.Vector3(-2.198f, 2.912f, -0.419f), OnClick);

			Context.Eventing.SubscribeToEvent<P1BatUnlockedEvent>(OnP1BatUnlocked, disposeToken);
			Context.Eventing.SubscribeToEvent<P1FlagChangedEvent>(OnP1FlagChanged, disposeToken);
			Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnP1SkinChanged, disposeToken);
		}

		public void DisplayBat()
		{
			bat.Enable();
		}

		public void DisplayForDirectAccess()
		{
			UpdateKutoIfRequired();

			clickable = true;
			kuto.Y = kutoY;
			kuto.Enable();
			kuto.Idle();
			editButton.AnimateIn();
		}

		public void DisplayForInitialEntry()
		{
			UpdateKutoIfRequired();

			kuto.Enable();
			kuto.Y = kutoY;

			// The figure appears at once, but clicks and the edit button wait 0.8 seconds.
			Chains.Wait.For(0.8f).Then
			(
				() =>
				{
					clickable = true;
					kuto.Idle();
					editButton.AnimateIn();
				}
			);
		}

		public void DisplayForReturnFromArcade()
		{
			UpdateKutoIfRequired();

			clickable = true;
			DropKutoAnimation();

			// Tweens the bat back to batPos and a Y rotation of 42 over 0.4 seconds, from wherever
			// a hide method left it.
			bat.Enable();
			bat.MoveTo(easeType: global::iTween.EaseType.linear, position: batPos, time: 0.4f);
			bat.RotateTo(easeType: global::iTween.EaseType.linear, time: 0.4f, y: 42f);
		}

		public void DisplayForReturnFromAwardingPlayerCard()
		{
			DropKutoAnimation();
		}

		public void DisplayForReturnFromCareer()
		{
			UpdateKutoIfRequired();

			kuto.Y = kutoY;
			kuto.Enable();

			bat.Enable();

			Chains.Wait.For(1f).Then
			(
				() =>
				{
					clickable = true;
					kuto.Idle();
					editButton.AnimateIn();
				}
			);
		}

		public void DisplayForReturnFromMultiplayer()
		{
			DropKutoAnimation();
		}

		public void DisplayForReturnFromOptions()
		{
			bat.Enable();
			bat.MoveTo(easeType: global::iTween.EaseType.linear, position: batPos, time: 0.4f);
			bat.RotateTo(easeType: global::iTween.EaseType.linear, time: 0.4f, y: 42f);
			DropKutoAnimation();
		}

		public void DisplayForReturnFromQuickGame()
		{
			DropKutoAnimation();
		}

		public void Dispose()
		{
			// Subscriptions end first so that no event handler touches the widgets released below.
			disposeToken.Dispose();
			instance.Dispose();
			kuto.Dispose();
			bat.Dispose();
			editButton.Dispose();
		}

		public void HideForArcade()
		{
			clickable = false;
			kuto.HideShadow();

			// Figure and bat both rise to Y = 10 over 0.6 seconds after a 0.5 second delay, and
			// each is disabled when it arrives.
			kuto.MoveTo
			(
				easeType: global::iTween.EaseType.easeInQuad,
				delay: 0.5f,
				time: 0.6f,
				y: 10f,
				onComplete: () =>
				{
					kuto.Stop();
					kuto.Disable();
				}
			);

			bat.MoveTo
			(
				easeType: global::iTween.EaseType.easeInQuad,
				delay: 0.5f,
				time: 0.6f,
				y: 10f,
				onComplete: () => bat.Disable()
			);

			editButton.AnimateOut();
		}

		public void HideForCareer()
		{
			clickable = false;
			editButton.AnimateOut();

			// The figure stays in place for two seconds before it is stopped and disabled; the bat
			// is left as it is.
			Chains.Wait.For(2f).Then
			(
				() =>
				{
					kuto.Stop();
					kuto.Disable();
				}
			);
		}

		public void HideForDirectAccessToOptions()
		{
			clickable = false;
			editButton.AnimateOut();

			// Parks the bat in the pose that DisplayForReturnFromOptions tweens back from.
			bat.Position = new UnityEngine.Vector3(-0.447f, 2.54f, -2.223f);
			bat.SetRotationY(10.7f);
			bat.Disable();

			kuto.Y = 10f;
			kuto.Stop();
			kuto.Disable();
		}

		public void HideForMultiplayer()
		{
			clickable = false;
			editButton.AnimateOut();
			kuto.HideShadow();

			kuto.MoveTo
			(
				easeType: global::iTween.EaseType.easeInQuad,
				time: 0.6f,
				y: 10f,
				onComplete: () =>
				{
					kuto.Stop();
					kuto.Disable();
				}
			);
		}

		public void HideForOptions()
		{
			clickable = false;
			editButton.AnimateOut();

			// Same end state as HideForDirectAccessToOptions, applied after three seconds instead
			// of at once.
			Chains.Wait.For(3f).Then
			(
				() =>
				{
					bat.Position = new UnityEngine.Vector3(-0.447f, 2.54f, -2.223f);
					bat.SetRotationY(10.7f);
					bat.Disable();

					kuto.Y = 10f;
					kuto.Stop();
					kuto.Disable();
				}
			);
		}

		public void HideForQuickGame()
		{
			clickable = false;
			editButton.AnimateOut();
			kuto.HideShadow();

			kuto.MoveTo
			(
				easeType: global::iTween.EaseType.easeInQuad,
				time: 0.6f,
				y: 10f,
				onComplete: () =>
				{
					kuto.Stop();
					kuto.Disable();
				}
			);
		}

		public void PrepareForDirectAccess()
		{
			kuto.Stop();
			kuto.Disable();
			bat.Disable();
			editButton.AnimateOut();
		}

		private void CreateKuto
		(
			IPlayer player
		)
		{
			currentLevel = player.PlayerCard;
			kutoPos = new UnityEngine.Vector3(-1.882f, kutoY, -1.008f);
			kuto = Kuto.Create(player.FlagCode, currentLevel, "Kuto");
			kuto.Parent = instance;
			// New figures start at Y = 10 rather than kutoY, matching the hidden height.
			kuto.Position = kutoPos.SetY(10f);
			kuto.SetRotationY(234f);
			var body = kuto.FindChild("KUTO_BODY");
			// The collider lets the body receive the click listener added below; clicks on the
			// body and on the edit button both lead to OnClick.
			body.GameObject.AddComponent<UnityEngine.BoxCollider>();

			body.AddClickListener
				((i, hp) => OnClick());
		}

		private void DropKutoAnimation()
		{
			UpdateKutoIfRequired();

			kuto.Enable();
			bat.Enable();
			kuto.Idle();
			kuto.HideShadow();

			// The edit button returns after 1.5 seconds. The figure falls from its current height
			// to kutoY with a bounce between 0.6 and 1.8 seconds, and clicks are allowed only once
			// it lands.
			Chains.Start.Wait(1.5f).Then(editButton.AnimateIn).Run();

			kuto.MoveTo
			(
				delay: 0.6f,
				easeType: global::iTween.EaseType.easeOutBounce,
				time: 1.2f,
				y: kutoY,
				onComplete: () =>
				{
					clickable = true;
					kuto.ShowShadow();
				}
			);

			Audio.Sfx.Effects.KutoBounce().Play(1.05f);
		}

		private void OnClick()
		{
			// Clicks are ignored before the figure has settled or after a hide method has run.
			if (!clickable)
			{
				return;
			}

			Context.Input.Disable();
			editButton.AnimateOut();
			onProfileRequested();

			// After 0.6 seconds the figure is rebuilt if the card level has changed by then, and
			// is shown idle again.
			Chains.Wait.For(0.6f).Then
			(
				() =>
				{
					UpdateKutoIfRequired();
					kuto.Enable();
					kuto.Idle();
					editButton.AnimateIn();
				}
			);
		}

		private void OnP1BatUnlocked
		(
			P1BatUnlockedEvent e
		)
		{
			bat.ChangeTo(e.BatId);
		}

		private void OnP1FlagChanged
		(
			P1FlagChangedEvent e
		)
		{
			kuto.ChangeFlag(e.FlagCode);
		}

		private void OnP1SkinChanged
		(
			P1SkinChangedEvent e
		)
		{
			bat.ChangeSkinTo(e.SkinId);
		}

		private void UpdateKutoIfRequired()
		{
			if (currentLevel == player.PlayerCard)
			{
				return;
			}

			// CreateKuto overwrites kuto, so the old figure is kept here to copy its transform and
			// enabled state before it is disposed.
			var oldKuto = kuto;
			CreateKuto(player);
			kuto.Position = oldKuto.Position;
			kuto.Rotation = oldKuto.Rotation;
			kuto.Enabled = oldKuto.Enabled;
			oldKuto.Dispose();
		}
	}
}
