/*
 * Boost explanation view contract: the shared members plus AnimateOut with an Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.BoostExplanation
{
	public interface IBoostExplanationPresentable : IPresentable, IView
	{
		void AnimateOut(Action oc);
	}
}
