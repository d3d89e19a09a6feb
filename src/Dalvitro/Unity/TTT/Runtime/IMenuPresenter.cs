/*
 * Menu presenter with animate in/out and refresh, each calling back.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMenuPresenter : IGamePresenter, IDisposable
	{
		void AnimateOut(Action onComplete);
		void AnimateIn(Action onComplete);
		void Refresh(Action onComplete);
	}
}
