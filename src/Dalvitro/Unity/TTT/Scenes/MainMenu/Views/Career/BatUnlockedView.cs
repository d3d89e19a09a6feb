/*
 * Shows a modal card for a newly unlocked bat: a full-screen black backdrop fades in, a black
 * panel slides in from the left with title, name, description, star ratings and a continue button,
 * and a live 3D bat is drawn into a render texture that a panel displays. The static Display
 * builds the view, runs LoadResources, waits 0.1 s, then calls the instance Display, which hooks
 * OnUpdate so the bat camera renders into the texture every frame. Continue or native back runs
 * OnClick, which slides the panel out, then calls Dispose and finally onClosed. Input stays
 * disabled until the panel finishes sliding in and again from the click onward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Lanrimex.Unity.Core;
using static Dalvitro.Unity.TTT.Assets;
using ChainsStart = Dalvitro.Unity.Chains.Start;
using EmptyInstance = Dalvitro.Unity.Widgets.EmptyInstance;
using Atlases = Dalvitro.Unity.TTT.Atlases;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using INativeBackListener = Dalvitro.Unity.TTT.Interfaces.INativeBackListener;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using IMaterialis = Dalvitro.Unity.Widgets.IMaterialis;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;
using Material = UnityEngine.Material;
using Materialis = Dalvitro.Unity.Widgets.Materialis;
using RenderTexture = UnityEngine.RenderTexture;
using UnityCamera = UnityEngine.Camera;
using Vector3 = UnityEngine.Vector3;
using WaitForSeconds = UnityEngine.WaitForSeconds;
using Services = Dalvitro.Unity.Services.SL;
using CameraClearFlags = UnityEngine.CameraClearFlags;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;
using TTTEmbedded = Dalvitro.Unity.TTT.ProceduralAssets.Textures;
using TempTranslationsProvider = Dalvitro.Unity.TTT.Interfaces.TempTranslationsProvider;
using RenderTextureFormat = UnityEngine.RenderTextureFormat;
using Bat = Dalvitro.Unity.TTT.Scenes.Match.Widgets.Bat;
using Color = UnityEngine.Color;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Styles = Dalvitro.Unity.TTT.UI.Styles;
using Camera = Dalvitro.Unity.Widgets.Camera;
using Texture2D = UnityEngine.Texture2D;
using Graphics = UnityEngine.Graphics;
using Space = UnityEngine.Space;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class BatUnlockedView : IDisposable
	{
		/// <summary>
		/// LoadResources must run before the instance Display, because Display, AnimateIn and
		/// OnUpdate all use the fields it creates.
		/// </summary>
		public static void Display(int index, Action onClosed)
		{
			var view = new BatUnlockedView(new BatUnlockedViewModel(index), onClosed);

			ChainsStart
				.With(view.LoadResources)
				.Wait(0.1f)
				.Then(view.Display)
				.Run();
		}

		/// <summary>
		/// Shared x for the bat title and continue button so both centre on the same column.
		/// </summary>
		private const int leftX = 420;

		private readonly INativeBackListener backListener;
		private readonly BatUnlockedViewModel model;
		private readonly Action onClosed;

		private Graphic background;
		private IInstance bat;
		private IMaterialis batSelectorMaterial;
		private Camera camera;
		private Texture2D clearTexture;
		private Material contentMaterial;
		private IInstance instance;
		/// <summary>
		/// Written by the bat camera each frame in OnUpdate and sampled through contentMaterial by
		/// the render panel.
		/// </summary>
		private RenderTexture renderTexture;

		/// <summary>
		/// Lock badge parented to the bat; AnimateIn disposes it after it slides away.
		/// </summary>
		private IInstance loc;

		private Panel mainPanel;

		public BatUnlockedView(BatUnlockedViewModel model, Action onClosed)
		{
			this.model = model;
			this.onClosed = onClosed;

			backListener = Dalvitro.Unity.Services.SL.Get<INativeBackListener>();
		}

		public void Display()
		{
			Context.Input.Disable();
			Context.Eventing.Update += OnUpdate;

			// Native back now behaves like the continue button; OnClick pops this entry and
			// Dispose makes sure it is gone.
			backListener.Push(OnClick);

			AnimateIn().Asynchronously();
		}

		public void Dispose()
		{
			// Unhooked first so no later OnUpdate renders into the texture released below.
			Context.Eventing.Update -= OnUpdate;

			backListener.EnsureNot(OnClick);

			batSelectorMaterial.DisposeIfNotNull();
			contentMaterial.Destroy();

			clearTexture.DestroyImmediate();

			background.DisposeIfNotNull();
			bat.DisposeIfNotNull();
			camera.DisposeIfNotNull();
			instance.DisposeIfNotNull();

			// Any active render texture is cleared first, then renderTexture is released and
			// destroyed here.
			if (RenderTexture.active != null)
				RenderTexture.active = null;
			renderTexture.DiscardContents();
			renderTexture.Release();

			renderTexture.DestroyImmediate();
		}

		public void LoadResources()
		{
			// One size drives both the render texture's pixel dimensions and the panel that shows
			// it.
			var size = (Size)new SSize(280, 320);

			// The 24-bit depth buffer lets the 3D bat and its lock depth-test correctly.
			renderTexture = new RenderTexture((int)size.Width, (int)size.Height, 24, RenderTextureFormat.ARGB32);
			// Transparent texture blitted over the render texture each frame to clear its colour.
			clearTexture = TTTEmbedded.CreateSingleColour(Color.clear);

			// Released through DisposeIfNotNull in Dispose.
			batSelectorMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.BatSelector).Retain();

			contentMaterial = new Material(Shaders.AlphaSelfIllum)
			{
				mainTexture = renderTexture
			};

			instance = new EmptyInstance("BatUnlockedView");
			// The main panel hangs under the empty root instance, and every label below is
			// parented to the panel.
			mainPanel = CreateMainPanel(instance);

			background = CreateModalBackground();

			CreateTitle();
			CreateBatTitle(mainPanel, model.Title);
			CreateDescription(mainPanel, model.BatData.Description);
			CreateAttributes(mainPanel, batSelectorMaterial, model);
			CreateContinueButton(mainPanel, OnClick);
			CreateRenderPanel(mainPanel, contentMaterial, size);

			camera = CreateCamera(renderTexture);
			bat = CreateBat(model.BatData.Index);

			// Must follow CreateBat because the badge is parented to the bat.
			loc = AddLock(bat);

			// Starts off screen to the left; AnimateIn slides it to x 178.
			mainPanel.X = -(float)(SX)700;
		}

		/// <summary>
		/// Timeline: at 0 s the backdrop fades to 0.85 alpha over 0.5 s and two sounds play; at 0.2
		/// s the panel slides in over 0.5 s and re-enables input when done (0.7 s); after a further
		/// 0.3 s and 0.7 s (1.2 s) the lock slides away over 0.3 s.
		/// </summary>
		private IEnumerator AnimateIn()
		{
			background.FadeTo(0.85f, time: 0.5f);

			Sfx.Effects.EventUnlocked().Play();
			Sfx.Effects.OptionsOverlayOpen().Play();

			yield return new WaitForSeconds(0.2f);

			mainPanel.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.5f, x: (PX)178, onComplete: Context.Input.Enable);

			yield return new WaitForSeconds(0.3f);

			yield return new WaitForSeconds(0.7f);

			Sfx.Effects.ChangeBat().Play();

			// When the 0.3 s linear move finishes, the lock is removed and the bat starts its
			// looping ping-pong rotation.
			loc.MoveAdd(null, iTween.EaseType.linear, false, null, null, 0.3f, null, 1, null, iTween.LoopType.none,
				() =>
				{
					loc.DisposeIfNotNull();
					bat.RotateAdd(null, 200, null, iTween.EaseType.linear, iTween.LoopType.pingPong, Space.Self, 0, -28800, 180, null);
				});
		}

		/// <summary>
		/// Lays out three attribute labels and three rows of four star sprites from the model; rows
		/// sit at y 49 (speed), 81 (spin) and 113 (control), labels at 63, 94 and 125, and stars (z
		/// 4) draw above the star base (z 3).
		/// </summary>
		private static void CreateAttributes(IInstance parent, IMaterialis material, BatUnlockedViewModel model)
		{
			var attributes = new EmptyInstance("Attributes", parent);
			attributes.LocalPosition = new SPoint(258, 168);

			CreateAttribute(TempTranslationsProvider.Get("BatSelectorTranslations.Speed"), new SPoint(123, 63), attributes);
			CreateAttribute(TempTranslationsProvider.Get("BatSelectorTranslations.Spin"), new SPoint(123, 94), attributes);
			CreateAttribute(TempTranslationsProvider.Get("BatSelectorTranslations.Control"), new SPoint(123, 125), attributes);

			Graphic.Create(material.Material, Atlases.BatSelectorAtlas.Stars, name: "StarBase", position: new SPoint(146, 43), zOrder: 3.0f,
				parent: attributes);

			// Column x for star index 0 to 3, shared by every row.
			var starX = new[] { 157, 194, 230, 266 };

			var controlStars = new Graphic[4];

			for (int i = 0; i < 4; i++)
			{
				controlStars[i] = Graphic.Create(material.Material, model.Control[i], name: "ControlStar" + i,
					position: new SPoint(starX[i], 113), zOrder: 4.0f, parent: attributes);
			}

			var speedStars = new Graphic[4];

			for (int i = 0; i < 4; i++)
			{
				speedStars[i] = Graphic.Create(material.Material, model.Speed[i], name: "SpeedStar" + i,
					position: new SPoint(starX[i], 49), zOrder: 4.0f, parent: attributes);
			}

			var spinStars = new Graphic[4];

			for (int i = 0; i < 4; i++)
			{
				spinStars[i] = Graphic.Create(material.Material, model.Spin[i], name: "SpinStar" + i,
					position: new SPoint(starX[i], 81), zOrder: 4.0f, parent: attributes);
			}
		}

		/// <summary>
		/// Right-aligned 200-wide label whose text is scaled down to fit; the object name embeds
		/// the text.
		/// </summary>
		private static void CreateAttribute(string text, Point position, IInstance parent)
		{
			Label.Create(
				"Attribute {0}".Fill(text),
				text,
				font: Fonts.BradleyHandBold,
				fontSize: (SX)28,
				parent: parent,
				position: position,
				zindex: 3.0f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)200,
				textAnchor: TextAnchor2.MiddleRight,
				alignment: TextAlignment2.Right,
				overflowX: TextOverflowX.Scaled,
				strokeSize: (SX)2
			);
		}

		/// <summary>
		/// Both LOCK and SHADOW children are moved to the BatSelector layer because the bat
		/// camera's culling mask renders only that layer.
		/// </summary>
		private static IInstance AddLock(IInstance bat)
		{
			var badge = Prefabs.MainMenu.BatLockWithShadow.Instantiate(parent: bat);
			badge.LocalPosition = new Vector3(0.092f, -0.189f, -0.013f);
			badge.LocalRotation = new Vector3(359, 270, 180).ToQuaternion();

			badge.FindChild("LOCK").Layer = Layers.BatSelector;
			badge.FindChild("SHADOW").Layer = Layers.BatSelector;

			return badge;
		}

		/// <summary>
		/// Placed at z 1.2 on the BatSelector layer, inside the camera's 0.1 to 2 clip range.
		/// </summary>
		private static IInstance CreateBat(int index)
		{
			var bat = new Bat(index, 0, new Vector3(0, 0, 1.2f), "Bat")
			{
				Layer = Layers.BatSelector,
				LocalScale = new Vector3(0.85f, 0.85f, 0.85f),
				Rotation = new Vector3(0, 0, 180).ToQuaternion()
			};

			return bat;
		}

		private static void CreateBatTitle(IInstance parent, string text)
		{
			Label.Create(
				"BatTitle",
				text,
				font: Fonts.CooperBlackBt,
				fontSize: (SX)46,
				parent: parent,
				position: new SPoint(leftX, 75),
				zindex: 3.0f + Label.AddZIndexDebugValue(0.1f),
				color: ColorExtensions.FromRGBA(200, 200, 200, 255),
				width: (SX)330,
				textAnchor: TextAnchor2.BaselineCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.ScaledThenHidden,
				strokeSize: (SX)4.6f
			);
		}

		/// <summary>
		/// Perspective camera limited to the BatSelector layer and targeting the render texture; it
		/// clears only depth, since OnUpdate clears colour by blitting, and stays disabled so it
		/// renders only when OnUpdate calls Render.
		/// </summary>
		private static Camera CreateCamera(RenderTexture renderTexture)
		{
			var camera = new Camera("BatCamera")
			{
				Depth = 100,
				FieldOfView = 50,
				NearClipPlane = 0.1f,
				FarClipPlane = 2
			};

			var cameraComponent = camera.GameObject.GetComponent<UnityCamera>();
			cameraComponent.orthographic = false;
			cameraComponent.clearFlags = CameraClearFlags.Depth;
			cameraComponent.cullingMask = new LayerMask(Layers.BatSelector).Value;
			cameraComponent.targetTexture = renderTexture;
			cameraComponent.enabled = false;

			return camera;
		}

		private static void CreateContinueButton(IInstance parent, Action onClick)
		{
			var continueButton = Label.Create(
				"ContinueButton",
				TempTranslationsProvider.Get("CommonTranslations.Continue"),
				Styles.TitleBlue,
				parent: parent,
				fontSize: (SX)72,
				position: new SPoint(leftX, 350),
				zindex: 5.0f + Label.AddZIndexDebugValue(0.1f),
				width: (SX)314,
				textAnchor: TextAnchor2.MiddleCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.ScaledThenHidden,
				minSize: 16,
				strokeSize: (SX)4.32f
			);

			continueButton.MakeClickableWithAnimation(onClick);
		}

		private static void CreateDescription(IInstance parent, string description)
		{
			Label.Create(
				"Description",
				description,
				font: Fonts.BradleyHandBold,
				fontSize: (SX)24,
				parent: parent,
				position: new SPoint(422, 145),
				zindex: 5.0f + Label.AddZIndexDebugValue(0.1f),
				color: Color.white,
				width: (SX)330,
				textAnchor: TextAnchor2.MiddleCenter,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.Wrapped,
				leading: 0.87f
			);
		}

		private static Panel CreateMainPanel(IInstance parent)
		{
			return Panel.CreateBlack(new PPoint(178, 112), 17, 13, parent, "MainPanel", zIndex: 35.0f);
		}

		/// <summary>
		/// Screen-sized black quad at z 30, under the panel's 35, starting fully transparent so
		/// AnimateIn can fade it in; clicks on it run an empty action.
		/// </summary>
		private static Graphic CreateModalBackground()
		{
			var modalMaterial = new Material(Shaders.AlphaSelfIllumAlphaCombine);
			modalMaterial.mainTexture = Textures.SolidBlack;

			var background = Graphic.Create(
				modalMaterial,
				new Size(YScreen.width, YScreen.height),
				UnityLayers.OrthoGui,
				"_ModalBackground",
				position: Vector3.zero,
				spritePosition: new Point(1, 1),
				spriteSize: new Size(1, 1),
				rotateVerticesLeft: false,
				zOrder: 30.0f,
				alpha: 0f);

			background.MakeClickable(() => { });

			return background;
		}

		private static void CreateRenderPanel(IInstance parent, Material contentMaterial, Size size)
		{
			Graphic.Create(contentMaterial, size, name: "RenderPanel", position: new SPoint(6, 50), parent: parent, zOrder: 3.0f);
		}

		/// <summary>
		/// Uses mainPanel, so it must run after CreateMainPanel.
		/// </summary>
		private void CreateTitle()
		{
			var title = Label.Create(
				"Title",
				TempTranslationsProvider.Get("CareerLevelController.NewWeapon").ToUpper(),
				Styles.Award,
				parent: mainPanel,
				fontSize: (SX)72,
				position: new SPoint(-51, 72),
				zindex: 2,
				alignment: TextAlignment2.Center,
				overflowX: TextOverflowX.Wrapped
			);

			title.SetLocalScaleY(1.2f);
		}

		/// <summary>
		/// Disables input at once so a second click cannot start the exit twice; the backdrop fades
		/// out over 0.45 s while the panel slides off to the right over 0.5 s, and only then is
		/// everything disposed and onClosed called, so the caller runs after teardown.
		/// </summary>
		private void OnClick()
		{
			Context.Input.Disable();

			backListener.Pop(OnClick);

			Sfx.Effects.OptionsOverlayClose().Play(0.2f);

			background.FadeTo(0, time: 0.45f);

			mainPanel.MoveTo(easeType: iTween.EaseType.easeInQuad, x: YScreen.width, time: 0.5f, onComplete: () =>
			{
				Dispose();

				onClosed.InvokeIfNotNull();
			});
		}

		/// <summary>
		/// Each frame the previous contents are discarded and the transparent texture is blitted
		/// in, so everything but the bat keeps zero alpha; the disabled camera is then rendered by
		/// hand.
		/// </summary>
		private void OnUpdate()
		{
			renderTexture.DiscardContents();
			Graphics.Blit(clearTexture, renderTexture);

			camera.GameObject.GetComponent<UnityCamera>().Render();
		}
	}
}
