/*
 * Disposable handler that can be reset back to its starting state.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public interface IStateChangeHandler: IDisposable
	{
		void Reset();
	}
}
