/*
 * Voice chat display taking local and remote float levels.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IVoiceChatPresenter : IDisposer, IDisposable, IHasDisposed
	{
		void SetLocalLevel(float level);
		void SetRemoteLevel(float level);
	}
}
