/*
 * Shows a "time out" splash: two words of a translation slide in from opposite screen edges while
 * a hand graphic fades in. The constructor builds everything with the hand transparent and the
 * labels parked off-screen. Display starts the sound and the tweens, and calls onBlockingFinish
 * when the hand fade ends. Hide tweens everything out and disposes the splash when the fade
 * completes, so it cannot be shown again after Hide.
 */
using System;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widget;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	public class TimeOutSplash : IDisposable
	{
		readonly Graphic hand;
		readonly OverlayGroup instance;
		readonly IMaterialis material;
		readonly Widgets.Label outt;
		readonly Widgets.Label time;
		/// <summary>
		/// Makes Hide act only after Display, which keeps a repeated Hide from scheduling a second
		/// Dispose.
		/// </summary>
		bool visible;

		public TimeOutSplash()
		{
			var assets = AssetRepo.Instance;

			material = new Materialis(assets.Shaders.AlphaSelfIllumAlphaCombine, assets.Textures.Atlases.TimeOutSplash).Retain();
			instance = new OverlayGroup("TimeOutSplash", null, (Point)new PPoint(0, 0));

			var style = new Style(Styles.Award, fontSize: (float)(SX)110f, strokeSize: 0.1f);

			var container = new OverlayGroup("Container", null, (Point)new SPoint(0, 0), instance, zOrder: 2);
			hand = ScreenComponents.AddGraphic(
				container,
				material.Material,
				Atlases.TimeOutSplashAtlas.Hand,
				(Point)new SPoint(0, 244), zOrder: 2, name: "Hand"
			);
			hand.Scale = 0.84f;

			// The first word goes to time and the second to outt. The text needs at least two
			// space-separated words, or numbers[1] throws.
			var numbers = TempTranslationsProvider.Get("CommonTranslations.Timeout").ToUpper().Split(new []{' '});

			time = Widgets.Label.Create(
				"Time",
				numbers[0],
				style,
				position: new Point(hand.LocalX + (float)(SX)20f, (float)(SY)378f),
				parent: container,
				alignment: Widgets.TextAlignment2.Right,
				textAnchor: Widgets.TextAnchor2.MiddleRight
			);

			outt = Widgets.Label.Create(
				"Out",
				numbers[1],
				style,
				position: new Point(hand.LocalX + (float)(SX)150f, (float)(SY)356f),
				parent: container,
				alignment: Widgets.TextAlignment2.Left,
				textAnchor: Widgets.TextAnchor2.MiddleLeft
			);

			time.SetLocalScaleY(1.2f);
			outt.SetLocalScaleY(1.2f);

			// Called before the widths are read from Size below.
			time.ResumeAndRender();
			outt.ResumeAndRender();

			hand.SetAlpha(0);

			// The sum of both label widths and the hand width. For example, a 1000 screen, a 400
			// sum, a 100 time width and an instance X of 0 give (1000 - 400)/2 + 100 = 400.
			var halfWidth = time.Size.Width + outt.Size.Width + hand.Size.Width;

			container.LocalX = (YScreen.width - halfWidth)/2f + time.Size.Width - instance.LocalX;
			// These are the same off-screen X values that Hide returns the labels to.
			time.X = -(float)(SX)342f;
			outt.X = YScreen.width + (float)(SX)250f;
		}

		public void Hide()
		{
			if (!visible) return;
			visible = false;

			// Stops any unfinished Display tweens so they don't fight the exit tweens.
			instance.StopAllTweens(true);

			time.MoveTo(null, global::iTween.EaseType.linear, null, null, 0.2f, x: -(float)(SX)342f);
			outt.MoveTo(null, global::iTween.EaseType.linear, null, null, 0.2f, x: YScreen.width + (float)(SX)250f);
			hand.FadeTo(0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, Dispose);
		}

		public void Dispose()
		{
			material.Release();
			instance.Dispose();
		}

		public void Display(Action onBlockingFinish)
		{
			visible = true;
			Sfx.Effects.TimeOut().Play(0);
			// The targets match the positions the labels were created at, relative to the hand.
			time.MoveTo(null, global::iTween.EaseType.linear, true, null, 0.2f, x: hand.LocalX + (float)(SX)20f);
			outt.MoveTo(null, global::iTween.EaseType.linear, true, null, 0.2f, x: hand.LocalX + (float)(SX)150f);
			hand.FadeTo(1, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, onBlockingFinish);
		}
	}
}
