/*
 * Places one row slot in a set of ten recycled slots, moving its OverlayGroup by slot index times
 * rowHeight. It rebinds content when scrolling brings a different data index into the slot. The
 * content provider fills or replaces the content through a ref parameter, and the row then
 * reparents that content onto its group.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// Placeholder content that draws nothing and only carries DataIndex.
	/// </summary>
	public class EmptyScrollingRowViewContent : IScrollingRowViewContent
	{
		public int DataIndex {get;set;}

		public void Dispose() {}

		public void SetParent(IInstance parent) {}
	}

	public class ScrollingRowView : IScrollingRowView
	{
		private readonly IScrollingRowViewContentProvider contentProvider;
		private readonly OverlayGroup instance;
		private readonly Layer layer;
		private readonly IListRenderer listRenderer;
		private readonly float rowHeight;
		private readonly int startingIndex;

		private IScrollingRowViewContent content;
		private int currentIndex;
		private int dataIndex = -1;

		public ScrollingRowView(int startingIndex, IInstance parent, float rowHeight,
			IScrollingRowViewContentProvider contentProvider, IListRenderer listRenderer)
		{
			this.startingIndex = startingIndex;
			this.rowHeight = rowHeight;
			this.contentProvider = contentProvider;
			this.listRenderer = listRenderer;

			currentIndex = startingIndex;
			layer = UnityLayers.OrthoGuiText;
			instance = new OverlayGroup("Row" + startingIndex, null, new Point(0, startingIndex*rowHeight), parent, layer);
		}

		/// <summary>
		/// Skips the content update when the index is unchanged; a new row shows no index yet, so
		/// its first Display always fills it.
		/// </summary>
		public void Display(int i)
		{
			if (dataIndex == i)
			{
				return;
			}

			dataIndex = i;

			// The provider may replace the content through ref, so SetParent runs afterwards on
			// whatever content results.
			contentProvider.UpdateContent(dataIndex, listRenderer, ref content);
			content.SetParent(instance);
		}

		public void Dispose()
		{
			instance.DisposeIfNotNull();
		}

		public void Scroll(float p)
		{
			// Wraps the slot into 0..10: startingIndex 2 at p 3.5 gives -1.5, which becomes 8.5,
			// so the slot index is 8 and the row sits 8.5 rows down.
			float vi = startingIndex - p % 10f;
			if (vi < 0)
			{
				vi = 10f + vi;
			}
			currentIndex = (int) Math.Truncate(vi);

			int newDataIndex = p.RoundUp() + currentIndex - 1;
			if (newDataIndex != dataIndex)
			{
				Display(newDataIndex);
			}
			instance.LocalY = vi*rowHeight;
		}

		public void SpringDown(float p)
		{
			// Springing reuses the stretch offsets, so spring animations and drags place the row
			// the same way.
			StretchUp(p);
		}

		public void SpringUp(float p)
		{
			StretchDown(p);
		}

		public void StretchDown(float p)
		{
			float vi = p % 10f;
			// Offsets the row from its starting place, with p wrapped by ten rows.
			instance.LocalY = (startingIndex*rowHeight) - vi*rowHeight;
		}

		public void StretchUp(float p)
		{
			// Uses the slot index from the last Scroll, so the row is lifted from where scrolling
			// left it.
			instance.LocalY = (currentIndex - p)*rowHeight;
		}
	}
}
