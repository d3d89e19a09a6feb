/*
 * The reward view's contract with its presenter: the presentable and view members plus AnimateOut
 * taking an Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.AdReward;

namespace Dalvitro.Unity.TTT.UI.AdReward
{
	public interface IAdRewardPresentable : IPresentable, IView
	{
		void AnimateOut( Action oc );
	}
}
