/*
 * A disposable scrolling list that displays, scrolls to and selects rows by data index, with an
 * optional scroll time.
 */
using System;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public interface IScrollingList : IDisposable
	{
		void Display ();
		void ScrollTo (int dataIndex, float? time = null);
		void Select (int dataIndex);
	}
}
