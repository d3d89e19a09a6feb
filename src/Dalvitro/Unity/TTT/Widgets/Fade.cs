/*
 * Shows a full-screen black overlay that fades up to a chosen alpha, and returns a token that can
 * later fade it out and tear it down. GoModal forwards to GoModalWithGraphic. That method builds a
 * material with its own instantiated texture, wraps it in a screen-sized clickable graphic on the
 * orthographic GUI layer, and starts a linear fade. ModalToken owns that graphic, its material and
 * its texture. CameraModalToken instead hands fading and removal to an ICamera.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Widgets
{
	public static partial class Fade
	{
		public static Fade.IModalToken GoModal(float delay = 0f, float time = 0.4f, float alpha = 0.6f, ICamera camera = null, float zOrder = 0f, Action onClick = null, Action oc = null)
		{
			return Fade.GoModalWithGraphic(delay, time, alpha, zOrder, onClick, oc);
		}

		public static Fade.IModalToken GoModalWithGraphic(float delay = 0f, float time = 0.4f, float alpha = 0.6f, float zOrder = 0f, Action onClick = null, Action oc = null)
		{
			// The texture is instantiated per modal, so ModalToken.Dispose can destroy it without
			// touching the shared asset.
			var mat = new Material(Assets.Shaders.AlphaSelfIllumAlphaCombine)
			{
				mainTexture = Object.Instantiate(Assets.Textures.SolidBlack)
			};
			var graphic = Graphic.Create(mat, new Size(Lanrimex.Unity.Core.YScreen.width, Lanrimex.Unity.Core.YScreen.height), UnityLayers.OrthoGui, "_FadeModalGraphic",
				(Point)Vector3.zero, new Point(1, 1), new Size(1, 1), false, zOrder, null, 0, GuiPivotPoints.TopLeft, 1);
			// When onClick is null a no-op handler is passed, so the graphic is made clickable
			// either way.
			graphic.MakeClickable(onClick ?? (() => { }));
			// The graphic is created with alpha 0, so with the defaults it fades from 0 to 0.6
			// over 0.4s, starting at once; oc runs when the fade completes.
			graphic.FadeTo(new float?(alpha), new float?(delay), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, oc);
			return new Fade.ModalToken(graphic);
		}

		public class CameraModalToken : Fade.IModalToken, IDisposable
		{
			public void Dispose()
			{
				this.camera.RemoveFade();
			}

			public void FadeOutAndDispose(float delay = 0f, float time = 0.4f)
			{
				this.camera.FadeTo(delay, time, 1f);
			}

			public CameraModalToken(ICamera camera)
			{
				this.camera = camera;
			}

			private readonly ICamera camera;
		}

		public class ModalToken : Fade.IModalToken, IDisposable
		{
			public void Dispose()
			{
				// Dispose nulls the field, so calling it again returns here and does nothing.
				if (this.graphic == null || !this.graphic.StillExists)
				{
					return;
				}
				// Tweens stop first so no running fade keeps driving the graphic once its material
				// and texture are destroyed.
				this.graphic.StopAllTweens(true);
				this.graphic.Material.mainTexture.Destroy();
				this.graphic.Material.Destroy();
				this.graphic.DisposeIfNotNull();
				this.graphic = null;
			}

			public void FadeTo(float alpha, float delay = 0f, float time = 0.4f)
			{
				if (this.graphic == null || !this.graphic.StillExists)
				{
					return;
				}
				this.graphic.FadeTo(new float?(alpha), new float?(delay), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, null);
			}

			public void FadeOutAndDispose(float delay = 0f, float time = 0.4f)
			{
				if (this.graphic == null || !this.graphic.StillExists)
				{
					return;
				}
				// Fades to alpha 0 and passes Dispose as the completion callback, so teardown
				// happens only after the fade-out ends.
				this.graphic.FadeTo(new float?(0f), new float?(delay), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, new Action(this.Dispose));
			}

			public ModalToken(Graphic graphic)
			{
				this.graphic = graphic;
			}

			private Graphic graphic;
		}

		public interface IModalToken : IDisposable
		{
			void FadeOutAndDispose(float delay = 0f, float time = 0.4f);
		}
	}
}
