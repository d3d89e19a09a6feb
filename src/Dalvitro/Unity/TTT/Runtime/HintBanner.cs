/*
 * A hint banner made of a panel holding a regular and a decorative copy of the same text, plus a
 * question-mark icon. The decorative text and icon start hidden. Expand slides the panel left, and
 * only when that tween completes does it set HasExpanded. Resolve swaps the regular text for the
 * decorative copy and collapses the panel; if the expansion is still running, it first calls
 * Expand again with Collapse as the completion. Collapse slides the panel back until only
 * CollapsedWidth shows, then fades the icon in.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using UnityEngine;

	public sealed class HintBanner : BannerElement, IDisposable {
		private static int ActiveCount;
		private static int ShownCount;
		private readonly Action ClickCallback;
		private readonly IconButton QuestionGraphic;
		private readonly PooledMaterial QuestionMaterial;
		private readonly ClearPanel Panel;
		/// <summary>
		/// IsExpanded turns true as soon as Expand starts and false when Collapse runs, while
		/// HasExpanded turns true only after the expansion tween completes; Resolve reads both.
		/// </summary>
		private bool IsExpanded;
		private bool HasExpanded;
		private readonly TextButton Text;
		private readonly TextButton DecorativeText;
		private readonly float CollapsedWidth;
		private readonly float ExpandedOffset;

		public HintBanner (string text, float height, Action onClick, IHierarchy parent = null, float depth = 0f) {
			ClickCallback = onClick;
			Text = TextButton.Create (text, text, Fonts.Regular, null, HorizontalResolution.Scale (HorizontalResolution.Scale (72f)), null, null, null, 4f, null, null, null, null, null, HorizontalAlignment.Left, TextPivot.Left, TextAnchoring.MiddleCenter, null, null, null, HorizontalResolution.Scale (HorizontalResolution.Scale (4.32f)), null, null, null, null, null, null, false);
			DecorativeText = TextButton.Create (text, text, Fonts.Decorative, null, HorizontalResolution.Scale (HorizontalResolution.Scale (72f)), null, null, null, 4f, null, null, null, null, null, HorizontalAlignment.Left, TextPivot.Left, TextAnchoring.MiddleCenter, null, null, null, HorizontalResolution.Scale (HorizontalResolution.Scale (4.32f)), null, null, null, null, null, null, false);
			QuestionMaterial = new MaterialBuilder (GameAssets.Shaders.Default, GameAssets.Textures.Voting.QuestionMark, null).Build ();
			QuestionGraphic = IconButton.Create (QuestionMaterial.Material, GraphicLayouts.Square, null, "Graphic?", DesignPoint.ToScreen (new DesignPoint (6f, 10f)), null, 4f, null, 1f, ScreenAnchor.TopLeft, 0.7f);

			var width = ScreenArea.Inset + 26f + QuestionGraphic.Size.Width + Text.Size.Width / HorizontalResolution.Scale (HorizontalResolution.Scale (1f)) + 20f;
			Panel = new ClearPanel ("Right Clear Panel", width, height, Text, parent, depth);

			DecorativeText.Parent = Panel;
			Text.Parent = Panel;
			// Both copies share one position and depth, so showing the decorative text and hiding
			// the regular text swaps them in place.
			Text.Position = DecorativeText.Position = DesignPoint.ToScreen (new DesignPoint (26f, 70f));
			Text.Depth = DecorativeText.Depth = depth + 0.1f;
			DecorativeText.Hide (0f);
			Text.OnClick (onClick);

			QuestionGraphic.Parent = Panel;
			QuestionGraphic.Hide (0f);

			// The strip left on screen after collapsing: decorative text width, plus a 26-unit
			// scaled gap, plus the icon width.
			CollapsedWidth = DecorativeText.Size.Width + HorizontalResolution.Scale (HorizontalResolution.Scale (26f)) + QuestionGraphic.Size.Width;
			ExpandedOffset = Text.Size.Width + HorizontalResolution.Scale (HorizontalResolution.Scale (46f));
			Panel.SlideIn (easeType: iTween.EaseType.linear);
		}

		public static HintTimer Timer (float duration, IHierarchy parent = null, float depth = 0f) {
			return HintTimer.Create (null, duration, null, parent, depth + 3f);
		}

		public void Expand (Action onExpanded = null) {
			Panel.SlideIn (easeType: iTween.EaseType.linear);
			Panel.Show (0f);
			Panel.MoveBy (
				easeType: iTween.EaseType.easeInOutQuad,
				isLocal: true,
				duration: 0.4f,
				x: -(ExpandedOffset + ScreenArea.Inset),
				onComplete: () => {
					Callbacks.SafeInvoke (onExpanded);
					HasExpanded = true;
				}
			);
			IsExpanded = true;
		}

		public void Resolve () {
			// Does nothing unless Expand has been called and Collapse has not run since.
			if (!IsExpanded) {
				return;
			}
			Panel.SetActive (true);
			Text.StopTweens ();
			Text.Hide (0f);
			DecorativeText.Parent = Panel;
			Text.Parent = Panel;
			// The decorative copy takes the regular text's position before being shown, then is
			// detached so panel moves do not carry it; AttachDecorativeText puts it back when the
			// collapse tween ends.
			DecorativeText.Position = Text.Position;
			DecorativeText.Show (0f);
			DecorativeText.Parent = null;
			// While the expansion tween is still running, Expand is called again with Collapse as
			// its completion, so the collapse waits for a finished slide.
			if (!HasExpanded) {
				Expand (Collapse);
				return;
			}
			Text.Parent = Panel;
			Panel.SetActive (true);
			Collapse ();
		}

		public void Dispose () {
			QuestionMaterial.Recycle ();
			Panel.Dispose ();
		}

		private void RevealQuestionMark () {
			QuestionGraphic.SetAlpha (0f, false);
			QuestionGraphic.Show (0f);
			QuestionGraphic.Parent = Panel;
			// The icon is placed at design point (14, 7) and fades in over 0.2 s after a 0.4 s
			// delay, the same as the collapse tween's duration.
			QuestionGraphic.Position = DesignPoint.ToScreen (new DesignPoint (14f, 7f));
			QuestionGraphic.FadeTo (1f, duration: 0.2f, easeType: iTween.EaseType.linear, ignoreTimeScale: true, delay: 0.4f);
		}

		private void Collapse () {
			DecorativeText.Parent = null;
			Panel.MoveTo (
				easeType: iTween.EaseType.easeInOutQuad,
				duration: 0.4f,
				x: ScreenArea.Bounds.Right - CollapsedWidth + 26f,
				onComplete: AttachDecorativeText
			);
			IsExpanded = false;
			RevealQuestionMark ();
		}

		private void AttachText () {
			Text.Parent = Panel;
		}

		private void AttachDecorativeText () {
			DecorativeText.Parent = Panel;
		}
	}
}
