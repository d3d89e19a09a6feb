/*
 * One row of a scrolling list, built as an overlay group node that starts at count * lineHeight
 * under the viewport; the provider fills its content for a data index. Scroll moves the overlay
 * within a ten-row cycle and reloads content when the data index changes. The stretch and spring
 * methods only move the overlay.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ScrollingRowNode : IScrollingRowNode, System.IDisposable
	{
		private readonly IScrollingRowNodeContentProvider DataSource;
		private readonly OverlayGroupNode textOverlay;
		private readonly NodeLayer worldSpace;
		private readonly IListNodeRenderer obliquenessFactory;
		private readonly float lineHeight;
		private readonly int count;

		private IScrollingRowNodeContent overlayBox;
		private int index;
		private bool loaded;
		private int Text;

		public ScrollingRowNode(
			int count,
			ISceneNode viewport,
			float lineHeight,
			IScrollingRowNodeContentProvider dataSource,
			IListNodeRenderer obliquenessFactory)
		{
			this.count = count;
			this.lineHeight = lineHeight;
			this.DataSource = dataSource;
			this.obliquenessFactory = obliquenessFactory;
			this.Text = count;

			worldSpace = NodeLayers.OrthoGuiText;
			textOverlay = new OverlayGroupNode(
				string.Concat("Row", count),
				null,
				new Point2D(0.0f, count * lineHeight),
				viewport,
				worldSpace,
				0.0f);
		}

		public void Display(int index)
		{
			// Skips the refill when the same index is already loaded.
			if (loaded && this.index == index)
			{
				return;
			}

			this.index = index;
			loaded = true;
			// Refills overlayBox from the data source on first load and when the row index changes.
			DataSource.UpdateContent(this.index, obliquenessFactory, ref overlayBox);
			overlayBox.SetParent(textOverlay);
		}

		public void Dispose()
		{
			DisposableExtensions.SafeDispose(textOverlay);
		}

		#region IScrollHandler
		public void Scroll(float pointAlolng)
		{
			// With count 1 and position 9.5, 9.5 % 10 is 9.5 and number is -8.5, so it wraps to
			// 1.5. Text then becomes 1 and the overlay sits at 1.5 * lineHeight.
			float number = count - pointAlolng % 10.0f;
			if (number < 0)
			{
				number = 10 + number;
			}

			this.Text = (int) System.Math.Truncate(number);

			int num = Numeric.RoundUp(pointAlolng) + this.Text - 1;
			if (!loaded || num != index)
			{
				Display(num);
			}

			textOverlay.LocalY = number * lineHeight;
		}

		/// <summary>
		/// SpringDown and SpringUp each call the stretch method with the opposite direction in its
		/// name.
		/// </summary>
		public void SpringDown(float pointAlolng)
		{
			StretchUp(pointAlolng);
		}

		public void SpringUp(float pointAlolng)
		{
			StretchDown(pointAlolng);
		}

		public void StretchDown(float pointAlolng)
		{
			float number = pointAlolng % 10.0f;
			textOverlay.LocalY = (this.count * lineHeight) - (number * lineHeight);
		}

		public void StretchUp(float pointAlolng)
		{
			// Text is the whole slot left by the last Scroll, or count before any Scroll.
			textOverlay.LocalY = ((this.Text - pointAlolng) * lineHeight);
		}
		#endregion
	}
}
