/*
 * Locked arcade event details view contract: the shared presentable and view members plus
 * AnimateOut with an Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI;

namespace Dalvitro.Unity.TTT.UI
{
	public interface IArcadeLockedEventDetailsPresentable : IPresentable, IView
	{
		void AnimateOut(Action onComplete);
	}
}
