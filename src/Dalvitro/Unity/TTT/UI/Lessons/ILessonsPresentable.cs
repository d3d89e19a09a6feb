/*
 * Lessons view contract, whose AnimateOut takes an optional delay, zero by default, instead of a
 * callback.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.Lessons
{
	public interface ILessonsPresentable : IPresentable, IView
	{
		void AnimateOut(float delay = 0);
	}
}
