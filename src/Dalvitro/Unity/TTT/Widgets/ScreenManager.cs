/*
 * Holds one shared manager for modal screens. Initialise replaces any earlier instance, and
 * Instance throws until Initialise has run. Opening a screen creates or re-fades a full-screen
 * black background to 0.8 opacity that swallows clicks. The new screen waits an extra half second
 * if the current one is still opening, open or closing. Closing fades the background out, and the
 * fade's completion destroys its material and clears both the background and the current screen.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using YScreen = Lanrimex.Unity.Core.YScreen;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class ScreenManager : IScreenManager
	{
		public static void Initialise()
		{
			if (instance != null)
			{
				instance.Dispose();
			}
			instance = new ScreenManager();
		}
		public static IScreenManager Instance
		{
			get
			{
				if (instance == null)
				{
					throw new InvalidOperationException("You need to initialise the ScreenManager.");
				}
				return instance;
			}
		}
		private ScreenManager()
		{
		}
		public void CancelDelayedOpening(IManagedScreen screen)
		{
			screen.CancelDelayedOpening();
		}
		public void Close(IManagedScreen screen)
		{
			// The fade is started on the current background, but its callback reads the field
			// again when the fade finishes.
			var parent = this.background;
			parent.FadeTo(0f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null,
				delegate
				{
					this.background.GameObject.GetComponent<Renderer>().material.Destroy();
					this.background.DisposeIfNotNull();
					this.background = null;
					this.current = null;
				});
			// Input is cut before Close so the closing screen ignores clicks during its animation.
			screen.DisableInput();
			screen.Close();
		}
		/// <summary>
		/// Shows the dimmed background without a screen; it returns early if one is already up.
		/// </summary>
		public void GoModal()
		{
			if (this.background != null)
			{
				return;
			}
			this.background = this.CreateBackground();
			this.background.FadeTo(0.8f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
		}
		public void Open(IManagedScreen screen, float delay = 0.1f)
		{
			// A new background fades in after the screen's delay. An existing one has its tweens
			// stopped, which cancels any pending fade-out and its cleanup, and fades back up at
			// once.
			if (this.background == null)
			{
				this.background = this.CreateBackground();
				this.background.FadeTo(0.8f, delay, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
			}
			else
			{
				this.background.StopAllTweens();
				this.background.FadeTo(0.8f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
			}
			if (this.current != null)
			{
				if (this.current.State == ManagedScreenStates.Opening ||
				    this.current.State == ManagedScreenStates.Open || 
				    this.current.State == ManagedScreenStates.Closing)
				{
					// The default 0.1 delay with an open current screen becomes 0.6.
					delay += 0.5f;
				}
			}
			this.current = screen;
			screen.Open(delay);
		}
		private Graphic CreateBackground()
		{
			var mat = new Material(Assets.Shaders.AlphaSelfIllumAlphaCombine)
			{
				mainTexture = Assets.Textures.SolidBlack
			};
			var graphic = Graphic.Create(mat, new Size(YScreen.width, YScreen.height), UnityLayers.OrthoGui, "_ScreenManagerModalBackground",
				(Point)Vector3.zero, new Point(1, 1), new Size(1, 1), false, 15, null, 0, GuiPivotPoints.TopLeft, 1);
			// An empty click handler makes the background catch clicks meant for anything beneath
			// it.
			graphic.MakeClickable(() => { });
			return graphic;
		}
		/// <summary>
		/// Called only from Initialise, before the instance is replaced.
		/// </summary>
		private void Dispose()
		{
			this.background.DisposeIfNotNull();
			this.current.DisposeIfNotNull();
		}
		private Graphic background;
		private IManagedScreen current;
		private static ScreenManager instance;
	}
}
