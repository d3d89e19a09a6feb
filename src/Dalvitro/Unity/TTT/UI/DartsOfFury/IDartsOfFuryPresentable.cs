/*
 * Darts of fury view contract: the shared members plus AnimateOut with an Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.DartsOfFury
{
	public interface IDartsOfFuryPresentable : IPresentable, IView
	{
		void AnimateOut(Action oc);
	}
}
