/*
 * Opponent-quit presenter that closes and then calls back.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IOpponentQuitPresenter : IGamePresenter, IDisposable
	{
		void Close(Action onClosed);
	}
}
