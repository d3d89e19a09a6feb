/*
 * A disposable row view displayed for an index, then driven by a float amount to scroll, spring up
 * or down, and stretch up or down.
 */
using System;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public interface IScrollingRowView : IDisposable
	{
		void Display (int i);
		void Scroll (float p);
		void SpringDown (float p);
		void SpringUp (float p);
		void StretchDown (float p);
		void StretchUp (float p);
	}
}
