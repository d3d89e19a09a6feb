/*
 * Host event-selection presenter that takes the opponent name and session updates.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IEventSelectHostPresenter : IGamePresenter, IDisposable
	{
		void SetOpponentName(string opponentName);
		void UpdateSession(HostSession session);
	}
}
