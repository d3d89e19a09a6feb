/*
 * Shows one special event sticker on the career screen: a clickable graphic with the event's
 * texture, a reputation label and, for finishes 1 to 3, a medal. It is Enabled only when the last
 * unlocked event id is at least the model's id; each Try method returns early otherwise, and
 * resources load only for enabled stickers, through TryPrepareContents or through TryUnlock when
 * the event becomes available. LoadResources leaves the sticker below the screen; TryDisplay snaps
 * it into place while AnimateIn slides it up. A nested AttenionGrabber pulses scale and brightness
 * while the model has never been completed, and clicks raise StickerClicked with the model id.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
	public class SpecialEvent : IDisposable
	{
		private readonly SpecialEventModel model;

		private AttenionGrabber attentionGrabber;
		private Graphic graphic;
		private IInstance instance;
		private IMaterialis material;
		private IMaterialis medalMaterial;

		public SpecialEvent(SpecialEventModel model, int lastUnlockedEventId)
		{
			this.model = model;

			// A model with id 12 is enabled when lastUnlockedEventId is 12 or more.
			Enabled = lastUnlockedEventId >= model.Id;
		}

		public event Action<int> StickerClicked
		{
			add { clicked += value; }
			remove { clicked -= value; }
		}

		public bool Enabled { get; private set; }

		public void Dispose()
		{
			// Every member goes through an IfNotNull call, so a sticker that never loaded
			// resources can still be disposed; the model is disposed here too.
			model.DisposeIfNotNull();
			medalMaterial.ReleaseIfNotNull();
			attentionGrabber.DisposeIfNotNull();
			material.ReleaseIfNotNull();
			graphic.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		public void TryAnimateIn()
		{
			if (!Enabled) return;

			AnimateIn();
		}

		public void TryAnimateOut()
		{
			if (!Enabled) return;

			attentionGrabber.Stop();
			// Fades over 0.4s and then moves the sticker below the screen, which is why AnimateIn
			// resets alpha.
			instance.FadeTo(0, easeType: iTween.EaseType.linear, time: 0.4f, onComplete: PositionOffScreen);
		}

		public void TryDisplay()
		{
			if (!Enabled) return;

			// Snaps to the final height with no animation.
			instance.Y = model.Position.y;
			FlashIfNeeded();
		}

		public void TryPrepareContents(Action onComplete)
		{
			if (!Enabled)
			{
				onComplete();
				return;
			}

			LoadResources(onComplete);
		}

		public bool TryUnlock(int newId, Action onUnlocked)
		{
			// Returns false when already enabled or when newId is below the model id. Otherwise
			// the chain loads resources, animates in, then plays the unlock sound and calls
			// onUnlocked; true is returned once the chain is started.
			if (Enabled || newId < model.Id) return false;

			Enabled = true;

			Chains.Start
				.With(LoadResources)
				.Then(AnimateIn)
				.Then(() =>
				{
					OnUnlocked();
					onUnlocked();
				})
				.Run();

			return true;
		}

		private static Graphic CreateGraphic(IInstance parent, IMaterialis material, SpecialEventModel model, Action onClicked)
		{
			var graphic = Graphic.Create(
				material: material.Material,
				size: model.GraphicSize,
				name: "SpecialEvent",
				parent: parent,
				zOrder: 10);

			graphic.MakeClickable(onClicked);

			return graphic;
		}

		private static Label CreateLabel(IInstance parent, SpecialEventModel model)
		{
			// N0 formats the reputation with group separators and no decimals; a z index of 11
			// plus the debug offset keeps the text above the graphic at 10.
			return Label.Create(
				name: "Reputation",
				text: model.AvailableReputation.ToString("N0"),
				style: model.Style,
				parent: parent,
				position: model.TextPosition,
				zindex: 11 + Label.AddZIndexDebugValue(0.1f),
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.ScaledThenHidden);
		}

		private static IMaterialis CreateMedal(SpecialEventModel model, IInstance parent)
		{
			// For a BestFinish other than 1, 2 or 3 no medal is drawn and null is returned, so
			// Dispose skips releasing it.
			IMaterialis medalMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.CareerMode.StickersBase).Retain();

			Sprite sprite;
			switch (model.BestFinish)
			{
				case 1:
					sprite = Sprite.CreateScaled(164, 146, 62, 56);
					break;
				case 2:
					sprite = Sprite.CreateScaled(166, 206, 62, 56);
					break;
				case 3:
					sprite = Sprite.CreateScaled(123, 332, 62, 56);
					break;
				default:
					return null;
			}

			var silver = medalMaterial.Material;

			var position = (Point?) model.MedalPosition;

			// The medal is parented to the root group, not the scaler, so it does not pulse with
			// the attention grabber.
			Graphic.Create(
				material: silver,
				sprite: sprite,
				name: "Medal",
				position: position,
				zOrder: 10,
				parent: parent);

			return medalMaterial;
		}

		/// <summary>
		/// Starts as an empty lambda so OnClicked can invoke it without subscribers.
		/// </summary>
		private Action<int> clicked = a => { };

		private void AnimateIn(Action onComplete = null)
		{
			// Tweens are stopped and alpha reset because TryAnimateOut may have left the sticker
			// faded; the main material replaces any multiplier material the grabber set.
			instance.StopAllTweens(true);
			instance.SetAlpha(1, true);

			graphic.GameObject.GetComponent<Renderer>().material = material.Material;
			PositionOffScreen();

			// Slides up from below the screen to the model's height with 0.5 as the tween delay;
			// onComplete lets the TryUnlock chain continue when the move ends.
			instance.MoveTo(delay: 0.5f, easeType: iTween.EaseType.easeOutQuad, onComplete: onComplete,
				y: model.Position.y);

			FlashIfNeeded();
		}

		private void FlashIfNeeded()
		{
			if (model.NeverCompleted) attentionGrabber.Start();
		}

		private void LoadResources(Action onComplete)
		{
			instance = new OverlayGroup("SpecialEvent");
			material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, model.TextureLoader()).Retain();

			graphic = CreateGraphic(instance, material, model, OnClicked);

			medalMaterial = CreateMedal(model, instance);

			var label = CreateLabel(instance, model);

			instance.Position = model.Position;
			instance.SetRotationZ(model.RotationZ);

			// The scaler sits at half the graphic size, and the graphic and label move under it so
			// the grabber's scale tween acts on both from that point.
			var scale = new OverlayGroup("Scaler",
				position: new Vector3(model.GraphicSize.Width / 2f, model.GraphicSize.Height / 2f),
				parent: instance);

			graphic.Parent = scale;
			label.Parent = scale;

			attentionGrabber = new AttenionGrabber(scale, graphic);

			// Loading ends off-screen; TryDisplay or AnimateIn brings the sticker into view.
			PositionOffScreen();

			onComplete();
		}

		private void OnClicked()
		{
			// A click ends the pulse before listeners receive the model id.
			attentionGrabber.Stop();
			clicked(model.Id);
		}

		private void OnUnlocked()
		{
			Audio.Sfx.Effects.BinderSpecialEventUnlocked().Play();
		}

		private void PositionOffScreen()
		{
			instance.Y = -graphic.Size.Height - (float) (SY) 200f;
		}

		private class AttenionGrabber : YObject
		{
			private readonly Graphic graphic;
			private readonly Material newMaterial;
			private readonly Material originalMaterial;
			private readonly IInstance scaler;

			private readonly float scale;
			private readonly float mult;
			private readonly float time;

			public AttenionGrabber(IInstance scaler, Graphic graphic)
			{
				this.scaler = scaler;
				this.graphic = graphic;

				// The scale goes toward 1.02 and back over 0.7s per leg; mult sets how strongly
				// brightness follows it.
				time = 0.7f;
				scale = 0.02f;
				mult = 0.2f;

				// The material on the graphic when the grabber is built, which Stop puts back.
				originalMaterial = graphic.GameObject.GetComponent<Renderer>().sharedMaterial;

				newMaterial = new Material(Assets.Shaders.AlphaSelfIllumColourMultiplier)
				{
					mainTexture = originalMaterial.mainTexture
				};
			}

			public void Start()
			{
				scaler.StopAllTweens(true);

				graphic.GameObject.GetComponent<Renderer>().material = newMaterial;

				scaler.ScaleTo(time: time, scale: new Vector3(1 + scale, 1 + scale, 1f),
					easeType: iTween.EaseType.easeInOutQuad, loop: iTween.LoopType.pingPong);

				SubscribeToUpdate();
			}

			public void Stop()
			{
				UnsubscribeFromUpdate();
				scaler.StopAllTweens(true);
				graphic.GameObject.GetComponent<Renderer>().material = originalMaterial;
			}

			protected override void OnUpdate()
			{
				// Maps scale to brightness: at 1.02 the diff of 0.02 divided by 0.02 gives 1,
				// times 0.2 makes multiplier 1.2; at 1.01 it is 1.1, and at scale 1 it is 1.
				var currentScale = scaler.LocalScale.x;
				var diff = currentScale - 1;
				var addition = diff / scale * mult;

				var multiplier = 1 + addition;

				newMaterial.SetFloat("_Multiplier", multiplier);
			}
		}
	}
}
