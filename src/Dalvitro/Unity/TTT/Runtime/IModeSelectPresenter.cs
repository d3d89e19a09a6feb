/*
 * Mode-select presenter; AnimateOut's callback is optional, AnimateIn's is not.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IModeSelectPresenter : IGamePresenter, IDisposable
	{
		void AnimateOut(Action onComplete = null);
		void AnimateIn(Action onComplete);
	}
}
