/*
 * Contract for this older event details view: the shared members plus AnimateOut with an Action.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Old
{
	public interface IOldArcadeEventDetailsPresentable : IPresentable, IView
	{
		void AnimateOut(Action returnToParent);
	}
}
