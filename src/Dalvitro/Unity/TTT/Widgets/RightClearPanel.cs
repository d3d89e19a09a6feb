/*
 * Anchors a clear panel to the right edge of the screen: it slides in from off-screen right, can
 * rise from below while right-aligned, and slides back out to the right. An optional label sets
 * its width. UpdateText changes the text, stops running tweens and snaps the panel so the label
 * plus offsets ends at the screen's right edge. The background mesh has a fixed left cap followed
 * by a one-pixel texture column stretched over the remaining width.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using YScreen = Lanrimex.Unity.Core.YScreen;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class RightClearPanel : ClearPanel
	{
		/// <summary>
		/// Null when the label-less constructor is used, which turns UpdateText into a no-op.
		/// </summary>
		private readonly Label textLabel;

		public RightClearPanel(string name, float width, float yFromBottom, Label textLabel, IInstance parent = null, float zOrder = 0)
			: base(name, width, yFromBottom, parent, zOrder)
		{
			this.textLabel = textLabel;
		}
		public RightClearPanel(string name, float width, float yFromBottom, IInstance parent = null, float zOrder = 0)
			: base(name, width, yFromBottom, parent, zOrder)
		{
		}
		public override ClearPanel AnimateIn(float delay = 0, float time = 0.4f, bool resetPos = true, Action onComplete = null)
		{
			if (resetPos)
			{
				this.MoveOffScreenRight();
			}
			this.Enable();
			// Eases over the given time to x equal to the usable right edge minus OriginalPosX.
			this.MoveTo(delay, iTween.EaseType.easeInOutQuad, null, null, time, YScreen.Usable.Right - OriginalPosX, null, null, iTween.LoopType.none, onComplete);
			return this;
		}
		public override ClearPanel AnimateInUpwards(float delay = 0, float time = 0.4f, Action onComplete = null)
		{
			this.RightAlignWithScreen();
			this.MoveOffScreenBot();
			this.Enable();
			// Rises to the stored yFromBottom offset while keeping the right alignment set above.
			this.BottomAlignWithScreen(delay, iTween.EaseType.linear, time, yFromBottom, onComplete: onComplete);
			return this;
		}
		public override ClearPanel AnimateOut(float delay = 0, float time = 0.4f)
		{
			this.MoveOffScreenRight(delay, time: time);
			return this;
		}
		public override void UpdateText(string text)
		{
			if (this.textLabel == null)
			{
				return;
			}
			this.textLabel.Text = text;
			this.StopAllTweens();
			// With a label 200 wide, Offsets 40 and a screen 1280 wide, LocalX becomes 1040, so
			// the panel's right edge meets the screen edge.
			this.LocalX = -(this.textLabel.Size.Width + this.Offsets) + YScreen.width;
		}
		public override void UpdateTexts(string[] texts)
		{
		}
		protected override Mesh CreateBackgroundPlane(Size textureSize)
		{
			var width = Size.Width;
			var height = Size.Height;
			// The cap is 36 pixels scaled to the current resolution.
			var uvFirstSectionWidth = Resolution.AutoScaleX(36);
			// The stretched section samples a single column two pixels in from the cap's right
			// end.
			var uvLastSectionStartX = uvFirstSectionWidth - 2f;
			const int lineOffset = 1;
			// Two vertex rows, top and bottom, each hold four vertices. The duplicated vertex at
			// the cap width begins the second UV rect, so the cap maps one-to-one and the
			// one-pixel column stretches to the full width.
			return
				PlaneFromVertsAndUvsBuilder.Build(Size, textureSize, GuiPivotPoints.TopLeft, new PixVert[][]
				{
					new[]
					{
						new PixVert(0, 0, new Rect(0, 0, uvFirstSectionWidth, height)),
						new PixVert(uvFirstSectionWidth, 0),
						new PixVert(uvFirstSectionWidth, 0, new Rect(uvLastSectionStartX, 0, lineOffset, height)),
						new PixVert(width, 0)
					},
					new[]
					{
						new PixVert(0, height),
						new PixVert(uvFirstSectionWidth, height),
						new PixVert(uvFirstSectionWidth, height),
						new PixVert(width, height)
					}
				});
		}
	}
}
