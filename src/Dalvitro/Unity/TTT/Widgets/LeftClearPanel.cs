/*
 * Clear panel anchored to the left screen edge that slides in from the left, rises from the
 * bottom, or slides out left, and shifts itself to fit its text. One constructor takes a label
 * array, one takes a single label and one takes neither. UpdateText needs the single-label form
 * and UpdateTexts needs the array form. Both updates stop running tweens and then set LocalX so
 * that only the text plus Offsets stays inside the panel's fixed width. The background mesh splits
 * into a stretched left part and a seam-wide right part.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Mesh = UnityEngine.Mesh;
using Rect = UnityEngine.Rect;
using Vector3 = UnityEngine.Vector3;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class LeftClearPanel : ClearPanel
	{
		public LeftClearPanel(string name, float width, float yFromBottom, Label[] textLabels, global::Dalvitro.Unity.Widgets.IInstance parent = null, float zOrder = 0f) : base(name, width, yFromBottom, parent, zOrder)
		{
			this.textLabels = textLabels;
		}
		
		public LeftClearPanel(string name, float width, float yFromBottom, Label textLabel, global::Dalvitro.Unity.Widgets.IInstance parent = null, float zOrder = 0f) : base(name, width, yFromBottom, parent, zOrder)
		{
			this.textLabel = textLabel;
		}
		
		public LeftClearPanel(string name, float width, float yFromBottom, global::Dalvitro.Unity.Widgets.IInstance parent = null, float zOrder = 0f) : base(name, width, yFromBottom, parent, zOrder) {}

		public override ClearPanel AnimateIn(float delay = 0f, float time = 0.4f, bool resetPos = true, Action onComplete = null)
		{
			// With resetPos false the slide starts from wherever the panel is, so a panel already
			// on screen moves without jumping.
			if (resetPos)
			{
				this.MoveOffScreenLeft(null, iTween.EaseType.linear, null, null, iTween.LoopType.none);
			}
			this.Enable();
			// Enabled before the tween starts so the panel is visible for the whole slide.
			this.MoveAdd(new float?(delay), iTween.EaseType.easeInOutQuad, true, null, default(Vector3?), new float?(time), new float?(global::Lanrimex.Unity.Core.YScreen.Usable.Left + this.OriginalPosX), null, null, iTween.LoopType.none, onComplete);
			return this;
		}

		public override ClearPanel AnimateInUpwards(float delay = 0f, float time = 0.4f, Action onComplete = null)
		{
			// Snaps left-aligned and below the screen with no time given, then rises over time
			// until its bottom sits yFromBottom above the screen bottom.
			this.LeftAlignWithScreen(null, iTween.EaseType.linear, null, 0f, null, iTween.LoopType.none, null);
			this.MoveOffScreenBot(null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
			this.Enable();
			this.BottomAlignWithScreen(new float?(delay), iTween.EaseType.linear, new float?(time), this.yFromBottom, null, iTween.LoopType.none, onComplete);
			return this;
		}

		public override ClearPanel AnimateOut(float delay = 0f, float time = 0.4f)
		{
			this.MoveOffScreenLeft(new float?(delay), iTween.EaseType.linear, new float?(time), null, iTween.LoopType.none);
			return this;
		}
		
		public override void UpdateText(string text)
		{
			textLabel.Text = text;
			// Stopping tweens keeps an in-flight slide from overwriting the new LocalX.
			this.StopAllTweens(true);
			// Example: label width 200, Offsets 40 and panel width 300 give LocalX -60, pushing
			// the panel left so 240 units of it show.
			LocalX = textLabel.Size.Width + Offsets - Size.Width;
		}

		public override void UpdateTexts(string[] texts)
		{
			// texts must hold at least as many entries as textLabels.
			for (int i = 0; i < textLabels.Length; i++)
			{
				textLabels[i].Text = texts[i];
				// Clearing Width lets each label take its natural size before CalculateWidth
				// shares out the available width.
				textLabels[i].Width = null;
			}
			this.StopAllTweens(true);
			var result = CalculateWidth(textLabels, Size.Width, Offsets);
			for (int i = 0; i < result.Length; i++)
			{
				textLabels[i].Width = result[i];
			}
			// Same placement as UpdateText, using the summed label widths.
			var x1 = textLabels.Sum(t => t.Size.Width) + Offsets - Size.Width;
			LocalX = x1;
			// HAX!!!
			GlowStick.LocalX = (textLabels[1].LocalX - textLabels[1].Size.Width - (GlowStick.Size.Width + GraphicOffset));
			textLabels[0].LocalX = GlowStick.LocalX - GraphicOffset;
		}

		protected override Mesh CreateBackgroundPlane(Size textureSize)
		{
			float height = Size.Height;
			float width = Size.Width;
			// The right-hand part keeps a fixed width of 36 scaled by AutoScaleX, so it is not
			// stretched with the panel.
			float seam = Resolution.AutoScaleX(36);
			// Top and bottom rows repeat the vertex at width minus seam, so the stretched left
			// part and the fixed right part can carry different texture rects.
			return PlaneFromVertsAndUvsBuilder.Build(Size, textureSize, GuiPivotPoints.MiddleCentre, new PixVert[][]
			{
				// Top
				new PixVert[]
				{
				       new PixVert(0, 0, new Rect(seam - (float)(SX)2f, 0, 1, height)),
				       new PixVert(width - seam, 0),
				       new PixVert(width - seam, 0, new Rect(seam + (float)(SX)2f, 0, seam, height)),
				       new PixVert(width, 0)
				},
				// Bottom
				new PixVert[]
				{
				       new PixVert(0, height),
				       new PixVert(width - seam, height),
				       new PixVert(width - seam, height),
				       new PixVert(width, height)
				}
			});
		}

		private readonly Label textLabel;
		private readonly Label[] textLabels;
	}
}
