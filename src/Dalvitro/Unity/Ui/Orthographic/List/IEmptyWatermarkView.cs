/*
 * A disposable view that displays itself under a given parent instance.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
    public interface IEmptyWatermarkView : System.IDisposable
	{
		void Display(IInstance parent);
	}
}
