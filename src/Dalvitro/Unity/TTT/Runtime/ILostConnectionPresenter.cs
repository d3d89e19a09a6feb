/*
 * Lost-connection presenter that animates out and then calls back.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ILostConnectionPresenter : IGamePresenter, IDisposable
	{
		void AnimateOut(Action onComplete);
	}
}
