/*
 * Tutorial step with an IsComplete predicate, text id, int delay and timeout, and a completion
 * action.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITutorialStep : ITutorialStepInfo
	{
		int Id { get; }
		Func<bool> IsComplete { get; }
		int TextId { get; }
		int Delay { get; }
		int Timeout { get; }
		Action OnComplete { get; }
	}
}
