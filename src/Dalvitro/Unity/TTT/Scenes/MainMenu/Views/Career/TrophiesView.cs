/*
 * Builds the career trophies overlay and runs the camera moves that bring it in and take it out.
 * The constructor assembles a black panel, a close button that shares the panel's material, a
 * title, labels for the won and remaining counts, and a scrolling list of trophy rows. It then
 * parks the group off the top of the screen and records where the shared camera and WatchMe start.
 * AnimateIn and AnimateOut are coroutines that tween the camera and WatchMe, slide the overlay,
 * and call their callback after fixed waits. Dispose frees the list, panel, group and atlas
 * material and removes the camera fade.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Ui.Orthographic.List;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career.TrophiesList;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Material = UnityEngine.Material;
using Rect = UnityEngine.Rect;
using Vector3 = UnityEngine.Vector3;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class TrophiesView : IDisposable
	{
		#region Instance Vars

		private readonly MainCamera camera;
		private readonly Graphic closeButton;
		private readonly OverlayGroup instance;
		private readonly IScrollingList list;
		private readonly IMaterialis material;
		private readonly Panel panel;
		/// <summary>
		/// Captured in the constructor; AnimateOut tweens back to these, so they hold the positions
		/// at construction time, not at the time AnimateIn runs.
		/// </summary>
		private readonly Vector3 startingCameraPosition;
		private readonly Vector3 startingWatchMePosition;
		private readonly IInstance watchMe;

		#endregion

		#region Lifecycle

		private static Graphic CreateCloseButton(IInstance parent, Material material)
		{
			// Parented to the overlay group at z order 1; the caller passes in the panel's
			// material, so the panel must be created first.
			var button = Graphic.Create(material,
				(Size)new SSize(68.0f, 68.0f),
				UnityLayers.OrthoGui,
				"CloseButton",
				(Point)new SPoint(780, -26),
				(Point)new SPoint(0.0f, 58.0f + 2.0f),
				parent: parent,
				zOrder: 1.0f);
			return button;
		}

		private static IScrollingList CreateList(IInstance parent, TrophiesViewModel model, IMaterialis material)
		{
			// Rows come from the view model in its sorted order and share the trophies atlas
			// material.
			var provider = new TrophiesRowViewContentProvider(model.Rows, material.Material);

			var trophyList = new ScrollingList(
				"ScrollingList",
				(Size)new SSize(788.0f, 360.0f),
				(SY)40.0f,
				parent,
				(Point)new SPoint(18.0f, 100.0f),
				provider,
				new NullEmptyWatermarkView(),
				3.0f);
			return trophyList;
		}

		private static Panel CreatePanel(IInstance parent)
		{
			return Panel.CreateBlack((Point)new SPoint(0.0f, 0.0f), 23, 15, parent: parent);
		}

		private static void CreateStatusLabels(IInstance parent, TrophiesViewModel model)
		{
			// The caption's x position is chosen per language through Lang.Switch, while the
			// values label beside it stays at x 542.
			Label.Create("StatusLabel",
				TempTranslationsProvider.Get("TrophiesView.TrophiesWonTrophiesRemaining"),
				null,
				Assets.Fonts.TrebuchetMs,
				(SX)20.0f,
				parent,
				(Point)new SPoint(Lang.Switch(512f, 502, 502, 502, 502), 36.0f),
				zindex: 2.0f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)235.71428f,
				textAnchor: TextAnchor2.TopLeft,
				alignment: TextAlignment2.Right,
				overflowX: TextOverflowX.Wrapped);

			Label.Create("StatusValues",
				TempTranslationsProvider.Get("TrophiesView.TrophiesWonOutOfTrophiesRemaining").Fill(model.TrophiesWon, model.TrophiesRemaining),
				null,
				Assets.Fonts.TrebuchetMs,
				(SX)20.0f,
				parent,
				(Point)new SPoint(542f, 36.0f),
				zindex: 2.0f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)235.71428f,
				textAnchor: TextAnchor2.TopLeft,
				alignment: TextAlignment2.Right,
				overflowX: TextOverflowX.Wrapped);
		}

		private static void CreateTitle(IInstance parent)
		{
			Label.Create("Title",
				TempTranslationsProvider.Get("TrophiesView.Awards"),
				Styles.TitleSilver,
				null,
				(SX)111f,
				parent,
				(Point)new SPoint(24f, -50f),
				null,
				4.0f + Label.AddZIndexDebugValue(0.1f),
				null,
				null,
				null,
				null,
				null,
				TextAnchor2.RenderedTopLeft,
				null,
				null,
				10.931818f,
				tracking: (SX)4.44f);
		}

		public TrophiesView(IInstance parent, TrophiesViewModel model, Action onCloseRequested)
		{
			instance = new OverlayGroup(nameof(TrophiesView), parent: parent);

			panel = CreatePanel(instance);
			closeButton = CreateCloseButton(instance, panel.Material);
			material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.TrophiesAtlas).Retain();

			CreateTitle(instance);
			CreateStatusLabels(instance, model);

			closeButton.MakeClickableWithAnimation(onCloseRequested);

			// Sizes the group to the panel before centring, so the horizontal centre is based on
			// the panel's width.
			instance.Size = new Size(panel.Size.Width, panel.Size.Height);
			instance.CentreHorizontallyOnScreen();
			instance.MoveOffScreenTop();

			list = CreateList(instance, model, material);
			list.Display();

			camera = Instances.Common.Camera;
			watchMe = Instances.Common.WatchMe;
			startingCameraPosition = camera.Position;
			startingWatchMePosition = watchMe.Position;
		}

		public IEnumerator AnimateIn(Action onComplete)
		{
			TickerUnity.Clear();

			const float motionDuration = 1.5f;

			camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, position: new Vector3(2.217f, 5.629f, -13.098f), time: motionDuration);

			watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, position: new Vector3(2.471f, 1.85f, -15.149f), time: motionDuration);

			Instances.Common.CameraFollowGrp.StopSwayingAndReset();

			// Waits 1.2 s of the 1.5 s camera move before the overlay slides in; the 0.5 s slide
			// ends at 1.7 s.
			yield return new WaitForSeconds(1.2f);

			instance.CentreVerticallyOnScreen(easeType: iTween.EaseType.easeOutQuad, time: 0.5f);

			// Selects row 16, then scrolls back to row 0 over 2 seconds.
			list.Select(16);
			list.ScrollTo(0, time: 2);

			Sfx.Effects.BoostRefill().Play(0.3f);

			// onComplete runs 2.0 s after the start (1.2 + 0.8), while the 2 s list scroll begun
			// at 1.2 s continues until 3.2 s.
			yield return new WaitForSeconds(0.8f);

			onComplete();
		}

		public IEnumerator AnimateOut(Action onComplete)
		{
			TickerUnity.Clear();

			const float motionDuration = 1.5f;

			camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, position: startingCameraPosition, time: motionDuration);

			watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, position: startingWatchMePosition, time: motionDuration);

			// Sends the overlay to 40 px past the screen height over 0.5 s, in parallel with the
			// 1.5 s camera return.
			instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, y: YScreen.height + (PY)40.0f, time: 0.5f);

			Sfx.Effects.OptionsOverlayClose().Play();

			// Matches motionDuration, so onComplete runs once the camera and WatchMe are back at
			// their start positions.
			yield return new WaitForSeconds(1.5f);

			onComplete();
		}

		public void Dispose()
		{
			list.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			instance.DisposeIfNotNull();
			camera.RemoveFade();
			// Balances the Retain from the constructor.
			material.ReleaseIfNotNull();
		}

		#endregion
	}
}
