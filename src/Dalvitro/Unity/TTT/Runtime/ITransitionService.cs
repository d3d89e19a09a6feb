/*
 * Screen transitions: fade in, fade out or cross-fade with a callback, or cancel.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITransitionService : IDisposable
	{
		void FadeIn(Action onComplete);
		void FadeOut(Action onComplete);
		void CrossFade(Action onComplete);
		void Cancel();
	}
}
