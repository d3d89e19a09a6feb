/*
 * Forfeit confirmation presenter that animates out and calls back.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IForfeitConfirmPresenter : IGamePresenter, IDisposable
	{
		void AnimateOut(Action onComplete);
	}
}
