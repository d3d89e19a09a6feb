/*
 * Event details view contract: animate out, animate out leftwards, or restore, each taking an
 * Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.EventDetails
{
	public interface IEventDetailsPresentable : IPresentable, IView
	{
		void AnimateOutLeftwards(Action oc);
		void Restore(Action oc);
		void AnimateOut(Action oc);
	}
}
