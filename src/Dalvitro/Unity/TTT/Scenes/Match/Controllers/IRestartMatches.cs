/*
 * Disposable restarter that animates out, then calls back.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IRestartMatches : IDisposable
	{
		void AnimateOut( Action onComplete );
	}
}
