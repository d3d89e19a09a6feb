/*
 * Disposable row content that is tied to a data index and attached to a parent instance.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public interface IScrollingRowViewContent : System.IDisposable
	{
		int DataIndex { get; }

		void SetParent(IInstance parent);
	}
}
