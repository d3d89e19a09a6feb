/*
 * A disconnect button in the top-right corner that calls DisconnectCallback when pressed, but only
 * while IsVisible is true. The constructor builds a pooled material and a clickable plane with a
 * picture on it, wires the picture's press to the gate, and pops the plane in. Show, ShowLocal and
 * Hide slide the plane vertically and return early if the flag already matches. Intro sets the
 * flag only when its fade finishes, while Outro clears it at once. Dispose disposes the plane
 * before releasing the material.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using global::UnityEngine;

	public sealed class DisconnectVoteButton : UiScreenElement, IDisposable {
		private readonly PooledMaterial GraphicObject;
		private readonly UiElement DisconnectButton;
		private readonly Action DisconnectCallback;
		/// <summary>
		/// Gates clicks and makes Show, ShowLocal and Hide do nothing when repeated; it starts
		/// false, so presses are ignored until Show, ShowLocal or a finished Intro sets it.
		/// </summary>
		private bool IsVisible;

		private DisconnectVoteButton (IHierarchy hierarchy, Action disconnectCallback) {
			DisconnectCallback = disconnectCallback;
			GraphicObject = new MaterialBuilder (GameAssets.Shaders.Default, GameAssets.Textures.DisconnectButton, null).Build ();

			// The plane's x is the screen's right bound minus 10 resolution-scaled units, and its
			// y is 3 scaled units, which is the same y that Show and ShowLocal move back to.
			DisconnectButton = new ClickablePlane ("DisconnectButton", null, new ScreenPoint (ScreenArea.Bounds.Right - HorizontalResolution.Scale (HorizontalResolution.Scale (10f)), VerticalResolution.Scale (VerticalResolution.Scale (3f))), hierarchy, null, 0f);
			var graphic = DisconnectButton.Picture (GraphicObject.Material, position: new ScreenPoint (0f, 0f), name: "Graphic", side: ScreenAnchor.TopRight);

			graphic.OnPress (ClickDisconnectButton);
			DisconnectButton.PopIn (easeType: iTween.EaseType.linear);
		}

		public static UiScreenElement Create (IHierarchy hierarchy, Action disconnectCallback) {
			return new DisconnectVoteButton (hierarchy, disconnectCallback);
		}
		public void Show () {
			if (IsVisible) {
				return;
			}
			IsVisible = true;
			DisconnectButton.MoveTo (
				easeType: iTween.EaseType.linear,
				duration: 0.5f,
				y: VerticalResolution.Scale (VerticalResolution.Scale (3f))
			);
		}

		public void Dispose () {
			DisconnectButton.Dispose ();
			GraphicObject.Release ();
		}


		public void Intro (float delay) {
			DisconnectButton.SetActive (true);
			// Visibility is granted only on fade completion, so presses made during the fade-in
			// are ignored.
			DisconnectButton.FadeTo (1f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, delay: delay, onComplete: MakeVisible);
		}

		public void Outro (float delay) {
			// Cleared before the fade starts, so presses made during the fade-out do nothing.
			IsVisible = false;
			DisconnectButton.SetActive (true);
			DisconnectButton.FadeTo (0f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, delay: delay);
		}

		public void Hide () {
			if (!IsVisible) {
				return;
			}

			DisconnectButton.SetActive (true);
			IsVisible = false;
			DisconnectButton.MoveTo (
				easeType: iTween.EaseType.linear,
				duration: 0.5f,
				y: -VerticalResolution.Scale (VerticalResolution.Scale (73f))
			);
		}
		public void ShowLocal () {
			if (IsVisible) {
				return;
			}
			IsVisible = true;
			DisconnectButton.MoveTo (
				easeType: iTween.EaseType.linear,
				isLocal: true,
				duration: 0.5f,
				y: VerticalResolution.Scale (VerticalResolution.Scale (3f))
			);
		}

		void ClickDisconnectButton () {
			if (IsVisible) {
				DisconnectCallback ();
			}
		}

		void MakeVisible () {
			IsVisible = true;
		}
	}
}
