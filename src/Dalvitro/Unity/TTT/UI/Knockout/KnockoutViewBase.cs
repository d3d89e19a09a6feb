/*
 * Builds and animates a tournament overlay window. LoadResources creates an off-screen overlay
 * group, a render texture fed by a dedicated camera, and the materials. It also creates the framed
 * panel whose content quad shows that texture, plus the quit panel. Subclasses add the title,
 * right panel, optional bat and next-match panels and the callbacks, then call PostAnimation to
 * reveal them. AnimateIn slides the group in from the right, the other public methods slide it and
 * its side panels away or back, and Dispose releases everything once, after the subclass hook.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Camera = Dalvitro.Unity.Widgets.Camera;
using Instance = Dalvitro.Unity.Widgets.Instance;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
	/// <summary>
	/// Subclasses must call LoadResources before any animation method, because every animation
	/// dereferences instance and quitPanel.
	/// </summary>
	public abstract class KnockoutViewBase : IDisposable
	{
		protected Camera camera;
		protected IInstance changeBatPanel;
		/// <summary>
		/// Set in LoadResources to Resolution.SwitchAR(90, 122) scaled by SY, and shared by every
		/// clear panel so they sit at one height.
		/// </summary>
		protected float clearPanelYFromBottom;
		Material contentMaterial;
		/// <summary>
		/// Makes Dispose run only once.
		/// </summary>
		bool disposed;
		protected OverlayGroup instance;
		protected IMaterialis leagueTableMaterial;
		protected IInstance nextMatchPanel;

		IInstance panel;
		IMaterialis panelMaterial;
		protected ClearPanel quitPanel;
		/// <summary>
		/// Target of the camera and main texture of contentMaterial, so the panel's content shows
		/// whatever the camera sees.
		/// </summary>
		RenderTexture renderTexture;
		protected Action requestPlay;
		protected Action requestQuit;
		protected Action requestContinue;
		protected ClearPanel rightPanel;
		protected IInstance title;
		readonly IKnockoutTranslations translations;

		protected KnockoutViewBase(IKnockoutTranslations translations)
		{
			this.translations = translations;
		}

		/// <summary>
		/// Final and round titles share one layout: font 77 scaled, position (49, 32), z 2 and
		/// stroke 3.08 scaled.
		/// </summary>
		protected IInstance CreateTitleFinal(IInstance parent) {
			return Label.Create(
				"Title",
				translations.FinalTitle.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 77.SX(),
				position: new SPoint(49f, 32f),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 7.583333f,
				strokeSize: 3.0800002f.SX());
		}

		/// <summary>
		/// Unlike the other titles it uses font 88, position (62, 40) and z 3.
		/// </summary>
		protected IInstance CreateTitleGroupStage(IInstance parent) {
			return Label.Create(
				"Title",
				translations.GroupStageTitle.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 88.SX(),
				position: new SPoint(62, 40),
				zindex: 3f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 8.666667f,
				strokeSize: 3.52f.SX());
		}

		protected IInstance CreateTitleRound1(IInstance parent) {
			return Label.Create(
				"Title",
				translations.Round1Title.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 77.SX(),
				position: new SPoint(49f, 32f),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 7.583333f,
				strokeSize: 3.0800002f.SX());
		}

		protected IInstance CreateTitleRound2(IInstance parent) {
			return Label.Create(
				"Title",
				translations.Round2Title.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 77.SX(),
				position: new SPoint(49f, 32f),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 7.583333f,
				strokeSize: 3.0800002f.SX());
		}

		protected IInstance CreateTitleQuarterFinal(IInstance parent) {
			return Label.Create(
				"Title",
				translations.QuarterFinalTitle.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 77.SX(),
				position: new SPoint(49f, 32f),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 7.583333f,
				strokeSize: 3.0800002f.SX());
		}

		protected IInstance CreateTitleSemiFinal(IInstance parent) {
			return Label.Create(
				"Title",
				translations.SemiTitle.Text,
				Styles.TitleSilver,
				parent: parent,
				fontSize: 77.SX(),
				position: new SPoint(49f, 32f),
				zindex: 2f + Label.AddZIndexDebugValue(0.1f),
				textAnchor: TextAnchor2.BaselineLeft,
				padding: 7.583333f,
				strokeSize: 3.0800002f.SX());
		}

		/// <summary>
		/// Instantiates the tournament camera prefab and points its Unity camera at renderTexture,
		/// so it draws into the texture instead of the screen.
		/// </summary>
		static Camera CreateCamera(RenderTexture renderTexture) {
			var camera = new Camera(Prefabs.TournamentCamera.Instantiate().GameObject);

			camera.GameObject.GetComponent<UnityEngine.Camera>().targetTexture = renderTexture;

			return camera;
		}

		protected static ClearPanel CreateContinuePanel(float yFromBottom, Action onClick) {
			return ClearPanel.CreateContinue(onClick, yFromBottom, null, null, 3f);
		}

		/// <summary>
		/// Creates the edged window at (32, 22), then gives its "Content" child the render-texture
		/// material and sets that child's local z to -0.3.
		/// </summary>
		static IInstance CreatePanel(
			IInstance parent,
			IMaterialis panelMaterial,
			Material contentMaterial) {
			var panel = CompoundGraphic.Create(
				"Panel",
				Assets.Models.Career.TournamentWindowEdging,
				panelMaterial,
				parent: parent,
				position: new SPoint(32, 22));

			var content = panel.FindChild("Content");

			content.LocalZ = -0.3f;
			content.GameObject.GetComponent<Renderer>().material = contentMaterial;

			return panel;
		}

		protected static ClearPanel CreatePlayPanel(float yFromBottom, Action onClick) {
			return ClearPanel.CreatePlay(onClick, yFromBottom, null, null, 3f);
		}

		static ClearPanel CreateQuitPanel(float yFromBottom, Action onClick) {
			return ClearPanel.CreateQuit(onClick, yFromBottom, null, null, 3f);
		}

		/// <summary>
		/// The group starts at x = YScreen.width from LoadResources and tweens to 0 in 0.5 s.
		/// onComplete runs on a separate 0.7 s timer, about 0.2 s after the tween should end.
		/// </summary>
		public void AnimateIn(Action onComplete) {
			Effects.OptionsOverlayOpen().Play();
			instance.MoveTo(x: 0f, time: 0.5f, easeType: iTween.EaseType.easeOutQuad);
			Wait.For(0.7f).Then(onComplete);
		}

		public void AnimateOutDownwards(Action onComplete) {
			// Reparenting the side panels to the group makes them ride along with its move. The
			// bat and next-match panels may be null here, but the right and quit panels must
			// exist.
			if (changeBatPanel != null) changeBatPanel.Parent = instance;

			if (nextMatchPanel != null) nextMatchPanel.Parent = instance;

			rightPanel.Parent = instance;
			quitPanel.Parent = instance;
			instance.MoveTo(
				easeType: iTween.EaseType.easeInQuad,
				time: 0.4f,
				y: YScreen.height,
				onComplete: onComplete);
			Effects.OptionsOverlayClose().Play();
		}

		/// <summary>
		/// The target x, minus the screen width minus 200 scaled, puts the group fully past the
		/// left edge with a margin. The right panel plays its own out animation instead of moving
		/// with the group.
		/// </summary>
		public void AnimateOutLeftwards(Action onComplete) {
			if (changeBatPanel != null) changeBatPanel.Parent = instance;

			if (nextMatchPanel != null) nextMatchPanel.Parent = instance;

			rightPanel.AnimateOut(0f, 0.4f);
			quitPanel.Parent = instance;

			instance.MoveTo(
				easeType: iTween.EaseType.easeInQuad,
				time: 0.4f,
				x: -YScreen.width - 200.SX(),
				onComplete: onComplete);

			Effects.OptionsOverlayClose().Play();
		}

		/// <summary>
		/// Unlike the animate-out methods, this dereferences all four panels without null checks,
		/// so the bat and next-match panels must exist. Each panel moves 550 units away on y while
		/// the group tweens to y = YScreen.height.
		/// </summary>
		public void ClearScreen(Action onComplete) {
			quitPanel.MoveBy(y: -550, time: 0.3f, easeType: iTween.EaseType.easeInQuad);
			changeBatPanel.MoveBy(y: -550, time: 0.3f, easeType: iTween.EaseType.easeInQuad);
			nextMatchPanel.MoveBy(y: 550, time: 0.3f, easeType: iTween.EaseType.easeInQuad);
			rightPanel.MoveBy(y: 550, time: 0.3f, easeType: iTween.EaseType.easeInQuad);

			instance.MoveTo(
				easeType: iTween.EaseType.easeInQuad,
				time: 0.5f,
				y: YScreen.height,
				onComplete: onComplete);

			Effects.OptionsOverlayClose().Play();
		}

		/// <summary>
		/// OnDispose runs before base resources are released, so shared fields are still live
		/// inside it. The Retain calls in LoadResources are balanced by the DisposeIfNotNull calls
		/// here.
		/// </summary>
		public void Dispose() {
			if (disposed) return;

			disposed = true;
			OnDispose();

			UnityEngine.Object.Destroy(contentMaterial);

			panelMaterial.DisposeIfNotNull();
			leagueTableMaterial.DisposeIfNotNull();

			changeBatPanel.DisposeIfNotNull();
			nextMatchPanel.DisposeIfNotNull();
			camera.DisposeIfNotNull();
			panel.DisposeIfNotNull();
			title.DisposeIfNotNull();
			rightPanel.DisposeIfNotNull();
			quitPanel.DisposeIfNotNull();
			instance.DisposeIfNotNull();
	
			// Null when LoadResources never ran. The contents are discarded and the GPU memory
			// released before the object is destroyed.
			if (renderTexture != null) {
				renderTexture.DiscardContents();
				renderTexture.Release();
				renderTexture.DestroyImmediate();
			}
		}

		protected abstract void OnDispose();

		/// <summary>
		/// Mirrors ClearScreen. The group snaps to y = -YScreen.height, so it enters from the
		/// opposite side it left by, and tweens to 0 in 0.5 s. After a 0.4 s delay, each panel
		/// moves 550 back the other way over 0.3 s, returning to its earlier offset.
		/// </summary>
		public void RestoreScreen(Action onComplete) {
			instance.Y = -YScreen.height;

			quitPanel.MoveBy(delay: 0.4f, y: 550, time: 0.3f, easeType: iTween.EaseType.easeOutQuad);
			changeBatPanel.MoveBy(delay: 0.4f, y: 550, time: 0.3f, easeType: iTween.EaseType.easeOutQuad);

			nextMatchPanel.MoveBy(
				delay: 0.4f,
				y: -550,
				time: 0.3f,
				easeType: iTween.EaseType.easeOutQuad);

			rightPanel.MoveBy(delay: 0.4f, y: -550, time: 0.3f, easeType: iTween.EaseType.easeOutQuad);

			instance.MoveTo(
				easeType: iTween.EaseType.easeOutQuad,
				time: 0.5f,
				y: 0,
				onComplete: onComplete);
		}

		protected void LoadResources(string instanceName) {
			instance = new OverlayGroup(instanceName, position: new PPoint(0, 0), parent: null, zOrder: 2f);
			// The size is 874 by 524 scaled to the screen, with a 24-bit depth buffer.
			renderTexture = new RenderTexture((int)874.SX(), (int)524.SY(), 24).EnableAntiAliasing();

			camera = CreateCamera(renderTexture);
			// At height 1500 with an 80 degree pitch, the camera looks steeply down on the scene
			// it renders into the texture.
			camera.Position = new Vector3(0, 1500, -352);
			camera.Rotation = new Vector3(80, 5.5f, 0).ToQuaternion();
			camera.GameObject.GetComponent<UnityEngine.Camera>().rect = new Rect(0, 0, 1, 1);

			panelMaterial = new Materialis(
				Shaders.AlphaSelfIllum,
				Textures.Atlases.TournamentWindowEdging).Retain();

			contentMaterial = new Material(Shaders.SelfIllum) {mainTexture = renderTexture};

			leagueTableMaterial = new Materialis(
				Shaders.AlphaSelfIllumAlphaCombine,
				Textures.Atlases.LeagueTableAtlas).Retain();

			clearPanelYFromBottom = Resolution.SwitchAR(90, 122).SY();
			panel = CreatePanel(instance, panelMaterial, contentMaterial);
			// Passes the current value of requestQuit, so a subclass must assign it before calling
			// LoadResources; a later assignment does not reach the panel.
			quitPanel = CreateQuitPanel(clearPanelYFromBottom, requestQuit);
			// Parks the group one screen width to the right, which AnimateIn relies on as its
			// start position.
			instance.X = YScreen.width;
		}

		/// <summary>
		/// Waits 0.9 s, then starts 0.4 s reveals of the side panels. By then the right, bat and
		/// next-match panels must exist. onComplete runs as soon as the reveals start, not when
		/// they finish.
		/// </summary>
		protected void PostAnimation(Action onComplete) {
			Wait.For(0.9f).Then(() => {
				quitPanel.AnimateIn(0, 0.4f);
				rightPanel.AnimateIn(0, 0.4f);
				changeBatPanel.FadeTo(1, time: 0.4f);
				nextMatchPanel.FadeTo(1, time: 0.4f);
				onComplete();
			});
		}
	}
}
