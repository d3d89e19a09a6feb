/*
 * Static full-screen black cover for screen transitions, plus an optional Loading label. Both
 * share state through two static fields. Blank shows the cover fully opaque. FadeOut tweens it
 * from 0 to 1 and then runs a callback. FadeIn and EnsureFadedIn fade it to 0 and dispose it.
 * Clear destroys the cover and the label at once. The cover's depth comes from the GUI camera's
 * far clip plane, and the label is kept across scene loads.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Screen = Lanrimex.Unity.Core.YScreen;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;

namespace Dalvitro.Unity.TTT.Widgets
{
	public static class Screen2
	{
		public static void Blank()
		{
			// The field can still hold a graphic disposed by a fade-in callback. It is released
			// here so a new one gets created.
			if (Screen2.graphic != null && !Screen2.graphic.StillExists)
			{
				Screen2.graphic.Dispose();
				Screen2.graphic = null;
			}
			if (Screen2.graphic != null)
			{
				Screen2.graphic.SetAlpha(1f, false);
				return;
			}
			Screen2.CreateGraphic(1f);
		}

		public static void Clear()
		{
			// With no live graphic this returns before the loading label is disposed, so the label
			// then stays.
			if (Screen2.graphic == null || !Screen2.graphic.StillExists || Screen2.graphic.Material == null)
			{
				return;
			}
			Screen2.graphic.Material.mainTexture.Destroy();
			Screen2.graphic.Material.Destroy();
			Screen2.graphic.DisposeIfNotNull();
			Screen2.graphic = null;
			Screen2.loading.DisposeIfNotNull();
			Screen2.loading = null;
		}

		private static void CreateGraphic(float alpha)
		{
			Material mat = new Material(Assets.Shaders.AlphaSelfIllumAlphaCombine);
			mat.mainTexture = ProceduralAssets.Textures.SolidBlack;
			Point? pos = new Point?((Point)Vector3.zero);
			// Depth follows the GUI camera: a far clip plane of 100 gives zOrder 97.
			float zOrder = UnityInstances.Common.GuiCamera.FarClipPlane - 3f;
			Screen2.graphic = Graphic.Create(mat, new Size((float)Screen.width, (float)Screen.height), UnityLayers.OrthoGui, "_Blank", pos, default(Point?), new Size?(new Size(1f, 1f)), false, zOrder, null, alpha, GuiPivotPoints.MiddleCentre, 1f);
		}

		public static void EnsureFadedIn()
		{
			if (Screen2.graphic != null && Screen2.graphic.StillExists)
			{
				Screen2.graphic.StopAllTweens(true);
				// The field keeps the disposed graphic afterwards; Blank and the StillExists
				// checks detect that later.
				Screen2.graphic.FadeTo(new float?(0f), default(float?), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.6f), null, delegate()
				{
					Screen2.graphic.DisposeIfNotNull();
				});
			}
			Screen2.loading.DisposeIfNotNull();
			Screen2.loading = null;
		}

		public static void FadeIn()
		{
			Screen2.FadeIn(1f);
		}

		public static void FadeIn(float time)
		{
			// Blank guarantees a graphic at alpha 1, so the fade always runs from fully black to
			// clear over time.
			Screen2.Blank();
			Screen2.graphic.FadeTo(new float?(0f), default(float?), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, delegate()
			{
				Screen2.graphic.DisposeIfNotNull();
			});
			if (Screen2.loading == null)
			{
				return;
			}
			// The label fades out faster, over 0.2s, and clears its field on completion so
			// DisplayLoadingText creates a new one next time.
			Screen2.loading.StopAllTweens(true);
			Screen2.loading.FadeTo(new float?(0f), default(float?), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.2f), null, delegate()
			{
				Screen2.loading.DisposeIfNotNull();
				Screen2.loading = null;
			});
		}

		public static void FadeOut(Action onComplete = null, float time = 1.2f)
		{
			if (Screen2.graphic != null && Screen2.graphic.StillExists)
			{
				Screen2.graphic.StopAllTweens(true);
				// Resetting to 0 makes every fade-out run the full 0 to 1 over time, even if a
				// fade-in was midway.
				Screen2.graphic.SetAlpha(0f, false);
			}
			else
			{
				Screen2.CreateGraphic(0f);
			}
			Screen2.graphic.FadeTo(new float?(1), default(float?), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, delegate()
			{
				// Alpha is set explicitly to 1 before onComplete, so callers always see a fully
				// covered screen.
				Screen2.graphic.SetAlpha(1f, false);
				onComplete.InvokeIfNotNull();
			});
		}

		public static void DisplayLoadingText(float delay, float time)
		{
			if (Screen2.loading == null)
			{
				// Created only once, placed 12 units in from the usable right edge at screen
				// height minus 12 and anchored bottom-right. DontDestroyOnLoad keeps it through
				// scene changes.
				Screen2.loading = Label.Create("Loading", TempTranslationsProvider.Get("CommonTranslations.Loading"), Styles.TitleSilver, null, new float?((float)(SX)38f), null, new Point?(new Point(Screen.Usable.Right - 12f, (float)(Screen.height - 12))), default(float?), new float?(98f + Label.AddZIndexDebugValue(0.1f)), new float?(0f), default(Color?), default(Color?), default(float?), null, new TextAnchor2?(TextAnchor2.BottomRight), default(TextAlignment2?), default(TextOverflowX?), new float?(5f), default(float?), default(float?), new float?((float)(SX)3.42f), default(Color?), default(float?), default(float?), default(float?), null, null, false);
				UnityEngine.Object.DontDestroyOnLoad(Screen2.loading.GameObject);
			}
			Screen2.loading.StopAllTweens(true);
			// Fades the label to 1 after delay over time; earlier label tweens are stopped first.
			Screen2.loading.FadeTo(new float?(1), new float?(delay), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(time), null, null);
		}

		private static Graphic graphic;
		private static Label loading;
	}
}
