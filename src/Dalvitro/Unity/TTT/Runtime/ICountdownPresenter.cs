/*
 * Disposable countdown that runs for a number of seconds and then calls back.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ICountdownPresenter : IDisposable, IHasRoot
	{
		void Start(float seconds, Action onFinished);
	}
}
