/*
 * Disposable animator with Prepare, an enumerator-returning Display that takes a callback, and
 * Recover.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IMatchCompleteAnimator : IDisposable
	{
		IEnumerator Display( Action onComplet );
		void Prepare();
		IEnumerator Recover();
	}
}
