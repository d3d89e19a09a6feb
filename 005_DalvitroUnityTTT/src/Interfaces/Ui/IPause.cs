using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IPause : IView
	{
		void AnimateOut(Action oc);
	}
}
