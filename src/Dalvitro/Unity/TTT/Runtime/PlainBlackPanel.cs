/*
 * IHierarchy extension methods that build common screen elements: plain and two-colour panels,
 * clickable planes, pictures, icons, text buttons and timers, each with shared default sizes,
 * fonts and depths. Text buttons go through one of two ActionButton overloads, which create a
 * TextButton at depth plus DepthOffset(0.1) and attach the press handler. The red and black panels
 * assign main and sub team textures to a shader material according to the role flag, and pass a
 * ratio through to the shader. VotePickingScreen maps approval straight to its success callback,
 * while a veto stops and fades the camera rig, closes the screen and then calls the rejection
 * callback.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using UnityEngine;

	public static class UiScreenElements {
		/// <summary>
		/// The defaults give a 22 by 15 panel at depth 0, and every argument passes unchanged to
		/// CharacterLabel.CreatePlain.
		/// </summary>
		public static CharacterLabel PlainBlackPanel (this IHierarchy hierarchy, int horizontalSize = 22, int verticalSize = 15, ScreenPoint position = default, float depth = 0f, string name = "Black Panel") {
			var parent = hierarchy;
			var panelPosition = position;
			var panelDepth = depth;
			var panelName = name;

			return CharacterLabel.CreatePlain (panelPosition, horizontalSize, verticalSize, parent, panelName, panelDepth);
		}
		/// <summary>
		/// With no size given the plane keeps the scale it was created with; a given size sets the
		/// plane scale.
		/// </summary>
		public static ClickablePlane ClickablePlane (this IHierarchy hierarchy, Action onClick, ScreenPoint position = default, ScreenSize? size = null, SurfaceMaterial material = null, float depth = 2f, string name = "ClickablePlane") {
			var planeName = name;
			var planeHierarchy = new ClickablePlane (planeName, null, position, hierarchy, material, depth);
			// The fallback value is only read when size has a value; the plane's z scale stays 1.
			var defaultSize = size ?? default (ScreenSize);
			if (size.HasValue) {
				planeHierarchy.Scale = new Vector3 (defaultSize.Width, defaultSize.Height, 1f);
			}
			planeHierarchy.OnPress (onClick);
			return planeHierarchy;
		}
		public static IconButton CloseButton (this IHierarchy hierarchy, UnityEngine.Material material, Action onPress, ScreenAnchor side = ScreenAnchor.TopLeft, ScreenPoint? margin = null, DesignSize? size = null, float depth = 2f, ScreenPoint position = default, string name = "CloseButton") {
			// Defaults are a 68 by 68 design-unit graphic and a (0, 60) design-unit margin, both
			// converted to screen units.
			var graphicSize = DesignSize.ToScreen (size ?? new DesignSize (68f, 68f));
			var buttonMargin = margin ?? DesignPoint.ToScreen (new DesignPoint (0f, 60f));

			var closeButton = IconButton.Create (
				material,
				graphicSize,
				null,
				name,
				position,
				buttonMargin,
				null,
				false,
				depth,
				hierarchy,
				1f,
				side,
				1f
			);

			closeButton.OnPress (onPress);
			return closeButton;
		}
		public static TextButton ContinueButton (this IHierarchy hierarchy, string text, Action onClick, ScreenAnchor side = ScreenAnchor.Center, ScreenPoint margin = default, float depth = 2f, string name = "ContinueButton") {
			IHierarchy parent = hierarchy;
			var actionText = text;
			ScreenAnchor position = side;
			var buttonMargin = margin;
			// Forwards to the public ScreenAnchor overload of ActionButton, whose parameter order
			// is side, onClick, depth, margin, name.
			return ActionButton (parent, actionText, position, onClick, depth, buttonMargin, name);
		}
		public static TextButton DecorativeTitle (this IHierarchy hierarchy, string text, float depth = 2f, ScreenPoint margin = default, ScreenAnchor side = ScreenAnchor.Center, string name = "FancyTitle") {
			return TextButton.Create (name, text, Fonts.Decorative, null, HorizontalResolution.Scale (HorizontalResolution.Scale (111f)), hierarchy, margin, null, depth + TextButton.DepthOffset (0.1f), null, null, null, null, null, TextButton.AlignmentFor (side), null, null, 10.931818f, null, null, HorizontalResolution.Scale (HorizontalResolution.Scale (4.44f)), null, null, null, null, null, null, false);
		}
		public static IconButton Picture (this IHierarchy hierarchy, UnityEngine.Material material, GraphicLayout? graphicLayout = null, ScreenPoint position = default, ScreenSize? size = null, Vector3 translation = default, float depth = 2f, float depthShift = 1f, string name = "Picture", ScreenAnchor side = ScreenAnchor.TopLeft) {
			IconButton e;

			// With no layout, the size is the given size or else the texture's own size, so
			// material and its main texture are read here; with a layout, the layout sets the size
			// and depthShift is used.
			if (graphicLayout == null) {
				var iconSize = size ?? TextureSizes.Of (material.mainTexture);
				e = IconButton.Create (material, iconSize, null, name, position, null, null, false, depth, hierarchy, 1f, side, 1f);
			} else {
				e = IconButton.Create (material, graphicLayout.Value, null, name, position, null, depth, hierarchy, depthShift, side, 1f);
			}

			// The translation is applied in both branches, after the button is created.
			e.LocalTranslation = Vectors.ToTranslation (translation);
			return e;
		}

		public static CharacterLabel HorizontalRedBlackPanel (this IHierarchy hierarchy, float leftRatio, bool isPlayerRoleRed = false, int horizontalSize = 24, int verticalSize = 15, ScreenPoint position = default, float depth = 0f, UnityEngine.Material paintPanelMaterial = null, UnityEngine.Material shadowMaterial = null, string name = "Horizontal Red Black Panel") {


			// A caller-supplied material has its textures and ratio set in place rather than being
			// copied.
			UnityEngine.Material shaderMaterial = paintPanelMaterial ?? new UnityEngine.Material (GameAssets.Shaders.Panels.Horizontal);
			// When the role is red, red is the main texture and black the sub texture, with a
			// darker red shadow; otherwise the two are swapped. The vertical panel uses the
			// opposite pairing for the same flag.
			if (isPlayerRoleRed) {
				shaderMaterial.SetTexture ("_MainTex", GameAssets.Textures.Voting.Teams.Red);
				shaderMaterial.SetTexture ("_SubTex", GameAssets.Textures.Voting.Teams.Black);
				// A darker shadow material is built only when the caller supplied none.
				shadowMaterial = shadowMaterial ?? IconButton.DarkerIconMaterial (GameAssets.Textures.Voting.Teams.Red, GameAssets.Shaders.Default);
			} else {
				shaderMaterial.SetTexture ("_MainTex", GameAssets.Textures.Voting.Teams.Black);
				shaderMaterial.SetTexture ("_SubTex", GameAssets.Textures.Voting.Teams.Red);
				shadowMaterial = shadowMaterial ?? IconButton.DarkerIconMaterial (GameAssets.Textures.Voting.Teams.Black, GameAssets.Shaders.Default);
			}

			// leftRatio goes to the shader unchanged as _YVert, with no clamping here.
			shaderMaterial.SetFloat ("_YVert", leftRatio);

			return CharacterLabel.Create (
				position,
				horizontalSize,
				verticalSize,
				shaderMaterial,
				name,
				hierarchy,
				depth,
				shadowMaterial
			);
		}
		public static IconButton Icon (this IHierarchy hierarchy, GraphicLayout graphicLayout, UnityEngine.Material material, ScreenAnchor side = ScreenAnchor.TopCenter, float depth = 2f, ScreenPoint position = default, string name = "Icon") {
			return IconButton.Create (material, graphicLayout, null, name, position, null, depth, hierarchy, 1f, side, 1f);
		}
		/// <summary>
		/// NoButton is right-aligned by default, and YesButton is its left-aligned counterpart;
		/// both use a scaled font size of 72, a line height of 4.32 and a width of 230 unless width
		/// is given.
		/// </summary>
		public static TextButton NoButton (this IHierarchy hierarchy, string text, Action onClick, ScreenPoint margin = default, float depth = 2f, string name = "NoButton", HorizontalAlignment? alignmentHorizontal = HorizontalAlignment.Right, TextPivot? pivot = TextPivot.Right, TextAnchoring? anchoring = TextAnchoring.MiddleRight, float? width = null) {
			var fontSize = HorizontalResolution.Scale (HorizontalResolution.Scale (72f));
			var lineHeight = HorizontalResolution.Scale (HorizontalResolution.Scale (4.32f));
			var buttonWidth = width ?? HorizontalResolution.Scale (HorizontalResolution.Scale (230f));

			return ActionButton (hierarchy, text, Fonts.Regular, fontSize, buttonWidth, lineHeight, onClick, depth, margin, alignmentHorizontal, pivot, anchoring, name);
		}
		/// <summary>
		/// This private overload takes the font, size and alignment explicitly, and unlike the
		/// public overload it sets the width.
		/// </summary>
		private static TextButton ActionButton (this IHierarchy hierarchy, string text, FontAsset font, float fontSize, float width, float lineHeight = 0f, Action onClick = null, float depth = 2f, ScreenPoint margin = default, HorizontalAlignment? alignmentHorizontal = null, TextPivot? pivot = null, TextAnchoring? anchoring = null, string name = "TextButton") {
			var button = TextButton.Create (name, text, font, null, fontSize, hierarchy, margin, null, depth + TextButton.DepthOffset (0.1f), null, null, null, width, null, alignmentHorizontal, pivot, anchoring, 16f, null, null, lineHeight, null, null, null, null, null, null, false);

			button.OnPress (onClick);
			return button;
		}



		public static CharacterLabel VerticalRedBlackPanel (this IHierarchy hierarchy, float topRatio, bool isPlayerRoleRed = false, int horizontalSize = 22, int verticalSize = 15, float depth = 0f, ScreenPoint position = default, string name = "Vertical Red Black Panel") {

			// Always creates a new material, unlike the horizontal panel, which accepts one; it
			// also has no shadow material.
			var shaderMaterial = new UnityEngine.Material (GameAssets.Shaders.Panels.Vertical);
			if (isPlayerRoleRed) {
				shaderMaterial.SetTexture ("_MainTex", GameAssets.Textures.Voting.Teams.Black);
				shaderMaterial.SetTexture ("_SubTex", GameAssets.Textures.Voting.Teams.Red);
			} else {
				shaderMaterial.SetTexture ("_MainTex", GameAssets.Textures.Voting.Teams.Red);
				shaderMaterial.SetTexture ("_SubTex", GameAssets.Textures.Voting.Teams.Black);
			}

			// topRatio goes to the shader unchanged as _XVert.
			shaderMaterial.SetFloat ("_XVert", topRatio);

			return CharacterLabel.Create (
				position,
				horizontalSize,
				verticalSize,
				shaderMaterial,
				name,
				hierarchy,
				depth,
				null
			);
		}
		public static TextButton YesButton (this IHierarchy hierarchy, string text, Action onClick, ScreenPoint margin = default, float depth = 2f, string name = "YesButton", HorizontalAlignment? alignmentHorizontal = HorizontalAlignment.Left, TextPivot? pivot = TextPivot.Left, TextAnchoring? anchoring = TextAnchoring.MiddleLeft, float? width = null) {
			var fontSize = HorizontalResolution.Scale (HorizontalResolution.Scale (72f));
			var lineHeight = HorizontalResolution.Scale (HorizontalResolution.Scale (4.32f));
			var buttonWidth = width ?? HorizontalResolution.Scale (HorizontalResolution.Scale (230f));

			return ActionButton (hierarchy, text, Fonts.Regular, fontSize, buttonWidth, lineHeight, onClick, depth, margin, alignmentHorizontal, pivot, anchoring, name);
		}

		/// <summary>
		/// The alignment is derived from the anchor through TextButton.AlignmentFor, and the width
		/// is left unset.
		/// </summary>
		public static TextButton ActionButton (this IHierarchy hierarchy, string actionText, ScreenAnchor position = ScreenAnchor.Center, Action onClick = null, float depth = 2f, ScreenPoint margin = default, string name = "TextButton") {
			var button = TextButton.Create (name, actionText, Fonts.Regular, null, HorizontalResolution.Scale (HorizontalResolution.Scale (72f)), hierarchy, margin, null, depth + TextButton.DepthOffset (0.1f), null, null, null, null, null, TextButton.AlignmentFor (position), null, null, 16f, null, null, HorizontalResolution.Scale (HorizontalResolution.Scale (4.32f)), null, null, null, null, null, null, false);

			button.OnPress (onClick);
			return button;
		}
		/// <summary>
		/// The glass scale defaults to 0.38 resolution-scaled units on both axes; Depth is set in
		/// the initializer, then SetScale applies the same scale to x and y.
		/// </summary>
		public static TimerControl Timer (this IHierarchy hierarchy, Action onComplete, float scale = 0.5f, int count = 5, float duration = 1f, Vector3 position = default, Vector3? glassScale = null, float depth = 2f, Quaternion rotation = default, Vector3 glassPosition = default, bool clickable = true, bool visible = false, string name = "Timer/Countdown") {

			var defaultGlassScale = glassScale ?? new Vector3 (HorizontalResolution.Scale (HorizontalResolution.Scale (0.38f)), VerticalResolution.Scale (VerticalResolution.Scale (0.38f)), 1f);
			var uiTimer = new TimerControl (name, count, hierarchy, onComplete, duration, glassPosition, null, defaultGlassScale, position, rotation, clickable, visible) {
				Depth = depth
			};
			uiTimer.SetScale (scale, scale);
			return uiTimer;
		}
	}
	/// <summary>
	/// A camera screen that ends a vote pick by approval or by veto.
	/// </summary>
	public sealed class VotePickingScreen : CameraScreen<VotingEvent> {
		readonly Action Rejection, Success;
		public VotePickingScreen (Action success, Action rejection) : base (true) {
			Rejection = rejection;
			Success = success;
		}
		public void VetoVote () {
			((CameraRig) Rig).Stop ();
			// After the rig stops, the chain runs Rig.FadeOut and then CompleteVeto, which closes
			// the screen before invoking Rejection.
			CallbackChain.Start (Rig.FadeOut).Then (CompleteVeto).Run (null);
		}
		public void ApprovalVote () {
			// Approval calls Success at once, without stopping the rig, fading or closing.
			Success ();
		}

		void CompleteVeto () {
			Close ();
			Rejection ();
		}
	}
}
