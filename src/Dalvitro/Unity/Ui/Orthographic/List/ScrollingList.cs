using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// Joins a ScrollingListView to the ScrollingListController that drives it; as many rows are
	/// shown as fit whole in the height.
	/// </summary>
	public class ScrollingList : IScrollingList
	{
		private readonly ScrollingListController controller;

		public ScrollingList(string name, Size size, float rowHeight, IInstance parent, Point position, IScrollingRowViewContentProvider contentProvider, IEmptyWatermarkView emptyWatermark, float zOrder = 0)
		{
			var view = new ScrollingListView(name, parent, position, size, rowHeight, contentProvider, emptyWatermark, zOrder);
			controller = new ScrollingListController(contentProvider.RowCount, (int) (size.Height/rowHeight), rowHeight, view);
		}

		public void Display()
		{
			controller.Display();
		}

		public void Dispose()
		{
			controller.DisposeIfNotNull();
		}

		public void ScrollTo(int dataIndex, float? time = null)
		{
			controller.ScrollTo(dataIndex, time);
		}

		public void Select(int dataIndex)
		{
			controller.Select(dataIndex);
		}
	}
}
