/*
 * Watermark view that disposes and displays nothing, for lists that need no empty-list marker.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public class NullEmptyWatermarkView : IEmptyWatermarkView
	{
		public void Dispose() {}

		public void Display(IInstance parent) {}
	}
}
